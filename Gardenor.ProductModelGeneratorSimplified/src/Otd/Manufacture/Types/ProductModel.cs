using Gardenor.Otd;

namespace Otd.Manufacture.Types
{
    /// <summary>
    /// The product model the generator saves as XML: its name, how many boards it has and the
    /// settings written to them.
    /// </summary>
    public class ProductModel
    {
        public string Model;
        public int DeviceCount;
        public ScreenParameter ScreenParameter;
        public CcbStatus CcbStatus;
        public FcbStatus FcbStatus;
        public VirtualKeyParameterCollection VirtualKeyParameterCollection;
        public KeyboardInvokerSetting KeyboardInvokerSetting;

        public static ProductModel Default
        {
            get
            {
                return new ProductModel
                {
                    Model = string.Empty,
                    ScreenParameter = ScreenParameter.Default,
                    CcbStatus = CcbStatus.Default,
                    FcbStatus = FcbStatus.Default,
                    VirtualKeyParameterCollection = VirtualKeyParameterCollection.Default,
                    KeyboardInvokerSetting = KeyboardInvokerSetting.Default
                };
            }
        }
    }
}
