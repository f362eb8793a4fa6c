/*
 * Drives one opened touch screen through a driver handle. The constructor opens the device into
 * handle, each instance call passes that handle to OtdDll, and Dispose closes it, so a manager is
 * usable only between construction and Dispose. Parameters move as whole CcbParam or FcbParam
 * structs in one call each. The setting moves in fixed-size blocks: GetSettingsInfo is asked first
 * for the sector count, blocks per sector and block size, and Index turns a running block number
 * into a sector and block pair. Progress goes through Report, which skips a null callback.
 */
using System;

namespace Gardenor.Device
{
    /// <summary>
    /// Opens one touch screen through the driver and reads and writes its boards' parameters and
    /// settings. Dispose closes the device.
    /// </summary>
    public class DeviceManager : IDisposable
    {
        private IntPtr handle;

        public DeviceManager(DeviceDescription device)
        {
            OtdDll.OpenDevice(device, out handle);
        }

        /// <summary>
        /// The touch screens the driver finds now.
        /// </summary>
        public static DeviceDescription[] GetDevices()
        {
            return OtdDll.EnumDevices();
        }

        public ChipInformation GetChipInformation(DeviceID deviceId)
        {
            ChipInformation ci;
            OtdDll.GetChipInformation(handle, deviceId, out ci);
            return ci;
        }

        public CcbParam GetCcbParameters()
        {
            CcbParam param;
            OtdDll.ParameterCcbGet(handle, out param);
            return param;
        }

        public void SetCcbParameters(CcbParam param)
        {
            OtdDll.ParameterCcbSet(handle, param);
        }

        public FcbParam GetFcbParameters(DeviceID deviceId)
        {
            FcbParam param;
            OtdDll.ParameterFcbGet(handle, deviceId, out param);
            return param;
        }

        public void SetFcbParameters(DeviceID deviceId, FcbParam param)
        {
            OtdDll.ParameterFcbSet(handle, deviceId, param);
        }

        /// <summary>
        /// Reads the whole setting block by block, sector after sector; progress counts blocks.
        /// </summary>
        public void GetSetting(DeviceID deviceId, out byte[] setting, ProcessStatusHandler progress)
        {
            SectorInfo info;
            OtdDll.GetSettingsInfo(handle, deviceId, out info);
            // The running block count covers every sector. For example, 2 sectors of 4 blocks of
            // 48 bytes give 8 reads and a 384-byte array.
            int blocks = info.SectorCount * info.BlockCount;
            setting = new byte[blocks * info.BlockSize];
            for (int i = 0; i < blocks; i++)
            {
                byte[] buffer;
                OtdDll.GetSettingBlock(handle, deviceId, Index(info, i), (byte)info.BlockSize, out buffer);
                // A block shorter than BlockSize leaves the rest of its slot zero, and bytes past
                // BlockSize are dropped, so each block always lands at offset i × BlockSize.
                Array.Copy(buffer, 0, setting, i * info.BlockSize, Math.Min(buffer.Length, info.BlockSize));
                Report(progress, i + 1, blocks);
            }
        }

        /// <summary>
        /// Erases each sector before its first block is written; progress counts blocks.
        /// </summary>
        public void SetSetting(DeviceID deviceId, byte[] setting, ProcessStatusHandler progress)
        {
            SectorInfo info;
            OtdDll.GetSettingsInfo(handle, deviceId, out info);
            // This is a ceiling division capped at the device's capacity. For example, 100 bytes
            // with BlockSize 48 give (100 + 47) / 48 = 3 blocks. A longer setting is cut to
            // SectorCount × BlockCount blocks, and an empty one gives 0, so nothing is erased or
            // written.
            int blocks = Math.Min(info.SectorCount * info.BlockCount, (setting.Length + info.BlockSize - 1) / info.BlockSize);
            for (int i = 0; i < blocks; i++)
            {
                DataIndex index = Index(info, i);
                // A sector is erased only when its first block is reached. Sectors after the last
                // written block are neither erased nor written, so they keep their old bytes.
                if (index.BlockIndex == 0)
                {
                    OtdDll.SetSettingErase(handle, deviceId, index.SectorIndex);
                }

                // The last block may be short. With 100 bytes and i = 2, Math.Min(48, 100 - 96)
                // gives a 4-byte buffer.
                byte[] buffer = new byte[Math.Min(info.BlockSize, setting.Length - i * info.BlockSize)];
                Array.Copy(setting, i * info.BlockSize, buffer, 0, buffer.Length);
                OtdDll.SetSettingBlock(handle, deviceId, index, buffer);
                Report(progress, i + 1, blocks);
            }
        }

        public void Dispose()
        {
            // Zeroing the handle after closing makes a second Dispose do nothing.
            if (handle != IntPtr.Zero)
            {
                OtdDll.CloseDevice(handle);
                handle = IntPtr.Zero;
            }
        }

        private static DataIndex Index(SectorInfo info, int block)
        {
            // With BlockCount 4, block 5 maps to sector 1, block 1. GetSetting and SetSetting both
            // use this mapping, so the read and write orders match.
            return new DataIndex { SectorIndex = (ushort)(block / info.BlockCount), BlockIndex = (ushort)(block % info.BlockCount) };
        }

        private static void Report(ProcessStatusHandler progress, int cur, int max)
        {
            if (progress != null)
            {
                progress(cur, max);
            }
        }
    }
}
