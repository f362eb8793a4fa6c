/*
 * These tests drive the tool-item and key-setting dialogs without showing them. FormHelper's Get,
 * Set and Call reach private controls by field name and invoke private event handlers. They check
 * that edits made in the controls reach the public Value only once the OK handler runs. They also
 * check that a key byte holds the key in its low seven bits and the enable flag in bit 0x80. A
 * last test covers an XML round trip through the private ValueUI property and a value pushed in
 * from code.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gardenor.Common.Helpers;
using Gardenor.Otd;
using Gardenor.ProductModelGeneratorSimplified;
using Xunit;
using static Gardenor.Tests.FormHelper;

namespace Gardenor.Tests
{
    public class ToolItemTests
    {
        /// <summary>
        /// Invokes the private OK click handler by name, so the commit logic runs as a click would;
        /// the tests read Value and DialogResult straight afterwards.
        /// </summary>
        private static void Ok(Form form)
        {
            Call(form, "okButton_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void ToolItemFormReturnsTheEditedParameter()
        {
            using (var form = new ToolItemSettingForm())
            {
                // Sixteen key slots are expected both in the private array and as children of the
                // layout panel, which keeps the indices 0, 1 and 2 used below in range.
                var keys = Get<KeyAssignControl[]>(form, "keyAssignControls");
                Assert.Equal(16, keys.Length);
                Assert.Equal(16, Get<FlowLayoutPanel>(form, "mainFlowLayoutPanel").Controls.OfType<KeyAssignControl>().Count());

                var valid = Get<CheckBox>(form, "validationCheckBox");
                // The box starts unchecked and setting position X alone ticks it; that tick is
                // what makes IsEnable 1 after OK.
                Assert.False(valid.Checked);
                Set(form, "positionXEasyEditNumericUpDown", 25);
                Assert.True(valid.Checked);
                Set(form, "positionYEasyEditNumericUpDown", 5);
                Set(form, "sizeWidthEasyEditNumericUpDown", 40);
                Set(form, "sizeHeightEasyEditNumericUpDown", 30);
                Set(form, "offsetXEasyEditNumericUpDown", 45);
                Set(form, "offsetYEasyEditNumericUpDown", -1);
                // 0x81 and 0x85 have bit 0x80 set, so both slots count as enabled; slot 1 stays 0
                // and is empty.
                keys[0].Value = 0x81;
                keys[2].Value = 0x85;

                // Nothing is taken until OK; Cancel just closes.
                Assert.Equal(0, form.Value.IsEnable);
                Ok(form);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                VirtualKeyParameter v = form.Value;
                Assert.Equal(1, v.IsEnable);
                Assert.Equal(new System.Drawing.PointF(25, 5), v.Position);
                Assert.Equal(new System.Drawing.SizeF(40, 30), v.Size);
                Assert.Equal(45f, v.OffsetX);
                Assert.Equal(-1f, v.OffsetY);
                // Keys up to the last enabled one; the empty slot between stays.
                Assert.Equal(3, v.KeyCount);
                Assert.Equal(new byte[] { 0x81, 0, 0x85, 0 }, v.Keys.Take(4));

                // A control showing a valid value is yellow.
                using (var control = new ToolItemAssignControl())
                {
                    var button = Get<Button>(control, "mainButton");
                    Assert.Equal(System.Drawing.SystemColors.Control, button.BackColor);
                    // Before assignment the button has the default control color; giving it an
                    // enabled value turns it yellow.
                    control.Value = v;
                    Assert.Equal(System.Drawing.Color.Yellow, button.BackColor);
                    // A fresh control's form keeps every key it is given.
                    Assert.Equal(v.Keys.Take(v.KeyCount), control.Value.Keys.Take(control.Value.KeyCount));
                }
            }
        }

        [Fact]
        public void KeyFormPacksTheKeyAndItsEnableBit()
        {
            using (var form = new KeySettingForm())
            {
                var combo = Get<ComboBox>(form, "keyValueComboBox");
                var enable = Get<CheckBox>(form, "enableCheckBox");
                // One entry for each seven-bit key value, 0 through 127; the high bit is kept for
                // the enable flag.
                Assert.Equal(128, combo.Items.Count);
                // Enable cannot be ticked before a key is chosen.
                enable.Checked = true;
                Assert.False(enable.Checked);
                // Choosing key 5 ticks enable by itself, so OK yields 5 | 0x80 = 0x85.
                combo.SelectedItem = (byte)5;
                Assert.True(enable.Checked);
                Ok(form);
                Assert.Equal(0x85, form.Value);
                Assert.True(form.IsValid);

                // Unticking clears only the high bit: 0x85 becomes 0x05 and IsValid follows the
                // flag.
                enable.Checked = false;
                Ok(form);
                Assert.Equal(0x05, form.Value);
                Assert.False(form.IsValid);

                // A value set from code keeps the key and takes its high bit as the flag.
                form.Value = 0x7F | 0x80;
                Assert.Equal(0xFF, form.Value);
                // 0x7F has every key bit set but the high bit clear, so IsValid is false.
                form.Value = 0x7F;
                Assert.False(form.IsValid);
            }

            using (var control = new KeyAssignControl())
            {
                var button = Get<Button>(control, "mainButton");
                // The color follows bit 0x80 as IsKeyValueValid does, so 0x80, key 0 enabled,
                // counts as valid and 0x7F does not.
                control.Value = 0x85;
                Assert.Equal(System.Drawing.Color.Yellow, button.BackColor);
                control.Value = 0x05;
                Assert.Equal(System.Drawing.SystemColors.Control, button.BackColor);
                Assert.True(KeyAssignControl.IsKeyValueValid(0x80));
                Assert.False(KeyAssignControl.IsKeyValueValid(0x7F));
            }
        }

        [Fact]
        public void ToolItemFormSavesLoadsAndShowsAValueSetFromCode()
        {
            // The finally block deletes the temporary file even when an assertion fails.
            string path = Path.GetTempFileName();
            try
            {
                using (var form = new ToolItemSettingForm())
                {
                    var keys = Get<KeyAssignControl[]>(form, "keyAssignControls");
                    Set(form, "sizeWidthEasyEditNumericUpDown", 12);
                    keys[1].Value = 0x83;
                    // What Save writes: the controls as they stand.
                    XmlSerializeHelper.SaveToFile(Get<object>(form, "ValueUI"), path);

                    // The controls are changed to 99 and 0 so the asserts below prove the values
                    // came back from the file and not from what was left in place.
                    Set(form, "sizeWidthEasyEditNumericUpDown", 99);
                    keys[1].Value = 0;
                    var loaded = XmlSerializeHelper.LoadFromFile<ToolItemSettingForm.LocalValueType>(path);
                    // Setting the private ValueUI through reflection pushes the loaded snapshot
                    // into the controls and ticks the validation box again.
                    typeof(ToolItemSettingForm).GetProperty("ValueUI", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, loaded);
                    Assert.Equal(12m, Get<NumericUpDown>(form, "sizeWidthEasyEditNumericUpDown").Value);
                    Assert.Equal(0x83, keys[1].Value);
                    Assert.True(Get<CheckBox>(form, "validationCheckBox").Checked);
                    Ok(form);
                    Assert.Equal(12f, form.Value.Size.Width);
                    // Slot 1 holds the last enabled key, so the committed count is 1 + 1 = 2.
                    Assert.Equal(2, form.Value.KeyCount);

                    // A value set from code shows when the form opens next.
                    var v = VirtualKeyParameter.Default;
                    v.Position.X = 7;
                    v.KeyCount = 16;
                    v.Keys[0] = 0x82;
                    v.Keys[1] = 0x84;
                    v.Keys[5] = 0x86;
                    form.Value = v;
                    // Calling the Shown handler takes the place of opening the dialog again; it is
                    // what copies form.Value into the controls.
                    Call(form, "ToolItemSettingForm_Shown", form, EventArgs.Empty);
                    Assert.Equal(7m, Get<NumericUpDown>(form, "positionXEasyEditNumericUpDown").Value);
                    // Unlike the ValueUI load above, this value leaves the validation box
                    // unchecked.
                    Assert.False(Get<CheckBox>(form, "validationCheckBox").Checked);
                    // Every incoming key shows, past the two slots that OK committed.
                    Assert.Equal(new byte[] { 0x82, 0x84, 0, 0, 0, 0x86 }, keys.Take(6).Select(k => k.Value));
                    // The incoming count of 16 is kept as given, since no OK has run since the
                    // assignment.
                    Assert.Equal(16, form.Value.KeyCount);

                    // With KeyCount 1 only slot 0 survives, and 0x84 in slot 1 reads back as 0, so
                    // keys past the count are cleared when the value is assigned.
                    v.KeyCount = 1;
                    form.Value = v;
                    Assert.Equal(new byte[] { 0x82, 0 }, form.Value.Keys.Take(2));
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
