/*
 * Shared constants, enums and a struct used to lay out product models: fixed camera counts of two
 * and four, limits of sixteen toolbars, sixteen virtual keys and four FCB positions, and margin
 * sizes. CcbPosition and ToolbarPosition carry Description attributes, with "NULL" as the text of
 * their Invalid member. FcbPosition has no attributes and fixes its values explicitly. MarginSize
 * holds four float sides for a line or sensor model.
 */
using System.ComponentModel;

namespace Gardenor.ProductModelGeneratorSimplified
{
    /// <summary>カメラ数</summary>
    public static class CameraCountDefinition
    {
        /// <summary>２台</summary>
        public const int CameraCount2 = 2;
        /// <summary>４台</summary>
        public const int CameraCount4 = 4;
    }

    /// <summary>カメララインバッファ</summary>
    public enum CcbPosition
    {
        // カメラ位置

        /// <summary>左上</summary>
        [Description("TopLeft")]
        TopLeft,
        /// <summary>右上</summary>
        [Description("TopRight")]
        TopRight,
        /// <summary>左下</summary>
        [Description("BottomLeft")]
        BottomLeft,
        /// <summary>右下</summary>
        [Description("BottomRight")]
        BottomRight,

        /// <summary>無効・配置なし</summary>
        [Description("NULL")]
        Invalid,
    }

    /// <summary>ツールバーポジション</summary>
    public enum ToolbarPosition
    {
        /// <summary>左</summary>
        [Description("Left")]
        Left,
        /// <summary>右</summary>
        [Description("Right")]
        Right,
        /// <summary>上</summary>
        [Description("Top")]
        Top,
        /// <summary>下</summary>
        [Description("Bottom")]
        Bottom,
        /// <summary>左右</summary>
        [Description("Left and Right")]
        LeftRight,

        /// <summary>無効・配置なし</summary>
        [Description("NULL")]
        Invalid,
    }

    /// <summary>ライン配置パラメータ定義</summary>
    public static class ParameterModelDefinition
    {
        /// <summary>ツールバー最大配置数</summary>
        public const int ToolBarCount = 16;

        /// <summary>仮想キー最大数</summary>
        public const int VirtualKeyCount = 16;

        /// <summary>FCB配置数</summary>
        public const int FcbPositionCount = 4;
    }

    /// <summary>FCB 配置位置</summary>
    public enum FcbPosition
    {
        /// <summary>
        /// The order runs clockwise (top left, top right, bottom right, bottom left), unlike
        /// CcbPosition, which lists BottomLeft before BottomRight. Invalid gets the next value, 4,
        /// so the four valid values are 0 to 3 and match FcbPositionCount.
        /// </summary>
        TopLeft = 0,
        TopRight = 1,
        BottomRight = 2,
        BottomLeft = 3,

        /// <summary>無効・配置なし</summary>
        Invalid,
    }

    /// <summary>Line および Sensor Model の余白</summary>
    public struct MarginSize
    {
        /// <summary>左</summary>
        public float Left;
        /// <summary>右</summary>
        public float Right;
        /// <summary>上</summary>
        public float Top;
        /// <summary>下</summary>
        public float Bottom;
    }
}
