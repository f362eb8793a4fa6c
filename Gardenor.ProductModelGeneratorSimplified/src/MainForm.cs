/*
 * Main window that assembles a product model from the parameter tabs and saves it as XML. The
 * productModel getter rebuilds the model from the controls on every read, so each read in the
 * generate handler sees current values. Reads throw when no product type is selected, and the
 * handlers report any exception through ShowMessage. The keyboard invoker setting is included only
 * while the check box is ticked, which the parameters control ticks through
 * SetKeyboardInvokerSetting after an accepted invoker dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Gardenor.Common.Controls;
using Gardenor.Common.Helpers;
using Gardenor.Otd;
using Otd.Manufacture.Types;

namespace Gardenor.ProductModelGeneratorSimplified
{
    public partial class MainForm : BaseForm
    {
        #region CONSTANTS

        /// <summary>
        /// Length of the productSn
        /// </summary>
        private const int PRODUCTSN_LENGTH = 14;

        #endregion

        #region Ctors

        public MainForm()
        {
            InitializeComponent();

            // The parameters control reports messages, errors and accepted invoker settings back
            // through these events.
            productParametersControl.Message += ShowMessage;
            productParametersControl.Error += ShowError;
            productParametersControl.SetKeyboardInvokerSetting += SetKeyboardInvokerSetting;
        }

        #endregion

        #region private methods

        private ProductModel productModel
        {
            get
            {
                ProductModel p = ProductModel.Default;

                p.CcbStatus = productParametersControl.CcbStatus;
                p.FcbStatus = this.ModelFcbStatusControl.FcbStatus;
                p.ScreenParameter = productParametersControl.ScreenParam;

                // Device count follows the screen's camera count, so it is set after
                // ScreenParameter.
                p.DeviceCount = p.ScreenParameter.CameraCount;

                p.VirtualKeyParameterCollection = productParametersControl.VirtualKeyParameterCollection;

                p.Model = this.ModelTextBox.Text.Trim();

                if (withKeyboardInvokerCheckBox.Checked)
                {
                    p.KeyboardInvokerSetting = productParametersControl.KeyboardInvoker;
                }
                else
                {
                    // An unticked box means the model carries no invoker setting, even if one was
                    // edited.
                    p.KeyboardInvokerSetting = null;
                }

                return p;
            }
            set
            {
            }
        }

        private static bool IsValidFileName(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                return false;
            }

            // Names longer than 14 characters are rejected, e.g. a 15-character model fails even
            // if every character is legal.
            if (filename.Length > PRODUCTSN_LENGTH)
            {
                return false;
            }

            // Any character the file system forbids in a file name, such as a path separator,
            // rejects the name.
            char[] chars = Path.GetInvalidFileNameChars();

            foreach (char c in chars)
            {
                if (filename.IndexOf(c) >= 0)
                {
                    return false;
                }
            }

            return true;
        }

        private void GenerateButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The model name, trimmed by the getter, must be a usable file name before a save
                // dialog opens; otherwise the exception below is shown as a message.
                if (IsValidFileName(productModel.Model))
                {
                    using (SaveFileDialog dlg = new SaveFileDialog())
                    {
                        dlg.DefaultExt = ".xml";
                        dlg.AddExtension = true;
                        dlg.Filter = "Xml file|*.xml";
                        // Suggests the model name as the file name, e.g. model ABC gives ABC.xml.
                        dlg.FileName = string.Format("{0}.xml", productModel.Model);

                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            XmlSerializeHelper.SaveToFile(productModel, dlg.FileName);
                        }
                    }
                }
                else
                {
                    throw new ProductModelGeneratorException(string.Format("Invalid model name: {0}", productModel.Model));
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }

        private void AutoModelButton_Click(object sender, EventArgs e)
        {
            try
            {
                productParametersControl.GetAutoModel(this.ModelTextBox);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }

        protected void SetKeyboardInvokerSetting(bool isSetting)
        {
            if (isSetting)
            {
                withKeyboardInvokerCheckBox.Checked = true;
            }
            else
            {
                withKeyboardInvokerCheckBox.Checked = false;
            }
        }

        #endregion
    }
}
