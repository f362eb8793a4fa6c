/*
 * Builds a `PreviewControl` straight from a D2 setup entered in the main window. The tests check
 * how it scales the screen and places each key, hover text, and the refusal of an empty open area.
 * In its setting mode they check the keyboard invoker being edited, cleared, saved, loaded,
 * cancelled and accepted. A last test covers how `InvokedKeys` turns key names into a key event
 * and back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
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
    public class PreviewTests
    {
        /// <summary>
        /// D2 with a 1000 x 600 open area, a 900 x 500 active area and eight bottom keys 40 x 30
        /// with 10 between them, 10 above the bottom edge.
        /// </summary>
        private static PreviewControl Open(MainForm form, bool isSetting)
        {
            var mp = Choose(form, "D2");
            Areas(mp, 1000, 600, 900, 500, 50);
            var toolbar = Toolbar(mp);
            GroupBox(toolbar, "Bottom").Checked = true;
            KeyGroup(Groups(toolbar)[0], 8, 40, 30, 10, 10);
            var ppc = Get<ProductParametersControl>(form, "productParametersControl");
            // The preview is built from the parameter control's current values rather than through
            // the window's button. `isSetting` selects the setting mode, with its own title and OK
            // button.
            return new PreviewControl(ppc.ScreenParam, ppc.VirtualKeyParameterCollection, ppc.KeyboardInvoker, isSetting);
        }

        private static VirtualKeyButton[] Keys(PreviewControl preview)
        {
            // The key buttons come back in `Controls` order, which the test below shows to be key
            // order 0 to 7.
            return preview.Controls.OfType<VirtualKeyButton>().ToArray();
        }

        [Fact]
        public void PreviewScalesTheScreenAndPlacesEveryKey()
        {
            using (var form = OpenMainForm())
            using (var preview = Open(form, false))
            {
                Assert.Equal("Preview", preview.Text);
                // 540 client pixels for 600 mm: 0.9 pixel a millimetre.
                Assert.Equal(new Size(900, 540), preview.ClientSize);
                var panel = Get<Panel>(preview, "activeAreaPanel");
                // The 50 mm inset on each side becomes 45 pixels. The active area's 900 × 500 mm
                // becomes 810 × 450.
                Assert.Equal(new Rectangle(45, 45, 810, 450), panel.Bounds);
                // A 900 × 500 area has a diagonal near 1030 mm, about 40.5 inches, shown as 41.
                Assert.Equal("41 inches" + Environment.NewLine + "900 x 500 mm", preview.ActiveAreaLabelText);
                // Outside setting mode the OK button stays hidden.
                Assert.False(Get<Button>(preview, "OKButton").Visible);

                var keys = Keys(preview);
                Assert.Equal(Enumerable.Range(0, 8).Select(i => i.ToString()), keys.Select(k => k.Text));
                // The row starts at (1000 - 390) / 2 = 305 mm, 560 mm down, a key every 50 mm.
                Assert.Equal(new Point(275, 504), keys[0].Location);
                Assert.Equal(new Point(590, 504), keys[7].Location);
                // Key 7 starts 7 × 50 = 350 mm on, at 655 mm, which becomes 590. A 40 × 30 key
                // scales to 36 × 27.
                Assert.Equal(new Size(36, 27), keys[0].Size);

                // Hovering a key with keys assigned shows them; leaving it puts the size back.
                keys[2].keyEvent = InvokedKeys.GetKeyEvent(new[] { "ALT", "F4" });
                // The protected mouse handlers are invoked directly, so the test needs no real
                // pointer.
                Call(keys[2], "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0));
                Assert.Equal("ALT F4", preview.ActiveAreaLabelText);
                Call(keys[2], "OnMouseLeave", EventArgs.Empty);
                Assert.StartsWith("41 inches", preview.ActiveAreaLabelText);
            }
        }

        [Fact]
        public void PreviewRefusesAnEmptyOpenArea()
        {
            using (var form = OpenMainForm())
            {
                var mp = Choose(form, "D2");
                Areas(mp, 0, 600, 0, 0, 0);
                var ppc = Get<ProductParametersControl>(form, "productParametersControl");
                var e = Assert.ThrowsAny<Exception>(() => new PreviewControl(ppc.ScreenParam, ppc.VirtualKeyParameterCollection, ppc.KeyboardInvoker, false));
                // The open-area width here is 0, so construction fails with this message.
                Assert.Equal("The open area width and height must be greater than zero.", e.Message);
            }
        }

        [Fact]
        public void KeyboardInvokerIsSetClearedSavedAndLoaded()
        {
            using (var form = OpenMainForm())
            using (var preview = Open(form, true))
            {
                Assert.Equal("Keyboard invoker setting", preview.Text);
                var original = preview.KeyboardInvoker;
                var keys = Keys(preview);

                // What a key's click does, less the modal dialog: the group's rows, typed, then OK.
                var dialog = new VirtualKeySetting(keys.ToList(), preview.KeyboardInvokerInternal);
                var rows = Get<FlowLayoutPanel>(dialog, "eventSettingFlowLayoutPanel").Controls.OfType<KeyEventSetting>().ToArray();
                // The dialog has one row for each of the eight keys.
                Assert.Equal(8, rows.Length);
                Get<TextBox>(rows[3], "keyEventTextBox").Text = "ctrl shift a";
                // The typed names are upper-cased on the way in and come back as "CTRL", "SHIFT",
                // "A".
                Call(dialog, "OKButton_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                preview.KeyboardInvokerInternal = dialog.KeyboardInvoker;
                preview.ResetButtonKeyEvent(preview.KeyboardInvokerInternal);
                // A key that has an event turns yellow. Ctrl with Shift gives modifier 3.
                Assert.Equal(Color.Yellow, keys[3].BackColor);
                Assert.Equal(3, preview.KeyboardInvokerInternal.data[3].modifier);
                // The caller's setting is a separate copy, untouched until OK.
                Assert.Equal(0, original.data[3].modifier);

                string path = Path.GetTempFileName();
                try
                {
                    XmlSerializeHelper.SaveToFile(preview.KeyboardInvokerInternal, path);
                    Call(preview, "ClearButton_Click", null, EventArgs.Empty);
                    // Clearing puts the default control colour back and zeroes the key's modifier.
                    Assert.Equal(SystemColors.Control, keys[3].BackColor);
                    Assert.Equal(0, preview.KeyboardInvokerInternal.data[3].modifier);

                    // Load: the file's events go onto the keys and are read back from them.
                    preview.ResetButtonKeyEvent(XmlSerializeHelper.LoadFromFile<KeyboardInvokerSetting>(path));
                    var read = KeyboardInvokerSetting.Default;
                    // `GetVirtualKeyButton` fills the passed setting from the key buttons, which
                    // checks that loading reached the buttons themselves.
                    Call(preview, "GetVirtualKeyButton", read);
                    Assert.Equal(new[] { "CTRL", "SHIFT", "A" }, InvokedKeys.GetKeyString(read.data[3]));
                    Assert.Equal(Color.Yellow, keys[3].BackColor);

                    // A product model is not a keyboard invoker setting.
                    XmlSerializeHelper.SaveToFile(global::Otd.Manufacture.Types.ProductModel.Default, path);
                    // XML whose root is a product model does not load as a keyboard invoker
                    // setting; the XML serializer throws `InvalidOperationException`.
                    Assert.ThrowsAny<InvalidOperationException>(() => XmlSerializeHelper.LoadFromFile<KeyboardInvokerSetting>(path));
                }
                finally
                {
                    File.Delete(path);
                }

                Call(preview, "cancelButton_Click", null, EventArgs.Empty);
                // Cancel leaves the caller's original instance in place.
                Assert.Same(original, preview.KeyboardInvoker);
                Call(preview, "OKButton_Click", null, EventArgs.Empty);
                // OK hands over the edited instance itself.
                Assert.Same(preview.KeyboardInvokerInternal, preview.KeyboardInvoker);

                // OK in the setting window ticks the main window's box.
                Call(form, "SetKeyboardInvokerSetting", true);
                Assert.True(Get<CheckBox>(form, "withKeyboardInvokerCheckBox").Checked);
            }
        }

        [Fact]
        public void KeyNamesTurnIntoAKeyEventAndBack()
        {
            KeyEvent e = InvokedKeys.GetKeyEvent(new[] { "CTRL", "ALT", "", "BOGUS", "F13", "0", "NUMPAD0" });
            // CTRL and ALT each set one modifier bit. The empty and unknown names add nothing.
            Assert.Equal(1 | 4, e.modifier);
            // Other names fill the six key slots in order; unused slots stay 0.
            Assert.Equal(new byte[] { 104, 39, 98, 0, 0, 0 }, e.keys);
            Assert.Equal(new[] { "CTRL", "ALT", "F13", "0", "NUMPAD0" }, InvokedKeys.GetKeyString(e));

            // Six keys at most; the rest is dropped.
            e = InvokedKeys.GetKeyEvent("A B C D E F G".Split(' '));
            // Only the first six keys are kept, so G is lost.
            Assert.Equal(new byte[] { 4, 5, 6, 7, 8, 9 }, e.keys);

            // Bit 8 is both WIN and LWIN.
            Assert.Equal(new[] { "WIN", "LWIN" }, InvokedKeys.GetKeyString(InvokedKeys.GetKeyEvent(new[] { "LWIN" })));
        }
    }
}
