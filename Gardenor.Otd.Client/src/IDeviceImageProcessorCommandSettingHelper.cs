/*
 * The disposable Get/Set command set for image processor settings, each method taking an optional
 * progress callback that defaults to null. Its eight pairs follow the same order as the eight code
 * pairs in CommandIDSetting. The Edge pair lists Set before Get, and the auto flags use the names
 * GetAutoExposure and GetAutoActivePosition, not the IsAuto names used by the context helper.
 */
using Gardenor.Device;
using System;

namespace Gardenor.Otd.Client
{
    public interface IDeviceImageProcessorCommandSettingHelper:IDisposable
    {
        void GetVoid(ProcessStatusHandler progress = null);
        void SetVoid( ProcessStatusHandler progress = null);
        void GetStartRow(out UInt16 startRow, ProcessStatusHandler progress = null);
        void SetStartRow(UInt16 startRow, ProcessStatusHandler progress = null);
        void GetExposure(out byte exposure, ProcessStatusHandler progress = null);
        void SetExposure(byte exposure, ProcessStatusHandler progress = null);
        void GetAutoExposure(out bool isAutoExposure, ProcessStatusHandler progress = null);
        void SetAutoExposure(bool isAutoExposure, ProcessStatusHandler progress = null);
        void SetEdge(UInt16 left, UInt16 right, ProcessStatusHandler progress = null);
        void GetEdge(out UInt16 left, out UInt16 right, ProcessStatusHandler progress = null);
        void GetAutoActivePosition(out bool isAutoActivePosition, ProcessStatusHandler progress = null);
        void SetAutoActivePosition(bool isAutoActivePosition, ProcessStatusHandler progress = null);
        void GetCameraQuality(out byte[] cameraQuality, ProcessStatusHandler progress = null);
        void SetCameraQuality(byte[] cameraQuality, ProcessStatusHandler progress = null);
        void GetCameraQualityEffect(out bool isCameraQualityEffect, ProcessStatusHandler progress = null);
        void SetCameraQualityEffect(bool isCameraQualityEffect, ProcessStatusHandler progress = null);
    }
}
