/*
 * Lets the user pick a product type and shows that type's parameter panel, then exposes the
 * selected panel's screen, CCB status and virtual key data to the main form. The types come from a
 * configuration file loaded at construction: each entry gets one hidden panel in the right pane
 * and one drop-down item, both keyed by the entry's ToString text in the dictionary. Each data
 * getter looks up the current drop-down text and throws ProductModelGeneratorException when
 * nothing is selected. The keyboard invoker setting lives here and is replaced only when the
 * invoker dialog returns OK, which also raises SetKeyboardInvokerSetting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gardenor.Common.Helpers;

namespace Gardenor.ProductModelGeneratorSimplified
{
    public partial class ProductParametersControl : UserControl
    {
        /// <summary>
        /// Selected modelParametersControl
        /// </summary>
        private ModelParametersControls selectedMPControl;
        /// <summary>
        /// A dictionary map the productType
        /// </summary>
        private Dictionary<string, ModelParametersControls> dictionary;

        public event Action<string> Message;
        public event Action<string, bool> Error;
        public event Action<bool> SetKeyboardInvokerSetting;

        /// <summary>
        /// Starts at the library default; the main form copies it into the model only when its
        /// invoker box is ticked.
        /// </summary>
        public Gardenor.Otd.KeyboardInvokerSetting KeyboardInvoker = Gardenor.Otd.KeyboardInvokerSetting.Default;

        public ProductParametersControl()
        {
            selectedMPControl = null;
            // Created before InitModelParametersControls runs, because that method fills it.
            dictionary = new Dictionary<string, ModelParametersControls>();

            InitializeComponent();
            InitModelParametersControls();
        }

        /// <summary>
        /// Init the group of model Parameters UserControls.
        /// </summary>
        public void InitModelParametersControls()
        {
            try
            {
                // If loading fails, the catch below leaves the drop-down empty, and every getter
                // then throws for lack of a selection.
                var conf = XmlSerializeHelper.LoadFromFile<ParameterModel>(ParameterModel.DefaultFileName);
                var modelParamControls = new ModelParametersControls[conf.ProductParam.Length];

                for (int i = 0; i < conf.ProductParam.Length; i++)
                {
                    modelParamControls[i] = new ModelParametersControls(conf.ProductParam[i]);
                }

                for (int i = 0; i < modelParamControls.Length; i++)
                {
                    // The item text is the dictionary key, so SelectedIndexChanged and the getters
                    // can find the panel from the selection.
                    productTypeComboBox.Items.Add(conf.ProductParam[i].ToString());
                    modelParamControls[i].Dock = DockStyle.Fill;
                    // Panels start hidden; only the selected one is shown.
                    modelParamControls[i].Visible = false;

                    ProductParameterSplitContainer.Panel2.Controls.Add(modelParamControls[i]);

                    productTypeComboBox.SelectedIndexChanged += 
                        new System.EventHandler(this.SelectedIndexChanged);

                    // A duplicate name makes Add throw, which the catch absorbs, so later entries
                    // are not loaded.
                    dictionary.Add(conf.ProductParam[i].ToString(), modelParamControls[i]);
                }
            }
            catch (Exception)
            {
            }
        }

        private void SelectedIndexChanged(object sender, EventArgs e)
        {
            if (productTypeComboBox.SelectedItem != null)
            {
                string value = (string)productTypeComboBox.SelectedItem;

                // An item with no panel keeps the previous panel visible and only reports a
                // message.
                if (!dictionary.ContainsKey(value))
                {
                    if (Message != null)
                    {
                        Message("The currently selected product type is incorrect");
                    }
                    return;
                }                

                // Null before the first selection, so there is nothing to hide yet.
                if (selectedMPControl != null)
                {
                    selectedMPControl.Hide();
                }

                selectedMPControl = dictionary[value];
                selectedMPControl.Show();
            }
        }

        public void GetAutoModel(TextBoxBase tb)
        {
            // With no selection nothing happens, and the text box keeps its text.
            if (productTypeComboBox.SelectedItem != null)
            {
                dictionary[(string)productTypeComboBox.SelectedItem].GetAutoModel(tb);
            }            
        }

        public Gardenor.Otd.ScreenParameter ScreenParam
        {
            get
            {
                if (productTypeComboBox.SelectedItem != null)
                {
                    return dictionary[(string)productTypeComboBox.SelectedItem].ScreenParam;
                }
                else
                {
                    throw new ProductModelGeneratorException("Invalid product type.");
                }
            }
        }

        public Gardenor.Otd.CcbStatus CcbStatus
        {
            get
            {
                if (productTypeComboBox.SelectedItem != null)
                {
                    return dictionary[(string)productTypeComboBox.SelectedItem].CcbStatus;
                }
                else
                {
                    throw new ProductModelGeneratorException("Invalid product type.");
                }
            }
        }

        public Otd.VirtualKeyParameterCollection VirtualKeyParameterCollection
        {
            get
            {
                if (productTypeComboBox.SelectedItem != null)
                {
                    return dictionary[(string)productTypeComboBox.SelectedItem].VirtualKeyParameterCollection;
                }
                else
                {
                    throw new ProductModelGeneratorException("Invalid product type.");
                }
            }
        }

        private void previewButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the preview with the current invoker setting and the last argument false;
                // its dialog result is ignored.
                PreviewControl previewControl = new PreviewControl(this.ScreenParam, this.VirtualKeyParameterCollection, this.KeyboardInvoker, false);
                previewControl.ShowDialog();
                previewControl.Dispose();
            }
            catch (Exception ex)
            {
                // Errors, including the no-selection exception from ScreenParam, go to Error with
                // true.
                if (Error != null)
                {
                    Error(ex.Message, true);
                }
            }
        }

        private void KeyboardInvokerSettingButton_Click(object sender, EventArgs e)
        {
            try
            {
                PreviewControl previewControl = new PreviewControl(
                    this.ScreenParam, 
                    this.VirtualKeyParameterCollection, 
                    this.KeyboardInvoker, 
                    true);

                // Only an OK result replaces the stored setting and ticks the main form's invoker
                // box; any other result keeps the previous setting.
                if (previewControl.ShowDialog() == DialogResult.OK)
                {
                    // Save modified settings.
                    this.KeyboardInvoker = previewControl.KeyboardInvoker;

                    // Mark settings.
                    SetKeyboardInvokerSetting(true);
                }
                previewControl.Dispose();
            }
            catch (Exception ex)
            {
                if (Error != null)
                {
                    Error(ex.Message, true);
                }
            }
        }
    }
}
