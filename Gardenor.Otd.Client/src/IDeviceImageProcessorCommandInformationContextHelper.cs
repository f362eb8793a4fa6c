using System;

namespace Gardenor.Otd.Client
{
    /// <summary>
    /// Field information for the context commands.
    /// </summary>
    public interface IDeviceImageProcessorCommandInformationContextHelper : IDisposable
    {
    }
}
