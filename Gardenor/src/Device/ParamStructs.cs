/*
 * Declares the boards' parameter structs with sequential, one-byte-packed layout, so their fields
 * follow one another with no padding when marshalled. Each Default or Empty property gives a
 * zero-filled instance, except BoardSN's Default, which sets Text to an empty string. FcbParam
 * embeds a BoardSN by value, so its 16-byte buffer sits inline in FcbParam's layout.
 */
using System;
using System.Runtime.InteropServices;

namespace Gardenor.Device
{
    /// <summary>
    /// Parameter blocks held by the boards. They use Pack = 1 like the command structs, so
    /// CcbParam and FcbParam keep one fixed byte layout on both sides of the driver.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ScreenParam
    {
        public static ScreenParam Default { get { return new ScreenParam(); } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CalibParam
    {
        public static CalibParam Default { get { return new CalibParam(); } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DeviceConfig
    {
        public static DeviceConfig Default { get { return new DeviceConfig(); } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ToolbarParam
    {
        public static ToolbarParam Default { get { return new ToolbarParam(); } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ProductType
    {
        public static ProductType Default { get { return new ProductType(); } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ProductKey
    {
        public static ProductKey Default { get { return new ProductKey(); } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ProductSN
    {
        public static ProductSN Default { get { return new ProductSN(); } }
    }

    /// <summary>
    /// A board's serial number: 16 bytes of text, null-terminated.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct BoardSN
    {
        /// <summary>
        /// ByValTStr with SizeConst 16 marshals a fixed 16-character ANSI buffer whose last slot
        /// holds the terminator. A longer Text is cut, so at most 15 characters reach the device;
        /// "FCB-NEW5", at 8 characters, passes whole.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string Text;

        public static BoardSN Default { get { return new BoardSN { Text = String.Empty }; } }

        public override string ToString()
        {
            // A default(BoardSN), as inside new FcbParam(), has null Text. ToString then gives an
            // empty string, so callers can compare it without a null check.
            return Text ?? String.Empty;
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ChipInformation
    {
        public static ChipInformation Empty { get { return new ChipInformation(); } }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DeviceVersion
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DriverVersion
    {
    }

    /// <summary>
    /// FCB参数
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FcbParam
    {
        public BoardSN BoardSN;
    }
}
