/*
 * Exercises DeviceManager and DeviceSerializableDataHelper against the one touch screen the driver
 * lists. The tests cover backing boards up into BoardData and through an XML file, restoring
 * BoardData onto boards, mapping device ids to usage types and the helper's per-usage handler
 * table, and raw block-by-block setting writes. Each test opens and disposes its own manager, and
 * several write to boards, so the expected bytes follow the sizes the device reports: 384-byte
 * settings moved as eight 48-byte blocks in two sectors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Gardenor.Common.Helpers;
using Gardenor.Device;
using Gardenor.Otd.Client;
using Gardenor.Otd.Client.SerializableData;
using Xunit;

namespace Gardenor.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// Single throws unless exactly one device is found, so a test fails at once if the driver
        /// sees none or several.
        /// </summary>
        private static DeviceManager Open()
        {
            return new DeviceManager(DeviceManager.GetDevices().Single());
        }

        [Fact]
        public void BackUpReadsParametersAndTheWholeSetting()
        {
            using (var dm = Open())
            using (var helper = new DeviceSerializableDataHelper(dm))
            {
                var ccbProgress = new List<int>();
                BoardData ccb;
                // The asserted progress for the CCB has ten reports, all with maximum 64: one at
                // 32, one per setting block rising by 4 up to 64, and a repeated final 64.
                helper.GetBoardData(out ccb, DeviceID.Ccb, (v, max) => { Assert.Equal(64, max); ccbProgress.Add(v); });
                var ccbData = Assert.IsType<CcbData>(ccb);
                Assert.NotEqual("", ccbData.GetBoardSN().ToString());
                // This is 384 bytes, the same eight 48-byte blocks that DeviceManager.GetSetting
                // reads.
                Assert.Equal(2 * 4 * 48, ccbData.Setting.Length);
                Assert.Equal(new[] { 32, 36, 40, 44, 48, 52, 56, 60, 64, 64 }, ccbProgress);

                var fcbProgress = new List<int>();
                BoardData fcb;
                helper.GetBoardData(out fcb, DeviceID.Fcb2, (v, max) => { Assert.Equal(160, max); fcbProgress.Add(v); });
                var fcbData = Assert.IsType<FcbData>(fcb);
                Assert.Equal("FCB-0002", fcbData.GetBoardSN().ToString());
                // The stand-in fills board b's setting with (b * 16 + i) & 0xFF.
                Assert.Equal(Enumerable.Range(0, 384).Select(i => (byte)(32 + i)), fcbData.Setting);
                Assert.Equal(160, fcbProgress.Last());
                // For the FCB the progress scale is 160, and the per-block steps are 16 instead of
                // the CCB's 4.
                Assert.Equal(new[] { 32, 48, 64, 80, 96, 112, 128, 144, 160, 160 }, fcbProgress);

                var product = new ProductData
                {
                    ProductSN = "P1",
                    BoardInformation = new[]
                    {
                        new BoardInformation { DeviceID = DeviceID.Ccb, BoardData = ccb },
                        new BoardInformation { DeviceID = DeviceID.Fcb2, BoardData = fcb },
                    }
                };
                // GetTempFileName creates an empty file, which SaveToFile's FileMode.Create
                // overwrites. The finally block deletes it even when an assertion fails.
                string path = Path.GetTempFileName();
                try
                {
                    XmlSerializeHelper.SaveToFile(product, path);
                    var loaded = XmlSerializeHelper.LoadFromFile<ProductData>(path);
                    // Each BoardData must come back as its own derived type, not as the base
                    // class, for the backup to be restorable.
                    Assert.IsType<CcbData>(loaded.BoardInformation[0].BoardData);
                    var loadedFcb = Assert.IsType<FcbData>(loaded.BoardInformation[1].BoardData);
                    Assert.Equal(DeviceID.Fcb2, loaded.BoardInformation[1].DeviceID);
                    Assert.Equal("FCB-0002", loaded.BoardInformation[1].GetBoardSN().ToString());
                    Assert.Equal(fcbData.Setting, loadedFcb.Setting);
                }
                finally
                {
                    File.Delete(path);
                }
            }
        }

        [Fact]
        public void RestoreWritesParametersAndSettingBack()
        {
            using (var dm = Open())
            using (var helper = new DeviceSerializableDataHelper(dm))
            {
                // The byte cast wraps the negative values. For example, i = 300 gives 255 - 300 =
                // -45, which becomes 211.
                var setting = Enumerable.Range(0, 384).Select(i => (byte)(255 - i)).ToArray();
                var data = new FcbData { Parameter = new FcbParam { BoardSN = new BoardSN { Text = "FCB-NEW5" } }, Setting = setting };
                var progress = new List<int>();
                // Writing reports on a scale of 64 here, unlike the 160 seen when reading an FCB,
                // and it must end exactly at that maximum.
                helper.SetBoardData(data, DeviceID.Fcb5, (v, max) => { Assert.Equal(64, max); progress.Add(v); });
                Assert.Equal(64, progress.Last());

                BoardData read;
                helper.GetBoardData(out read, DeviceID.Fcb5, null);
                Assert.Equal("FCB-NEW5", read.GetBoardSN().ToString());
                Assert.Equal(setting, ((FcbData)read).Setting);

                // The same 384-byte setting is written to the CCB, since both boards report the
                // same setting size.
                var ccb = new CcbData { Parameter = new CcbParam { BoardSN = new BoardSN { Text = "CCB-NEW" } }, Setting = setting };
                helper.SetBoardData(ccb, DeviceID.Ccb, null);
                helper.GetBoardData(out read, DeviceID.Ccb, null);
                Assert.Equal("CCB-NEW", read.GetBoardSN().ToString());
                Assert.Equal(setting, ((CcbData)read).Setting);

                // Without a setting nothing is written, parameters included.
                progress.Clear();
                helper.SetBoardData(new CcbData { Parameter = new CcbParam { BoardSN = new BoardSN { Text = "IGNORED" } } }, DeviceID.Ccb, (v, max) => progress.Add(v));
                Assert.Empty(progress);
                // The serial number is read straight through DeviceManager, bypassing the helper,
                // to show the CCB parameters were left untouched.
                Assert.Equal("CCB-NEW", dm.GetCcbParameters().BoardSN.ToString());
            }
        }

        [Fact]
        public void UsageTypesPickTheHandlers()
        {
            Assert.Equal(DeviceUsageType.CENTRAL_CONTROL_BOARD, DeviceIDHelper.GetDeviceUsageType(DeviceID.Ccb));
            Assert.Equal(DeviceUsageType.FIRST_IMAGE_PROCESSING_BOARD, DeviceIDHelper.GetDeviceUsageType(DeviceID.Fcb0));
            Assert.Equal(DeviceUsageType.FIRST_IMAGE_PROCESSING_BOARD, DeviceIDHelper.GetDeviceUsageType(DeviceID.Fcb7));
            // Any value other than Ccb and Fcb0 to Fcb7 reaches the switch's default branch and
            // throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => DeviceIDHelper.GetDeviceUsageType((DeviceID)0x40));

            using (var dm = Open())
            using (var helper = new DeviceSerializableDataHelper(dm))
            {
                // Reflection reads the private CommandTable field, so renaming it or changing its
                // entries' Key and Value properties breaks this test.
                var table = (System.Collections.IDictionary)typeof(DeviceSerializableDataHelper)
                    .GetField("CommandTable", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(helper);
                // A NET_DEVICE has no handlers, so both directions are refused.
                var net = table[DeviceUsageType.NET_DEVICE];
                Assert.Null(net.GetType().GetProperty("Key").GetValue(net));
                Assert.Null(net.GetType().GetProperty("Value").GetValue(net));
                // A pen board reads as null.
                var pen = table[DeviceUsageType.PEN_CONTROL_BOARD];
                var get = (Delegate)pen.GetType().GetProperty("Value").GetValue(pen);
                var args = new object[] { null, DeviceID.Ccb, null };
                // DynamicInvoke copies out and ref results back into the args array, so args[0]
                // holds what the pen board's read handler assigned.
                get.DynamicInvoke(args);
                Assert.Null(args[0]);
            }
        }

        [Fact]
        public void SettingMovesBlockByBlockAcrossSectors()
        {
            using (var dm = Open())
            {
                // The byte cast wraps, so i = 40 gives 280 - 256 = 24.
                var setting = Enumerable.Range(0, 384).Select(i => (byte)(i * 7)).ToArray();
                var steps = new List<string>();
                dm.SetSetting(DeviceID.Fcb6, setting, (cur, max) => steps.Add(cur + "/" + max));
                // DeviceManager reports raw block counts. Eight blocks give the steps 1/8 through
                // 8/8.
                Assert.Equal(Enumerable.Range(1, 8).Select(i => i + "/8"), steps);

                // Half a setting: the second sector is erased by nothing and keeps its bytes.
                dm.SetSetting(DeviceID.Fcb6, new byte[100], null);
                byte[] read;
                dm.GetSetting(DeviceID.Fcb6, out read, null);
                // The 100 bytes take (100 + 47) / 48 = 3 blocks, all in sector 0, which is erased
                // when block 0 is written. The last block carries only 4 bytes.
                Assert.All(read.Take(100), b => Assert.Equal(0, b));
                // Bytes 100 to 191 lie in the erased sector 0 but are not written, so they read as
                // 0xFF. From byte 192 on, sector 1 keeps the earlier pattern.
                Assert.All(read.Skip(100).Take(92), b => Assert.Equal(0xFF, b));
                Assert.Equal(setting.Skip(192), read.Skip(192));
            }
        }
    }
}
