/*
 * A disposable helper that returns FieldInformation for the camera quality and camera quality
 * effect fields.
 */
using System;

namespace Gardenor.Otd.Client
{
    public interface IDeviceImageProcessorCommandInformationSettingHelper : IDisposable
    {
        FieldInformation CameraQuality();
        FieldInformation IsCameraQualityEffect();
    }
}
