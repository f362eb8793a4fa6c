/*
 * Drives the real main window through `FormHelper`, as a user would. Each test chooses a product
 * type, types sizes, ticks boxes and sets key groups, then reads back the model the window builds
 * from them. It covers auto naming, the generated product model and its XML round trip, file-name
 * validation, key-group clashes, key numbering and layout, the reflector offset, the bottom margin
 * and camera rotation. Each test opens its own window in a `using` block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gardenor.Common.Helpers;
using Gardenor.Otd;
using Gardenor.ProductModelGeneratorSimplified;
using Otd.Manufacture.Types;
using Xunit;
using static Gardenor.Tests.FormHelper;

namespace Gardenor.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void WindowListsTheProductTypesAndShowsTheChosenPanel()
        {
            using (var form = OpenMainForm())
            {
                var ppc = Get<ProductParametersControl>(form, "productParametersControl");
                var combo = Get<ComboBox>(ppc, "productTypeComboBox");
                // The list holds exactly these two types, in this order.
                Assert.Equal(new[] { "D2", "Q4" }, combo.Items.Cast<string>());

                var q4 = Choose(form, "Q4");
                Assert.True(q4.Visible);
                var d2 = Choose(form, "D2");
                Assert.True(d2.Visible);
                // Choosing a type shows its panel and hides the other type's panel.
                Assert.False(q4.Visible);
                var corners = Get<FlowLayoutPanel>(d2, "ccbDockFlowLayoutPanel").Controls.OfType<RadioButton>().ToArray();
                // The labels are the radio buttons' `Text`; `Corner` picks by the `Name` instead
                // ("TopLeft", "TopRight").
                Assert.Equal(new[] { "Top left", "Top right" }, corners.Select(r => r.Text));
                Assert.True(corners[0].Checked);
                // D2's reflector offset starts at 8.5; Q4's starts at 10, as the reflector test
                // shows.
                Assert.Equal(8.5m, Get<NumericUpDown>(d2, "reflectorOffsetEasyEditNumericUpDown").Value);

                // A copy of a product type keeps its model type name and camera corners.
                var param = Get<ProductParameterModel>(d2, "productParam");
                param.ToolBars = Enumerable.Range(0, 16).Select(i => new ToolbarModel()).ToArray();
                var copy = (ProductParameterModel)param.Clone();
                Assert.Equal("GT", copy.ModelTypeName);
                Assert.Equal(new[] { FcbPosition.TopLeft, FcbPosition.TopRight }, copy.FcbPosition);
            }
        }

        [Fact]
        public void AutoModelNamesTheTypeBySizeAndSelectsTheTrailingStars()
        {
            using (var form = OpenMainForm())
            {
                var text = Get<TextBox>(form, "ModelTextBox");
                text.Text = "kept";
                // With no product type chosen yet, auto naming leaves the typed text as it was.
                Call(form, "AutoModelButton_Click", null, EventArgs.Empty);
                Assert.Equal("kept", text.Text);

                var mp = Choose(form, "Q4");
                // 1000 x 600 mm is a 46-inch diagonal.
                Areas(mp, 1100, 700, 1000, 600, 50);
                // The size in the name comes from the active area, the third and fourth `Areas`
                // arguments. Its diagonal is √(1000² + 600²) ≈ 1166 mm, or about 45.9 inches,
                // written as 46.
                Call(form, "AutoModelButton_Click", null, EventArgs.Empty);
                Assert.Equal("GT46D00U-Q4-**", text.Text);
                // "GT46D00U-Q4-" is 12 characters, so the selection covers just the two trailing
                // stars, ready to be typed over.
                Assert.Equal(12, text.SelectionStart);
                Assert.Equal(2, text.SelectionLength);
            }
        }

        [Fact]
        public void GenerateWritesTheProductModelAsXml()
        {
            using (var form = OpenMainForm())
            {
                // Before a type is chosen, reading `productModel` throws. `Get` rethrows the
                // getter's own exception, so the type's name can be compared here.
                Assert.Equal("ProductModelGeneratorException", Assert.ThrowsAny<Exception>(() => Get<ProductModel>(form, "productModel")).GetType().Name);

                var mp = Choose(form, "D2");
                Areas(mp, 1000, 600, 900, 500, 50);
                // The spaces around the name are trimmed; the loaded model holds it without them.
                Get<TextBox>(form, "ModelTextBox").Text = " GT41D00U-D2-A ";
                var fcb = Get<FcbStatusControl>(form, "ModelFcbStatusControl");
                Set(fcb, "DefaultExposureEasyEditNumericUpDown", 33);
                Get<CheckBox>(fcb, "AutoExposureCheckBox").Checked = true;
                var toolbar = Toolbar(mp);
                GroupBox(toolbar, "Bottom").Checked = true;
                KeyGroup(Groups(toolbar)[0], 20, 40, 30, 5, 10);

                // Saving and loading through XML makes each check below cover what survives
                // serialization, not just the in-memory object.
                ProductModel model = SaveAndLoad(Get<ProductModel>(form, "productModel"));

                Assert.Equal("GT41D00U-D2-A", model.Model);
                Assert.Equal(2, model.DeviceCount);
                Assert.Equal(1000f, model.ScreenParameter.ValidArea.MaxX);
                // The active area starts (1000 − 900) / 2 = 50 in from the left. Its bottom edge
                // is the 50 top margin plus the 500 height, giving 550.
                Assert.Equal(50f, model.ScreenParameter.ActiveArea.MinX);
                Assert.Equal(550f, model.ScreenParameter.ActiveArea.MaxY);
                // The two cameras sit 10 in from the top-left and top-right corners of the
                // 1000-wide open area.
                Assert.Equal(new System.Drawing.PointF(10, 10), model.ScreenParameter.CameraAttribute[0].Position);
                Assert.Equal(new System.Drawing.PointF(990, 10), model.ScreenParameter.CameraAttribute[1].Position);
                Assert.Equal(30, model.CcbStatus.LedPwm.Pulse);
                Assert.Equal(20000u, model.CcbStatus.LedPwm.Frequence);
                Assert.Equal(33, model.FcbStatus.DefaultExposure);
                Assert.True(model.FcbStatus.IsAutoExposure);
                // The 20 bottom keys come out as two key groups, one of 16 and one of 4, as the
                // key-value test below details.
                Assert.Equal(2, model.VirtualKeyParameterCollection.ItemCount);
                // No keyboard invoker setting is written while its box is unticked.
                Assert.Null(model.KeyboardInvokerSetting);

                Get<CheckBox>(form, "withKeyboardInvokerCheckBox").Checked = true;
                model = SaveAndLoad(Get<ProductModel>(form, "productModel"));
                Assert.Equal(128, model.KeyboardInvokerSetting.data.Length);

                // The top-right corner swaps the cameras.
                Corner(mp, "TopRight");
                // Read straight from the window, without the XML round trip.
                model = Get<ProductModel>(form, "productModel");
                Assert.Equal(new System.Drawing.PointF(990, 10), model.ScreenParameter.CameraAttribute[0].Position);
                Assert.Equal(0.375f, model.ScreenParameter.CameraAttribute[0].RadianOffsetExpressedInRound);

                // Past LedPwmSize (70 inches) the pulse is 0.
                Areas(mp, 2000, 1200, 1600, 1000, 50);
                // The 1600 × 1000 active area has a diagonal near 1887 mm, about 74.3 inches.
                Assert.Equal(0, Get<ProductModel>(form, "productModel").CcbStatus.LedPwm.Pulse);
            }
        }

        private static ProductModel SaveAndLoad(ProductModel model)
        {
            // `GetTempFileName` creates an empty file. The `finally` deletes it even when loading
            // throws.
            string path = Path.GetTempFileName();
            try
            {
                XmlSerializeHelper.SaveToFile(model, path);
                return XmlSerializeHelper.LoadFromFile<ProductModel>(path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ModelNameMustBeAShortFileName()
        {
            // `IsValidFileName` is static, so `Call` gets the type and invokes with a null target.
            // A null name still arrives as one null argument.
            Func<string, bool> valid = name => (bool)Call(typeof(MainForm), "IsValidFileName", name);
            Assert.True(valid("GT46D00U-Q4-AB"));
            Assert.False(valid(""));
            Assert.False(valid(null));
            // 14 characters pass and 15 fail, as does a name with "/".
            Assert.False(valid("GT46D00U-Q4-ABC"));
            Assert.False(valid("GT46/Q4"));
        }

        [Fact]
        public void KeyGroupsClashAndFollowTheOpenAreaWidth()
        {
            using (var form = OpenMainForm())
            {
                var mp = Choose(form, "Q4");
                var toolbar = Toolbar(mp);
                var lr = GroupBox(toolbar, "LeftRight");
                lr.Checked = true;
                // Ticking LeftRight disables the separate Left and Right boxes but leaves Bottom
                // usable.
                Assert.False(GroupBox(toolbar, "Left").Enabled);
                Assert.False(GroupBox(toolbar, "Right").Enabled);
                Assert.True(GroupBox(toolbar, "Bottom").Enabled);
                lr.Checked = false;
                // Unticking LeftRight removes its key-group control again.
                Assert.Empty(Groups(toolbar));
                GroupBox(toolbar, "Left").Checked = true;
                // The clash works both ways: ticking Left disables LeftRight.
                Assert.False(lr.Enabled);
                GroupBox(toolbar, "Right").Checked = true;
                GroupBox(toolbar, "Bottom").Checked = true;
                // Group controls are listed left, right, bottom, whatever order the boxes were
                // ticked in.
                Assert.Equal(new[] { typeof(LeftVirtualKeyControl), typeof(RightVirtualKeyControl), typeof(BottomVirtualKeyControl) },
                    Groups(toolbar).Select(g => g.GetType()));

                var bottom = Groups(toolbar)[2];
                KeyGroup(bottom, 3, 40, 30, 5, 10);
                Set(mp, "OAWidthEasyEditNumericUpDown", 300);
                // 3 keys of 40 with a pitch of 45 are 130 wide: (300 - 130) / 2.
                Assert.Equal(85m, Get<NumericUpDown>(bottom, "OAOffsetXEasyEditNumericUpDown").Value);
                Set(bottom, "VKCountEasyEditNumericUpDown", 5);
                // With 5 keys the row is 5 × 40 + 4 × 5 = 220 wide, so the offset becomes (300 −
                // 220) / 2 = 40.
                Assert.Equal(40m, Get<NumericUpDown>(bottom, "OAOffsetXEasyEditNumericUpDown").Value);
            }
        }

        [Fact]
        public void KeyValuesFollowOneAnotherUnlessTheBeginValueIsShared()
        {
            using (var form = OpenMainForm())
            {
                var mp = Choose(form, "Q4");
                Areas(mp, 1000, 600, 900, 500, 50);
                var toolbar = Toolbar(mp);
                GroupBox(toolbar, "Left").Checked = true;
                GroupBox(toolbar, "Bottom").Checked = true;
                KeyGroup(Groups(toolbar)[0], 4, 30, 30, 5, 20);
                KeyGroup(Groups(toolbar)[1], 20, 40, 30, 5, 10);

                var same = Get<CheckBox>(toolbar, "isKeyBeginValueSameCheckBox");
                same.Checked = true;
                // Unticked slots in the toolbar come back as null and are skipped. With the begin
                // value shared, every group starts at 0.
                Assert.Equal(new byte[] { 0, 0 }, toolbar.GetValue().Where(t => t != null).Select(t => t.firestKeyValue));

                same.Checked = false;
                // Unshared, the bottom group continues after the left group's four keys.
                Assert.Equal(new byte[] { 0, 4 }, toolbar.GetValue().Where(t => t != null).Select(t => t.firestKeyValue));

                VirtualKeyParameterCollection vk = mp.VirtualKeyParameterCollection;
                // The left group is one item and the 20 bottom keys are two, making 3.
                Assert.Equal(3, vk.ItemCount);
                Assert.Equal(4, vk.Items[0].KeyCount);
                // Key codes carry the 0x80 bit over their number. Slots past the group's count
                // hold 0.
                Assert.Equal(new byte[] { 0x80, 0x81, 0x82, 0x83, 0 }, vk.Items[0].Keys.Take(5));
                // 20 bottom keys make a group of 16 and one of 4, numbered on from 4.
                Assert.Equal(16, vk.Items[1].KeyCount);
                Assert.Equal(4 | 0x80, vk.Items[1].Keys[0]);
                Assert.Equal(4, vk.Items[2].KeyCount);
                // The second bottom item continues at 4 + 16 = 20.
                Assert.Equal(20 | 0x80, vk.Items[2].Keys[0]);
                // The row is centred: (1000 - (45 * 19 + 40)) / 2, the second group 16 pitches on.
                Assert.Equal(52.5f, vk.Items[1].Position.X);
                // 45 × 19 + 40 = 895, and (1000 − 895) / 2 = 52.5. The second item starts 16 × 45
                // = 720 further on, at 772.5.
                Assert.Equal(772.5f, vk.Items[2].Position.X);
                // The row's Y is the 600 open-area height less the 10 offset and the 30 key
                // height.
                Assert.Equal(560f, vk.Items[1].Position.Y);
            }
        }

        [Fact]
        public void ATypedKeyCountIsCommittedOnLeavingTheField()
        {
            using (var form = OpenMainForm())
            {
                var mp = Choose(form, "Q4");
                Areas(mp, 1000, 700, 940, 600, 20);
                var toolbar = Toolbar(mp);
                GroupBox(toolbar, "LeftRight").Checked = true;
                var group = Groups(toolbar)[0];
                // The count starts at 0, so typing "5" is a real change.
                KeyGroup(group, 0, 40, 40, 10, 60);
                var count = Get<NumericUpDown>(group, "VKCountEasyEditNumericUpDown");
                // Typing into the spin box's inner `TextBox`, then moving focus to another field,
                // makes the `NumericUpDown` commit or reject the text on leaving. `DoEvents` lets
                // the focus messages run.
                Action<string> type = text =>
                {
                    count.Focus();
                    count.Controls.OfType<TextBox>().Single().Text = text;
                    Get<NumericUpDown>(group, "VKSpaceEasyEditNumericUpDown").Focus();
                    Application.DoEvents();
                };

                type("5");
                Assert.Equal(5m, count.Value);
                VirtualKeyParameterCollection vk = mp.VirtualKeyParameterCollection;
                // One LeftRight control yields two items, one per side, each with the committed
                // count.
                Assert.Equal(new[] { 5, 5 }, vk.Items.Take(vk.ItemCount).Select(i => (int)i.KeyCount));
                type("ab");
                Assert.Equal(5m, count.Value);
                // Text that is not a number is rejected; the field shows its last value again.
                Assert.Equal("5", count.Text);
            }
        }

        [Fact]
        public void ReflectorOffsetIsEditableOnlyWhileTicked()
        {
            using (var form = OpenMainForm())
            {
                var mp = Choose(form, "Q4");
                var box = Get<CheckBox>(mp, "reflectorOffsetCheckBox");
                var offset = Get<NumericUpDown>(mp, "reflectorOffsetEasyEditNumericUpDown");
                // The offset is disabled until its box is ticked.
                Assert.False(offset.Enabled);
                box.Checked = true;
                Assert.True(offset.Enabled);
                offset.Value = 20;
                Assert.Equal(20f, Get<ProductParameterModel>(mp, "productParam").ReflectorOffset);
                box.Checked = false;
                Assert.False(offset.Enabled);
                // Unticking puts Q4's offset back to 10, in both the field and the model.
                Assert.Equal(10m, offset.Value);
                Assert.Equal(10f, Get<ProductParameterModel>(mp, "productParam").ReflectorOffset);
            }
        }

        [Fact]
        public void TwoCamerasKeepABottomMarginAgainstTheirSpan()
        {
            using (var form = OpenMainForm())
            {
                var mp = Choose(form, "D2");
                Areas(mp, 1000, 700, 900, 500, 50);
                // With the 700 open-area height the valid area reaches the full height.
                Assert.Equal(700f, mp.ScreenParam.ValidArea.MaxY);
                // 5 mm under the active area is less than 1.4% of the 980 mm span.
                Set(mp, "OAHeightEasyEditNumericUpDown", 555);
                // The active bottom is 50 + 500 = 550, and the cameras span 990 − 10 = 980. 980 ×
                // 0.014 ≈ 13.72 exceeds the 5 mm left, so the valid area ends at about 563.72
                // instead of 555.
                Assert.Equal(550f + 980f * 0.014f, mp.ScreenParam.ValidArea.MaxY, 3);
            }
        }

        [Fact]
        public void FourCamerasRotateWithTheCcbCorner()
        {
            using (var form = OpenMainForm())
            {
                var mp = Choose(form, "Q4");
                Areas(mp, 1000, 600, 900, 500, 50);
                // Q4's cameras run TopRight, BottomRight, BottomLeft, TopLeft; a top-left CCB
                // turns them back one corner, the last from TopLeft round to BottomLeft.
                Func<float[]> rounds = () => mp.ScreenParam.CameraAttribute.Select(c => c.RadianOffsetExpressedInRound).ToArray();
                // The four cameras sit an eighth of a turn apart, at 0.125, 0.375, 0.625 and 0.875
                // of a round.
                Assert.Equal(new[] { 0.125f, 0.375f, 0.625f, 0.875f }, rounds());
                // The last camera is at the bottom-left, 12 in from each edge of the 1000 × 600
                // open area: x 12, y 600 − 12 = 588.
                Assert.Equal(new System.Drawing.PointF(12, 588), mp.ScreenParam.CameraAttribute[3].Position);

                Corner(mp, "BottomRight");
                // Moving the CCB to the bottom-right shifts every camera's round by two corners.
                Assert.Equal(new[] { 0.625f, 0.875f, 0.125f, 0.375f }, rounds());
                var c0 = mp.ScreenParam.CameraAttribute[0];
                Assert.Equal(new System.Drawing.PointF(988, 588), c0.Position);
                // From the bottom-right camera: towards the left edge above the reflector, then down to the
                // bottom edge left of it, wrapped into 0 to 2 pi.
                Assert.Equal((float)Math.Atan2(600 - 10 - 588, -988), c0.LowRadian, 5);
                Assert.Equal((float)(Math.Atan2(-588, 1000 - 10 - 988) + 2 * Math.PI), c0.HighRadian, 5);
            }
        }
    }
}
