/*
 * Groups the controller's parameter blocks into one struct with sequential layout and Pack = 1, so
 * the blocks lie in declaration order with no padding between them. Reordering or inserting fields
 * therefore changes every later offset.
 */
using Gardenor.Device;
using Gardenor.Common.Helpers;
using System.Runtime.InteropServices;

namespace Gardenor.Device
{
    /// <summary>
    /// CCB参数
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CcbParam
    {
        /// <summary>
        /// 板子号码
        /// </summary>
        public BoardSN BoardSN;

        /// <summary>
        /// 屏参
        /// </summary>
        public ScreenParam ScreenParam;

        /// <summary>
        /// CCB标定
        /// </summary>
        public CalibParam CalibParam;

        /// <summary>
        /// 机器配置
        /// </summary>
        public DeviceConfig DeviceConfig;

        /// <summary>
        /// 工具栏参数
        /// </summary>
        public ToolbarParam ToolbarParam;

        /// <summary>
        /// 临时标定
        /// </summary>
        public CalibParam CalibParamTemp;

        /// <summary>
        /// 产品类型
        /// </summary>
        public ProductType ProductType;

        /// <summary>
        /// 产品键
        /// </summary>
        public ProductKey ProductKey;

        /// <summary>
        /// 产品序列号
        /// </summary>
        public ProductSN ProductSN;

        /// <summary>
        /// 默认值
        /// </summary>
        public static CcbParam Default
        {
            get
            {
                // Each block, including the temporary CalibParamTemp, is filled from its own
                // type's Default, instead of the all-zero value that a plain new CcbParam() would
                // produce.
                return new CcbParam()
                {
                    BoardSN = BoardSN.Default,
                    ScreenParam = ScreenParam.Default,
                    CalibParam = CalibParam.Default,
                    DeviceConfig = DeviceConfig.Default,
                    ToolbarParam = ToolbarParam.Default,
                    CalibParamTemp = CalibParam.Default,
                    ProductType = ProductType.Default,
                    ProductKey = ProductKey.Default,
                    ProductSN = ProductSN.Default
                };
            }
        }
    }
}
