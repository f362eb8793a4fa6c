/*
 * A disposable helper that exposes context and setting command helpers, plus loading and saving of
 * settings and context, and whole-block byte-array get and set, each with an optional progress
 * callback.
 */
using Gardenor.Device;
using System;

namespace Gardenor.Otd.Client
{
    public interface IDeviceImageProcessorByCacheCommandHelper : IDisposable
    {
        IDeviceImageProcessorCommandContextHelper Context { get; }
        IDeviceImageProcessorCommandSettingHelper Setting { get; }

        void LoadSetting();
        void SaveSetting();
        void GetSetting(out Byte[] data, ProcessStatusHandler progress = null);
        void SetSetting(Byte[] data, ProcessStatusHandler progress = null);

        void LoadContext();
        void SaveContext();
        void GetContext(out Byte[] data, ProcessStatusHandler progress = null);
        void SetContext(Byte[] data, ProcessStatusHandler progress = null);
    }
}
