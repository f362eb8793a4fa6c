/*
 * The disposable command set for an image processor's context. Each Get method returns values
 * through out parameters, and its paired Set method sends the same kind of values. Every method
 * takes an optional ProcessStatusHandler that defaults to null.
 */
using Gardenor.Device;
using System;

namespace Gardenor.Otd.Client
{
    /// <summary>
    /// Default argument values come from the declared type at the call site, so calls made through
    /// this interface get null progress even if an implementation declares other defaults.
    /// </summary>
    public interface IDeviceImageProcessorCommandContextHelper:IDisposable
    {
        /// <summary>
        /// The Void pair carries no data, only the optional progress callback.
        /// </summary>
        void GetVoid(ProcessStatusHandler progress = null);
        void SetVoid(ProcessStatusHandler progress = null);
        void GetState(out byte state, ProcessStatusHandler progress = null);
        void SetState(byte state, ProcessStatusHandler progress = null);
        /// <summary>
        /// The Get form also takes the two auto flags as inputs alongside the output setting bytes,
        /// matching the Set form's parameters.
        /// </summary>
        void GetSetting( out Byte[] setting , bool isAutoExposure, bool isAutoActivePosition, ProcessStatusHandler progress = null);
        void SetSetting(Byte[] setting,bool isAutoExposure, bool isAutoActivePosition, ProcessStatusHandler progress = null);
        void GetActivePositionAndWidth(out Byte[] activePositionAndWidth, ProcessStatusHandler progress = null);
        void SetActivePositionAndWidth(Byte[] activePositionAndWidth, ProcessStatusHandler progress = null);
        void GetExposure(out byte exposure, ProcessStatusHandler progress = null);
        void SetExposure(byte exposure, ProcessStatusHandler progress = null);
        /// <summary>
        /// The left and right edges travel as two UInt16 values.
        /// </summary>
        void GetEdge(out UInt16 left,out UInt16 right, ProcessStatusHandler progress = null);
        void SetEdge(UInt16 left, UInt16 right, ProcessStatusHandler progress = null);
        void GetReferenceInnerMax(out byte[] referenceInnerMax, ProcessStatusHandler progress = null);
        void SetReferenceInnerMax(byte[] referenceInnerMax, ProcessStatusHandler progress = null);
        /// <summary>
        /// Pairs with SetStartCameraQualityCalibrating below; both carry a UInt16 followed by two
        /// bytes in the same order.
        /// </summary>
        void GetStartCameraResolutionCalibrating( out UInt16 maxCandidateTouch, out byte touchWidth, out byte minCollectTime, ProcessStatusHandler progress = null);
        void SetStartCameraQualityCalibrating(UInt16 maxCandidateTouch, byte touchWidth, byte minCollectFrameCount, ProcessStatusHandler progress = null);
        /// <summary>
        /// The Stop pair carries a single byte value.
        /// </summary>
        void GetStopCameraResolutionCalibrating(out byte smoothRadius, ProcessStatusHandler progress = null);
        void SetStopCameraResolutionCalibrating(byte smoothRadius, ProcessStatusHandler progress = null);
        /// <summary>
        /// The Abort pair carries no data, like the Void pair.
        /// </summary>
        void GetAbortCameraResolutionCalibrating( ProcessStatusHandler progress = null);
        void SetAbortCameraResolutionCalibrating(ProcessStatusHandler progress = null);
        void GetActiveInnerMax(out byte[] activeInnerMax, ProcessStatusHandler progress = null);
        void SetActiveInnerMax(byte[] activeInnerMax, ProcessStatusHandler progress = null);
        void GetCameraQuality(out byte[] cameraQuality, ProcessStatusHandler progress = null);
        void SetCameraQuality(byte[] cameraQuality, ProcessStatusHandler progress = null);
        void GetTouchThreshold(out byte[] touchThreshold, ProcessStatusHandler progress = null);
        void SetTouchThreshold(byte[] touchThreshold, ProcessStatusHandler progress = null);
        void GetStartRow(out UInt16 startRow, ProcessStatusHandler progress = null);
        void SetStartRow(UInt16 startRow, ProcessStatusHandler progress = null);
        void GetAlgorithmOutput(out byte[] code, ProcessStatusHandler progress = null);
        void SetAlgorithmOutput(byte[] code, ProcessStatusHandler progress = null);
        /// <summary>
        /// The auto-exposure and auto-active-position flags travel as bool here, and also as inputs
        /// to GetSetting and SetSetting above.
        /// </summary>
        void GetIsAutoExposure(out bool value, ProcessStatusHandler progress = null);
        void SetIsAutoExposure(bool value, ProcessStatusHandler progress = null);
        void GetIsAutoActivePosition(out bool value, ProcessStatusHandler progress = null);
        void SetIsAutoActivePosition(bool value, ProcessStatusHandler progress = null);
        /// <summary>
        /// The current setting travels as a raw byte array whose layout is left to the
        /// implementation.
        /// </summary>
        void GetCurrentSetting(out byte[] setting, ProcessStatusHandler progress = null);
        void SetCurrentSetting(byte[] setting, ProcessStatusHandler progress = null);
        void GetAutoExposureReference(out byte[] autoExposureReference, ProcessStatusHandler progress = null);
        void SetAutoExposureReference(byte[] autoExposureReference, ProcessStatusHandler progress = null);
    }
}
