/*
 * Edits one key setting packed into a byte: the low seven bits are a key value picked from a 0 to
 * 127 drop-down, and the high bit marks it enabled. The private copy is loaded into the controls
 * when the dialog is shown and replaced from them only on OK, so Cancel discards edits.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Gardenor.ProductModelGeneratorSimplified
{
    public partial class KeySettingForm : Form
    {
        /// <summary>
        /// Enabled bit, and also the exclusive upper bound of the key values the drop-down offers.
        /// </summary>
        private const byte    VALID_MASK   = 0x80;
        private class LocalValueType
        {
            public byte keyValue;
            public bool isValid;
        }

        private LocalValueType value;


        public KeySettingForm()
        {
            InitializeComponent();
            value = new LocalValueType();

            // Initial combobox.
            for (byte i=0; i<VALID_MASK; ++i)
            {
                keyValueComboBox.Items.Add(i);
            }
        }

        public byte                 Value
        {
            get
            {
                // Example: key 5 packs to 0x85 when enabled and to 0x05 when not.
                return (value.isValid) ? (byte)(value.keyValue | VALID_MASK) : (byte)(value.keyValue & ~VALID_MASK);
            }
            set
            {
                // Refresh datas and UI.
                this.value.keyValue = (byte)(value & ~VALID_MASK);
                // The enabled flag comes from the raw input's high bit, so 0x85 stores key 5
                // enabled.
                this.value.isValid = IsKeyValueValid(value);

                // Show newest status.
                if (this.Visible)
                {
                    // Redraws an open dialog at once; a hidden one reloads the value on its next
                    // Shown.
                    KeySettingForm_Shown(this, EventArgs.Empty);
                }
            }
        }


        public bool                 IsValid
        {
            get
            {
                return value.isValid;
            }
        }

        /// <summary>
        /// Read current values from UI or write values to UI.
        /// </summary>
        private LocalValueType      ValueUI
        {
            get
            {
                LocalValueType ret = new LocalValueType();
                // The unboxing cast needs a selected item; the items are the boxed bytes added in
                // the constructor.
                ret.keyValue = (byte)keyValueComboBox.SelectedItem;
                ret.isValid = enableCheckBox.Checked;
                return ret;
            }
            set
            {
                // Selecting an item fires keySettingForm_ValueChanged, which ticks the box, so the
                // stored flag is written second so that it wins.
                keyValueComboBox.SelectedItem = value.keyValue;
                enableCheckBox.Checked = value.isValid;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Refresh values.
            this.value = ValueUI;

            // Close form.
            DialogResult = DialogResult.OK;
        }

        private void keySettingForm_ValueChanged(object sender, EventArgs e)
        {
            enableCheckBox.Checked = true;
        }

        private void KeySettingForm_Shown(object sender, EventArgs e)
        {
            ValueUI = value;
            keyValueComboBox.Focus();
        }

        private void enableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Refuses to tick the box until a key value is selected.
            if (enableCheckBox.Checked && !(keyValueComboBox.SelectedItem is byte))
            {
                enableCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Determine whether the specified value is valid.
        /// </summary>
        /// <param name="keyValue">Value to be determined.</param>
        /// <returns>Return true if value is valid, otherwise return false.</returns>
        public static bool IsKeyValueValid(byte keyValue)
        {
            return (keyValue & VALID_MASK) != 0;
        }
    }
}
