/*
 * A disposable helper that groups information helpers for context and setting commands.
 */
using System;

namespace Gardenor.Otd.Client
{
    public interface IDeviceImageProcessorCommandInformationHelper:IDisposable
    {
        IDeviceImageProcessorCommandInformationContextHelper Context { get; }
        IDeviceImageProcessorCommandInformationSettingHelper Setting{ get; }
    }
}
