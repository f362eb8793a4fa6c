using Gardenor.Device;
using System;

namespace Gardenor.Otd.Client
{
    public static class DeviceIDHelper
    {
        /// <summary>
        /// The CCB is the central control board and Fcb0 to Fcb7 are first image processing boards.
        /// </summary>
        public static DeviceUsageType GetDeviceUsageType(DeviceID deviceId)
        {
            switch (deviceId)
            {
                case DeviceID.Ccb:
                    return DeviceUsageType.CENTRAL_CONTROL_BOARD;
                case DeviceID.Fcb0:
                case DeviceID.Fcb1:
                case DeviceID.Fcb2:
                case DeviceID.Fcb3:
                case DeviceID.Fcb4:
                case DeviceID.Fcb5:
                case DeviceID.Fcb6:
                case DeviceID.Fcb7:
                    return DeviceUsageType.FIRST_IMAGE_PROCESSING_BOARD;
                default:
                    throw new ArgumentOutOfRangeException("deviceId");
            }
        }
    }
}
