/*
 * Builds a fresh FcbStatus from the control values on every read of FcbStatus, starting from
 * FcbStatus.Default and setting the start row and both edges to zero.
 */
using Gardenor.Otd;

namespace Gardenor.ProductModelGeneratorSimplified
{
    public partial class FcbStatusControl : System.Windows.Forms.UserControl
    {
        public FcbStatusControl()
        {
            InitializeComponent();
        }

        public FcbStatus FcbStatus
        {
            get
            {
                var result = FcbStatus.Default;
                result.StartRow = 0;
                result.DefaultExposure = (byte)DefaultExposureEasyEditNumericUpDown.Value;
                result.IsAutoExposure = AutoExposureCheckBox.Checked;
                // Every one of the 640 brightness entries gets the default brightness, then the
                // middle entry at index 320 is overwritten with the minimum brightness; with the
                // designer values 192 and 48, entry 320 is 48 and all others are 192.
                result.DefaultBrightness = new byte[640];
                for (int i = 0; i < result.DefaultBrightness.Length; i++)
                {
                    result.DefaultBrightness[i] = (byte)DefaultBrightnessEasyEditNumericUpDown.Value;
                }
                result.DefaultBrightness[result.DefaultBrightness.Length / 2] = (byte)MinBrightnessEasyEditNumericUpDown.Value;
                result.IsAutoActivePosition = AutoActivePositionCheckBox.Checked;
                result.LeftEdge = 0;
                result.RightEdge = 0;
                // Every camera-quality entry gets the same value.
                result.CameraQuality = new byte[640];
                for (int i = 0; i < result.CameraQuality.Length; i++)
                {
                    result.CameraQuality[i] = (byte)CameraQualityEasyEditNumericUpDown.Value;
                }
                return result;
            }
        }
    }
}
