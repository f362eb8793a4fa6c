/*
 * Reads and writes one board's stored data through a DeviceManager, choosing the routines by the
 * usage type derived from the device ID. The constructor fills a table that maps each usage type
 * to a setter and getter pair. GetBoardData and SetBoardData look up that pair, wrap the caller's
 * progress callback so that it may be null, and call the routine. The CCB and FCB routines handle
 * chip information or parameters first and then a setting byte array, reporting progress on a
 * fixed scale. The pen routines do nothing.
 */
using Gardenor.Otd.Client.SerializableData;
using Gardenor.Device;
using System;
using System.Collections.Generic;

namespace Gardenor.Otd.Client
{
    public class DeviceSerializableDataHelper : IDisposable
    {
        /// <summary>
        /// The device manager that every board routine calls; it is set once by the constructor.
        /// </summary>
        private DeviceManager dm;
        /// <summary>
        /// A setter takes the board data to write; a getter produces the data through its out
        /// parameter.
        /// </summary>
        private delegate void SetBoardDataHandler(BoardData boardData, DeviceID deviceId, ProgressHandler progress);
        private delegate void GetBoardDataHandler(out BoardData boardData, DeviceID deviceId, ProgressHandler progress);
        /// <summary>
        /// Key is the setter and Value is the getter. A usage type missing from the table makes the
        /// indexer throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<DeviceUsageType, KeyValuePair<SetBoardDataHandler, GetBoardDataHandler>> CommandTable;
        /// <summary>
        /// Reports value completed out of max; the board routines pass their own fixed totals as
        /// max.
        /// </summary>
        public delegate void ProgressHandler(int value, int max);
        public DeviceSerializableDataHelper(DeviceManager dm)
        {
            this.dm = dm;
            CommandTable = new Dictionary<DeviceUsageType, KeyValuePair<SetBoardDataHandler, GetBoardDataHandler>>();
            CommandTable.Add(DeviceUsageType.CENTRAL_CONTROL_BOARD, new KeyValuePair<SetBoardDataHandler, GetBoardDataHandler>(SetCcbData, GetCcbData));
            CommandTable.Add(DeviceUsageType.FIRST_IMAGE_PROCESSING_BOARD, new KeyValuePair<SetBoardDataHandler, GetBoardDataHandler>(SetFcbData, GetFcbData));
            CommandTable.Add(DeviceUsageType.PEN_CONTROL_BOARD, new KeyValuePair<SetBoardDataHandler, GetBoardDataHandler>(SetPenData, GetPenData));
            // NET_DEVICE gets a default pair with both delegates null, so the public methods throw
            // ArgumentOutOfRangeException for it.
            CommandTable.Add(DeviceUsageType.NET_DEVICE, new KeyValuePair<SetBoardDataHandler, GetBoardDataHandler>());
        }
        public void GetBoardData(out BoardData boardData, DeviceID deviceId, ProgressHandler progress)
        {
            // Value holds the getter half of the pair.
            var handler = CommandTable[ DeviceIDHelper.GetDeviceUsageType( deviceId) ].Value;
            if (handler == null){ 
                throw new ArgumentOutOfRangeException();
            }
            // The wrapper lets each routine call progress unconditionally even when the caller
            // passed null.
            handler( out boardData, deviceId, (int value, int max) =>
            {
                if (progress != null)
                {
                    progress(value, max);
                }
            });
        }
        public void SetBoardData(BoardData boardData, DeviceID deviceId, ProgressHandler progress)
        {
            // Key holds the setter half of the pair.
            var handler= CommandTable[ DeviceIDHelper.GetDeviceUsageType(deviceId) ].Key;
            if ( handler  == null)
            {
                throw new ArgumentOutOfRangeException();
            }
            handler( boardData , deviceId,(int value, int max) =>
            {
                if (progress != null)
                {
                    progress(value, max);
                }
            });
        }
        #region CCB
        /// <summary>
        /// Progress runs on a scale of 64: 32 once the parameters are read, and the setting read
        /// scaled into the second 32. Reading the chip information advances nothing.
        /// </summary>
        private void GetCcbData(out BoardData boardData, DeviceID deviceId , ProgressHandler progress)
        {
            CcbData data = new CcbData();
            int currentProgress = 0;

            data.ChipInformation = dm.GetChipInformation(deviceId);

            data.Parameter = dm.GetCcbParameters();
            currentProgress += 32;
            progress(currentProgress, 64);

            byte[] setting;
            dm.GetSetting(deviceId, out setting, delegate(int value, int max)
            {
                // Multiplying before dividing keeps integer precision. For example, value 50 of
                // max 100 gives 32 + 50*32/100 = 48 of 64, because currentProgress reads 32 while
                // GetSetting runs.
                progress(currentProgress + value * 32 / max, 64);
            });
            data.Setting = setting;
            currentProgress += 32;
            progress(currentProgress, 64);
            boardData = data;
        }
        /// <summary>
        /// Nothing is written, and no progress is reported, unless boardData is a CcbData with a
        /// non-null Setting. Parameters are written before the setting, and SetCcbParameters is not
        /// given the device ID.
        /// </summary>
        private void SetCcbData(BoardData boardData,DeviceID deviceId ,ProgressHandler progress)
        {
            CcbData data = boardData as CcbData;
            int currentProgress = 0;

            if (data != null && data.Setting != null)
            {
                dm.SetCcbParameters(data.Parameter);
                currentProgress += 32;
                progress(currentProgress, 64);
                dm.SetSetting(deviceId, data.Setting, delegate(int value, int max)
                {
                    progress(currentProgress + value * 32 / max, 64);
                });
                currentProgress += 32;
                progress(currentProgress, 64);
            }
        }
        #endregion
        #region FCB
        /// <summary>
        /// Progress runs on a scale of 160: 32 for the parameters and 128 for the setting. For
        /// example, value 1 of max 2 reports 32 + 1*128/2 = 96 of 160.
        /// </summary>
        private void GetFcbData(out BoardData boardData, DeviceID deviceId, ProgressHandler progress)
        {
            FcbData data = new FcbData();
            int currentProgress = 0;

            data.ChipInformation = dm.GetChipInformation(deviceId);

            data.Parameter = dm.GetFcbParameters(deviceId);
            currentProgress += 32;
            progress(currentProgress, 160);

            byte[] setting;
            dm.GetSetting(deviceId, out setting, delegate(int value, int max)
            {
                progress(currentProgress + value * 128 / max, 160);
            });
            data.Setting = setting;
            currentProgress += 128;
            progress(currentProgress, 160);
            boardData = data;
        }
        /// <summary>
        /// Skips all work unless boardData is an FcbData with a non-null Setting. Unlike
        /// GetFcbData, progress here runs on a scale of 64, split 32 and 32.
        /// </summary>
        private void SetFcbData(BoardData boardData, DeviceID deviceId, ProgressHandler progress)
        {
            FcbData data = boardData as FcbData;
            int currentProgress = 0;

            if (data != null && data.Setting != null)
            {
                dm.SetFcbParameters(deviceId,data.Parameter);
                currentProgress += 32;
                progress(currentProgress, 64);
                dm.SetSetting(deviceId, data.Setting, delegate(int value, int max)
                {
                    progress(currentProgress + value * 32 / max, 64);
                });
                currentProgress += 32;
                progress(currentProgress, 64);
            }
        }
        #endregion
        /// <summary>
        /// Returns null board data and reports no progress.
        /// </summary>
        private void GetPenData(out BoardData boardData, DeviceID deviceId, ProgressHandler progress)
        {
            boardData = null;       
        }
        private void SetPenData(BoardData boardData, DeviceID deviceId, ProgressHandler progress)
        {

        }
        /// <summary>
        /// Does nothing; dm is not disposed here.
        /// </summary>
        public void Dispose()
        {
        }

    }
}
