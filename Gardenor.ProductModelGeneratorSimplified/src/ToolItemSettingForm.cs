/*
 * A dialog for editing one VirtualKeyParameter: an enable flag, a position, a size, an offset and
 * a row of key bytes. The Value setter copies the parameter into a private LocalValueType held in
 * decimal units with trimmed keys, and ValueUI pushes that copy into the controls when the form is
 * shown. OK reads the controls back into that copy, while Cancel leaves it unchanged. Any edit to
 * a numeric box or key control ticks the Valid check box. Save and Load move what the controls
 * currently show to and from a file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gardenor.Otd;
using Gardenor.Common.Helpers;

namespace Gardenor.ProductModelGeneratorSimplified
{
    public partial class ToolItemSettingForm : Form
    {
        /// <summary>
        /// The form's working copy of the parameter, in the decimal type the numeric boxes use; it
        /// is also the type handed to XmlSerializeHelper by Save and Load.
        /// </summary>
        public struct LocalValueType
        {
            public bool isValid;
            public decimal positionX, positionY;
            public decimal sizeWidth, sizeHeight;
            public decimal offsetX, offsetY;
            /// <summary>
            /// Holds only meaningful keys, so its length can be shorter than the key row; ValueUI
            /// leaves it null when the form has no key controls.
            /// </summary>
            public byte[] keys;
        }

        /// <summary>
        /// One control per slot of the fixed interop key array, shown in order in
        /// mainFlowLayoutPanel.
        /// </summary>
        private KeyAssignControl[] keyAssignControls;
        /// <summary>
        /// The committed state, changed only by the Value setter and by OK; edits and Load touch
        /// only the controls until OK.
        /// </summary>
        private LocalValueType value;

        public ToolItemSettingForm()
        {
            InitializeComponent();
            this.value = new LocalValueType();
            this.keyAssignControls = null;
            // The length of the key row comes from the MarshalAs SizeConst on VirtualKeyParameter.Keys,
            // so the row always matches the fixed interop size of that array. If the attribute is
            // absent, keyAssignControls stays null and the form shows no key controls.
            System.Object[] marshalAsAttributes = typeof(VirtualKeyParameter).GetField("Keys").GetCustomAttributes(typeof(System.Runtime.InteropServices.MarshalAsAttribute), false);
            if ((null != marshalAsAttributes) && (1 == marshalAsAttributes.Length) && (null != marshalAsAttributes[0]))
            {
                this.keyAssignControls = new KeyAssignControl[((System.Runtime.InteropServices.MarshalAsAttribute)marshalAsAttributes[0]).SizeConst];
                for (int i = 0; i < ((System.Runtime.InteropServices.MarshalAsAttribute)marshalAsAttributes[0]).SizeConst; ++i)
                {
                    this.keyAssignControls[i] = new KeyAssignControl();
                    this.keyAssignControls[i].Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
                    // Square key buttons whose side equals the panel height, which the designer
                    // sets to 30.
                    this.keyAssignControls[i].Size = new System.Drawing.Size(mainFlowLayoutPanel.Height, mainFlowLayoutPanel.Height);
                    // Key edits share the numeric boxes' handler, so assigning a key also marks
                    // the item valid.
                    this.keyAssignControls[i].ValueChanged += new EventHandler(toolItemSettingForm_ValueChanged);
                }
            }
            if (null != keyAssignControls)
            {
                mainFlowLayoutPanel.Controls.AddRange(keyAssignControls);
            }
        }

        public VirtualKeyParameter Value
        {
            get
            {
                // Starting from Default keeps any field not copied below, including key slots past
                // KeyCount, at its default value.
                VirtualKeyParameter result = VirtualKeyParameter.Default;
                result.IsEnable = (byte)(value.isValid ? 1 : 0);
                result.Position.X = (float)value.positionX;
                result.Position.Y = (float)value.positionY;
                result.Size.Width = (float)value.sizeWidth;
                result.Size.Height = (float)value.sizeHeight;
                result.OffsetX = (float)value.offsetX;
                result.OffsetY = (float)value.offsetY;
                result.KeyCount = 0;
                if (null != this.value.keys)
                {
                    if (null != result.Keys)
                    {
                        // KeyCount becomes the smaller of the interop slot count and the stored
                        // key count. For example, 8 slots and 3 stored keys give 3, so slots 3 to
                        // 7 keep their default values.
                        result.KeyCount = (byte)result.Keys.Length;
                    }
                    if (result.KeyCount > this.value.keys.Length)
                    {
                        result.KeyCount = (byte)this.value.keys.Length;
                    }
                    for (int i = 0; i < result.KeyCount; ++i)
                    {
                        result.Keys[i] = this.value.keys[i];
                    }
                }
                return result;
            }
            set
            {
                this.value.isValid = 0 != value.IsEnable;
                // Float to decimal conversion throws OverflowException for NaN, infinity or values
                // outside the decimal range.
                this.value.positionX = (decimal)value.Position.X;
                this.value.positionY = (decimal)value.Position.Y;
                this.value.sizeWidth = (decimal)value.Size.Width;
                this.value.sizeHeight = (decimal)value.Size.Height;
                this.value.offsetX = (decimal)value.OffsetX;
                this.value.offsetY = (decimal)value.OffsetY;
                // The form's key array takes the incoming count, so no incoming key is dropped.
                this.value.keys = new byte[null != value.Keys ? Math.Min(value.KeyCount, value.Keys.Length) : 0];
                if (null != this.value.keys)
                {
                    System.Array.Clear(this.value.keys, 0, this.value.keys.Length);
                    // The count is capped by the same bounds as the array, so the loop copies
                    // exactly the array's length.
                    int i = value.KeyCount;
                    if (null != value.Keys)
                    {
                        i = Math.Min(i, value.Keys.Length);
                    }
                    if (null != this.value.keys)
                    {
                        i = Math.Min(i, this.value.keys.Length);
                    }
                    for (int j = 0; j < i; ++j)
                    {
                        this.value.keys[j] = value.Keys[j];
                    }
                }
                // When the form is already open the controls are refreshed now; otherwise Shown
                // refreshes them later.
                if (this.Visible)
                {
                    ToolItemSettingForm_Shown(this, EventArgs.Empty);
                }
            }
        }
        public Boolean IsValid
        {
            get
            {
                // Reports the committed flag, not the current state of the check box.
                return this.value.isValid;
            }
        }

        private LocalValueType ValueUI
        {
            get
            {
                LocalValueType value = new LocalValueType();
                value.positionX = positionXEasyEditNumericUpDown.Value;
                value.positionY = positionYEasyEditNumericUpDown.Value;
                value.sizeWidth = sizeWidthEasyEditNumericUpDown.Value;
                value.sizeHeight = sizeHeightEasyEditNumericUpDown.Value;
                value.offsetX = offsetXEasyEditNumericUpDown.Value;
                value.offsetY = offsetYEasyEditNumericUpDown.Value;
                if (null != keyAssignControls)
                {
                    byte[] uiKeys = new byte[keyAssignControls.Length];
                    int c = 0;
                    for (int i = 0; i < keyAssignControls.Length; ++i)
                    {
                        uiKeys[i] = keyAssignControls[i].Value;
                        if (KeyAssignControl.IsKeyValueValid(uiKeys[i]))
                        {
                            // c ends as one past the last valid key. With valid, invalid, valid,
                            // invalid the result has 3 keys, and the invalid middle key is kept.
                            // With no valid key the result is empty.
                            c = i + 1;
                        }
                    }
                    value.keys = new byte[c];
                    for (int i = 0; i < value.keys.Length; ++i)
                    {
                        value.keys[i] = uiKeys[i];
                    }
                }
                else
                {
                    value.keys = null;
                }
                // The check box is read as it stands, so it still counts as valid even if no field
                // changed after it was ticked.
                value.isValid = this.validationCheckBox.Checked;
                return value;
            }
            set
            {
                // These assignments can raise ValueChanged, which ticks Valid. The check box is
                // assigned last, so the value being loaded decides its final state.
                positionXEasyEditNumericUpDown.Value = value.positionX;
                positionYEasyEditNumericUpDown.Value = value.positionY;
                sizeWidthEasyEditNumericUpDown.Value = value.sizeWidth;
                sizeHeightEasyEditNumericUpDown.Value = value.sizeHeight;
                offsetXEasyEditNumericUpDown.Value = value.offsetX;
                offsetYEasyEditNumericUpDown.Value = value.offsetY;
                if (null != keyAssignControls)
                {
                    int n = 0;
                    if (null != value.keys)
                    {
                        n = value.keys.Length;
                    }
                    for (int i = 0; i < keyAssignControls.Length; ++i)
                    {
                        if (i < n)
                        {
                            keyAssignControls[i].Value = value.keys[i];
                        }
                        else
                        {
                            // Slots past the stored keys are cleared to 0 so that old assignments
                            // do not remain.
                            keyAssignControls[i].Value = 0;
                        }
                    }
                }
                this.validationCheckBox.Checked = value.isValid;
            }
        }

        /// <summary>
        /// Shared by every numeric box and key control.
        /// </summary>
        private void toolItemSettingForm_ValueChanged(object sender, EventArgs e)
        {
            validationCheckBox.Checked = true;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Commits the controls before the dialog result closes a modal form; Cancel skips this
            // step.
            value = ValueUI;
            DialogResult = DialogResult.OK;
        }

        private void ToolItemSettingForm_Shown(object sender, EventArgs e)
        {
            // Reloads the committed state each time the form is shown, so edits from a cancelled
            // session are discarded.
            ValueUI = value;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == saveFileDialog.ShowDialog())
            {
                // Saves what the controls show, even if OK has not been pressed.
                XmlSerializeHelper.SaveToFile(ValueUI, saveFileDialog.FileName);
            }
        }

        private void loadButton_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == openFileDialog.ShowDialog())
            {
                // A loaded file fills only the controls, and its own isValid sets the check box;
                // Value changes only if OK follows.
                ValueUI = XmlSerializeHelper.LoadFromFile<LocalValueType>(openFileDialog.FileName);
            }
        }
    }
}
