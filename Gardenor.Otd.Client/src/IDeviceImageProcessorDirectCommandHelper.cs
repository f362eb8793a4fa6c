/*
 * A disposable helper that exposes context and setting command helpers, without the by-cache load,
 * save and block methods.
 */
using System;

namespace Gardenor.Otd.Client
{
    public interface IDeviceImageProcessorDirectCommandHelper : IDisposable
    {
        IDeviceImageProcessorCommandContextHelper Context { get; }
        IDeviceImageProcessorCommandSettingHelper Setting { get; }
    }
}
