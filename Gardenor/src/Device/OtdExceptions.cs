using System;

namespace Gardenor.Device
{
    /// <summary>
    /// Open, close, callback and parameter failures of the driver.
    /// </summary>
    public class OtdException : Exception
    {
        public OtdException(string message) : base(message) { }
    }

    /// <summary>
    /// A device protocol call that the board answered with an error.
    /// </summary>
    public class OtdProtocolException : Exception
    {
        public OtdProtocolException(string message) : base(message) { }
    }

    public class ExecuteImageProcessorCommandException : Exception
    {
        public ExecuteImageProcessorCommandException(byte deviceId, byte commandId, string message)
            : base(message)
        {
            DeviceId = deviceId;
            CommandId = commandId;
        }

        public byte DeviceId { get; private set; }

        public byte CommandId { get; private set; }
    }
}
