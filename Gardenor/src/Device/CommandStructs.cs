using System;
using System.Runtime.InteropServices;

namespace Gardenor.Device
{
    /// <summary>
    /// All report and command structs use Pack = 1 so their byte layout matches the device data
    /// exactly, with no padding. This one is 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AlgInfo
    {
        public byte CommandID;
        public UInt16 DataSize;
        public UInt16 BlockCount;
        public UInt16 BlockSize;
        public byte CommandType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AlgInfoExpried
    {

        public UInt16 DataSize;
        public UInt16 BlockCount;
        public UInt16 BlockSize;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BeepParameter
    {
        public UInt16 Period;
        public UInt16 Length;
    }

    /// <summary>
    /// Values for the CommandType byte of AlgInfo.
    /// </summary>
    static class CommandType
    {
        /// <summary>
        /// 未知
        /// </summary>
        public const byte Unknown = 0x00;

        /// <summary>
        /// 读取
        /// </summary>
        public const byte Get = 0x11;

        /// <summary>
        /// 设置
        /// </summary>
        public const byte Set = 0x22;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DataIndex
    {
        public UInt16 SectorIndex;
        public UInt16 BlockIndex;
    }

    public delegate void DebugCallback(IntPtr buffer, int bufferLength);

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DebugReport
    {
        /// <summary>
        /// Fixed 64-byte buffer, the same size as the diagnosis report plus one leading byte.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Buffer;
    }

    public enum DeviceID : byte
    {
        Fcb0 = 0x00,
        Fcb1 = 0x01,
        Fcb2 = 0x02,
        Fcb3 = 0x03,
        Fcb4 = 0x04,
        Fcb5 = 0x05,
        Fcb6 = 0x06,
        Fcb7 = 0x07,
        /// <summary>
        /// The high bit separates the controller board from the FCB numbers 0 to 7.
        /// </summary>
        Ccb = 0x80,
    }

    /// <summary>
    /// 设备模式
    /// </summary>
    public enum DeviceMode : byte
    {
        Data = 0x00,
        Diagnosis = 0x01,
        Update = 0x02,
        Image = 0x06,
        Stream = 0x09,
    }

    /// <summary>
    /// 设备通知类型
    /// </summary>
    public enum DeviceNotificationType : int
    {
        /// <summary>
        /// A device or piece of media has been inserted and is now available.
        /// </summary>
        DBT_DEVICEARRIVAL = 0x8000,

        /// <summary>
        /// Permission is requested to remove a device or piece of media. Any application can deny this request and cancel the removal.
        /// </summary>
        DBT_DEVICEQUERYREMOVE = 0x8001,

        /// <summary>
        /// A request to remove a device or piece of media has been cancelled.
        /// </summary>
        DBT_DEVICEQUERYREMOVEFAILED = 0x8002,

        /// <summary>
        /// A device or piece of media is about to be removed. Cannot be denied.
        /// </summary>
        DBT_DEVICEREMOVEPENDING = 0x8003,

        /// <summary>
        /// A device or piece of media has been removed.
        /// </summary>
        DBT_DEVICEREMOVECOMPLETE = 0x8004,

        /// <summary>
        /// A device-specific event has occurred.
        /// </summary>
        DBT_DEVICETYPESPECIFIC = 0x8005,
    }

    /// <summary>
    /// 设备通知回调
    /// </summary>
    public delegate void DeviceNotifyCallback(DeviceNotificationType type, DeviceDescription device);

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DeviceStatus
    {
        public byte V0;
        public byte V1;
        public byte V2;
        public byte V3;
        public byte V4;
        public byte V5;
        public byte V6;
        public byte V7;
    }

    /// <summary>
    /// 设备类型
    /// </summary>
    public enum DeviceType
    {
        Unknow = 0,

        /// <summary>
        /// FCB
        /// </summary>
        Fcb = 1,

        /// <summary>
        /// CCB
        /// </summary>
        Ccb = 2,
    }

    /// <summary>
    /// 输入模式
    /// </summary>
    public enum DriverInputMode : byte
    {
        Mouse = 0x00,
        SingleTouch = 0x01,
        MultiTouch = 0x02,
    }

    /// <summary>
    /// 驱动模式
    /// </summary>
    public enum DriverMode : byte
    {
        /// <summary>
        /// Driver modes use the 0xF0 to 0xFF range, which keeps them apart from the DeviceMode
        /// values.
        /// </summary>
        Input = 0xF0,
        Rawdt = 0xF1,
        Calib = 0xF2,
        Spend = 0xFE,
        Debug = 0xFF,
        /// <summary>
        /// Shares 0xFF with Debug, so converting the value back to a name cannot tell the two
        /// apart.
        /// </summary>
        Diagnosis = 0xFF,
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ImageInfo
    {
        public UInt16 ImageWidth;
        public UInt16 ImageHeight;
        public UInt16 BlockCount;
        public UInt16 BlockSize;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PacketInformation
    {
        public UInt16 DataSize;
        public UInt16 BlockCount;
        public UInt16 BlockSize;
    }

    public delegate void ProcessStatusHandler(int cur, int max);

    public delegate void RawdtCallback(TouchReport report);

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReportDiagnosisData
    {
        /// <summary>
        /// 63 data bytes fill a 64-byte report once a one-byte header is counted.
        /// </summary>
        public const int DIAGNOSIS_DATA_SIZE = 63;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = DIAGNOSIS_DATA_SIZE)]
        public byte[] Data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReportMouseData
    {
        public byte Status;
        public UInt16 X;
        public UInt16 Y;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReportTouchData
    {
        /// <summary>
        /// Each report carries only two points; ActualCount gives how many of them are valid.
        /// </summary>
        public const int TOUCH_POINT_COUNT_IN_REPORT = 2;

        /// <summary>
        /// Each point is 10 bytes, so the whole struct is 22 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = TOUCH_POINT_COUNT_IN_REPORT)]
        public ReportTouchPoint[] TouchPoints;
        public byte ScanTime;
        public byte ActualCount;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReportTouchPoint
    {
        public byte State;
        public byte Id;
        public UInt16 X;
        public UInt16 Y;
        public UInt16 Width;
        public UInt16 Height;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReportVirtualKeyData
    {
        public byte KeyValue;
        public byte KeyStatus;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SectorInfo
    {
        public UInt16 SectorCount;
        public UInt16 SectorSize;
        public UInt16 BlockCount;
        public UInt16 BlockSize;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ToolbarReport
    {
        public byte ReportID;
        public byte ToolIndex;
        public byte ToolStatus;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TouchPoint
    {
        public byte State;
        public byte ID;
        /// <summary>
        /// Signed coordinates, unlike the unsigned ReportTouchPoint; both are 10 bytes, so the
        /// layouts line up byte for byte.
        /// </summary>
        public Int16 X;
        public Int16 Y;
        public Int16 Width;
        public Int16 Height;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TouchReport
    {
        public byte ReportID;
        /// <summary>
        /// Two points, as in ReportTouchData; the struct is 1 + 20 + 2 + 1 = 24 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ReportTouchData.TOUCH_POINT_COUNT_IN_REPORT)]
        public TouchPoint[] TouchPoints;
        /// <summary>
        /// Two bytes here against one byte in ReportTouchData.ScanTime, so the two layouts differ
        /// after the points.
        /// </summary>
        public Int16 ScanTime;
        public byte ActualCount;
    }
}
