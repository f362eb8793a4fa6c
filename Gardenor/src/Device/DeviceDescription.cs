namespace Gardenor.Device
{
    /// <summary>
    /// One touch screen found by the driver: the path it is opened by and its serial number.
    /// </summary>
    public class DeviceDescription
    {
        public string Path { get; private set; }

        public string SerialNumber { get; private set; }

        public static DeviceDescription Create(string path, string sn)
        {
            return new DeviceDescription { Path = path, SerialNumber = sn };
        }
    }
}
