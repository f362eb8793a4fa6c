using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gardenor.ProductModelGeneratorSimplified
{
    public partial class KeyAssignControl : UserControl
    {
        /// <summary>
        /// One dialog lives for the whole life of the control, so a cancelled edit leaves the last
        /// accepted value in place.
        /// </summary>
        private KeySettingForm form;

        public KeyAssignControl()
        {
            InitializeComponent();
            // Initial form.
            form = new KeySettingForm();
            refreshUI();
        }

        public event EventHandler    ValueChanged;

        /// <summary>
        /// Packed byte: bit 7 set means enabled, the low 7 bits hold the key. For example, key 5
        /// enabled is 0x85.
        /// </summary>
        public byte                  Value
        {
            get
            {
                return form.Value;
            }
            // The button colour is refreshed here too, so it matches a value set from code.
            set
            {
                form.Value = value;
                refreshUI();
            }
        }
        private void mainButton_Click(object sender, EventArgs e)
        {
            // Show form.
            if (form.ShowDialog() == DialogResult.OK)
            {
                refreshUI();

                // This is raised only after OK. Setting Value from code and cancelling never raise
                // it.
                if (ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Update UI with current form's content.
        /// </summary>
        private void refreshUI()
        {
            // Yellow means the key is enabled. The key number itself is not shown on the button.
            if (form.IsValid)
            {
                mainButton.BackColor = Color.Yellow;
            }
            else
            {
                mainButton.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Determine whether the specified value is valid.
        /// </summary>
        /// <param name="keyValue">Value to be determined.</param>
        /// <returns>Return true if value is valid, otherwise return false.</returns>
        public static bool IsKeyValueValid(byte keyValue)
        {
            return KeySettingForm.IsKeyValueValid(keyValue);
        }
    }
}
