/*
 * Scales a screen's valid area into this form and places the active area panel and the virtual key
 * groups inside it. When isSetting is false the form is a plain preview; when true it edits a
 * keyboard invoker setting. Edits go to KeyboardInvokerInternal, a copy made at construction,
 * which the virtual key groups read and write and Load, Save and Clear act on. Only OK copies it
 * to KeyboardInvoker for the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Gardenor.Otd;

namespace Gardenor.ProductModelGeneratorSimplified {
	using Gardenor.Client.Assembler;

	public partial class PreviewControl : System.Windows.Forms.Form {
		private readonly VirtualKeyGroupComponent[] virtualKeyGroups;

		public Gardenor.Otd.KeyboardInvokerSetting KeyboardInvoker { get; set; }

		public Gardenor.Otd.KeyboardInvokerSetting KeyboardInvokerInternal { get; set; }

		private ScreenParameter screenParam;

		/// <summary>
		/// object converter
		/// </summary>
		private Ratio ratio;

		private string activeAreaDefaultText;

		private bool isSetting;

		/// <summary>
		/// Collects every VirtualKeyGroupComponent from the designer's container, in the order the
		/// container lists them. DrawToolbar hands the i-th parameter item to the i-th entry.
		/// </summary>
		private PreviewControl() {
			this.InitializeComponent();

			var items = new List<VirtualKeyGroupComponent>();
			foreach (var o in this.components.Components)
				if (o is VirtualKeyGroupComponent) items.Add(o as VirtualKeyGroupComponent);

			this.virtualKeyGroups = items.ToArray();
		}

		/// <summary>
		/// Copies modifier and key bytes into the destination's existing entries rather than
		/// assigning the source's arrays. The loop is bounded by the destination, so the source
		/// needs at least as many entries.
		/// </summary>
		private void CloneKeyboardInvoker(Gardenor.Otd.KeyboardInvokerSetting destination,
		                                  Gardenor.Otd.KeyboardInvokerSetting source) {
			for (var index = 0; index < destination.data.Length; index++)
				this.SetKeyEvent(ref destination.data[index], source.data[index]);
		}

		/// <summary>
		/// initialize PreviewControl
		/// </summary>
		/// <param name="screenParam">画面のパラメータ、モデル設置内容</param>
		/// <param name="virtualKeyParameterCollection"></param>
		/// <param name="keyboardInvoker"></param>
		/// <param name="isSetting"></param>
		public PreviewControl(ScreenParameter screenParam, VirtualKeyParameterCollection virtualKeyParameterCollection,
		                      KeyboardInvokerSetting keyboardInvoker, bool isSetting) : this() {
			this.SuspendLayout();

			if (!isSetting) {
				// 設定コントロールでない。
				this.VKSettingLabel.Visible = false;
				this.loadButton.Visible = false;
				this.saveButton.Visible = false;
				this.ClearButton.Visible = false;
				this.OKButton.Visible = false;
				this.cancelButton.Visible = false;

				// タイトルのウインドウを変える
				this.Text = this.PreviewStringProvider.PreviewControl;
			}
			else {
				// 設定コントロール用。
				this.VKSettingLabel.Visible = true;
				this.loadButton.Visible = true;
				this.saveButton.Visible = true;
				this.ClearButton.Visible = true;
				this.OKButton.Visible = true;
				this.cancelButton.Visible = true;

				// タイトルのウインドウを変える。
				this.Text = this.PreviewStringProvider.KeyboardInvokerSettingControl;
			}

			this.isSetting = isSetting;

			// キーボード呼び出し設定をコピー。
			this.KeyboardInvoker = keyboardInvoker;

			this.KeyboardInvokerInternal = Gardenor.Otd.KeyboardInvokerSetting.Default;

			if (keyboardInvoker.data != null) this.CloneKeyboardInvoker(this.KeyboardInvokerInternal, keyboardInvoker);

			float width = screenParam.ValidArea.MaxX - screenParam.ValidArea.MinX;
			float height = screenParam.ValidArea.MaxY - screenParam.ValidArea.MinY;
			// The negated tests also reject NaN, and they keep a zero height from making the ratio
			// below infinite.
			if (!(width > 0) || !(height > 0)) throw new Exception(this.PreviewStringProvider.InvalidWidthHeight);

			// store parameters,
			this.screenParam = screenParam;

			var size = new SizeF(width, height);
			// The designer's client height is mapped onto the screen height, and drawActiveArea
			// then resizes the client area by this ratio. For example, a 300 pixel height and a
			// 400 by 200 screen give a ratio of 1.5 and a client area of 600 by 300.
			this.ratio = new Ratio(this.ClientSize.Height / height);

			// screenParam and ratio must be set before this call and the label call, because both
			// methods read those fields.
			this.drawActiveArea(size);

			this.drawActiveAreaLabel();

			// draw following VirtualKey Parameters
			this.DrawToolbar(size, virtualKeyParameterCollection);

			this.ResumeLayout();

			// ScreenParameter is a struct passed by value, so this changes only this method's copy:
			// neither the caller's parameters nor the preview's stored copy.
			screenParam.ValidArea.MaxX = 128;
			screenParam.ValidArea.MaxY = 128;
		}

		public string ActiveAreaLabelText {
			get { return this.activeAreaLabel.Text; }
			set {
				// An empty string restores the text computed from the active area; a null value
				// throws on Length.
				if (value.Length == 0) this.activeAreaLabel.Text = this.activeAreaDefaultText;
				else this.activeAreaLabel.Text = value;
			}
		}

		private void SetKeyEvent(ref Otd.KeyEvent destination, Otd.KeyEvent source) {
			destination.modifier = source.modifier;
			// The destination's keys array must be at least as long as the source's.
			for (var index = 0; index < source.keys.Length; index++) destination.keys[index] = source.keys[index];
		}

		public void ResetButtonKeyEvent(Otd.KeyboardInvokerSetting keyboardInvoker) {
			for (var index = 0; index < this.virtualKeyGroups.Length; index++)
				this.virtualKeyGroups[index].ResetVirtualKeyButton(keyboardInvoker);
		}

		private void GetVirtualKeyButton(ref Otd.KeyboardInvokerSetting keyboardInvoker) {
			for (var index = 0; index < this.virtualKeyGroups.Length; index++) {
				// Each group receives the same setting by reference and may write its buttons'
				// events into it.
				this.virtualKeyGroups[index].GetVirtualKeyButton(ref keyboardInvoker);
			}
		}

		private void drawActiveAreaLabel() {
			float width = this.screenParam.ActiveArea.MaxX - this.screenParam.ActiveArea.MinX;
			float height = this.screenParam.ActiveArea.MaxY - this.screenParam.ActiveArea.MinY;

			// Computes the diagonal in millimetres, converts it to inches, and rounds half up when
			// cast to int. For example, 200 by 150 gives a 250 mm diagonal, 9.84 + 0.5, which
			// becomes 10.
			var inchSizes =
				Math.Sqrt(width * width + height * height) / 25.4f + 0.5f;

			// The format arguments are the rounded inch diagonal, a line break, and the width and
			// height as absolute values, so a Min greater than Max still reads as positive.
			this.activeAreaDefaultText = string.Format(this.PreviewStringProvider.ActiveAreaSize, (int) inchSizes,
			                                           System.Environment.NewLine, Math.Abs(width),
			                                           Math.Abs(height));
			this.ActiveAreaLabelText = this.activeAreaDefaultText;
		}

		private void drawActiveArea(SizeF screenSize) {
			// The client area covers the whole valid area. The panel sits at the active area's Min
			// corner and spans its size, both scaled with Ratio's half-up rounding, and these
			// coordinates are used as given, without subtracting the valid area's Min.
			this.ClientSize = this.ratio.Convert(screenSize);

			this.activeAreaPanel.Location =
				this.ratio.Convert(new PointF(this.screenParam.ActiveArea.MinX, this.screenParam.ActiveArea.MinY));

			this.activeAreaPanel.Size = this.ratio.Convert(new SizeF(
				                                               this.screenParam.ActiveArea.MaxX -
				                                               this.screenParam.ActiveArea.MinX,
				                                               this.screenParam.ActiveArea.MaxY -
				                                               this.screenParam.ActiveArea.MinY));
		}


		/// <summary>
		/// draw toolbar,
		/// </summary>
		/// <param name="screenSize"></param>
		/// <param name="VK"></param>
		private void DrawToolbar(SizeF screenSize, VirtualKeyParameterCollection VK) {
			if (VK.ItemCount == 0) return;

			// The i-th item goes to the i-th group, so the item count must not exceed the number
			// of group components.
			for (var index = 0; index < VK.ItemCount; index++)
				this.virtualKeyGroups[index].SetVirtualKeyGroup(this, VK.Items[index], this.ratio,
				                                                this.KeyboardInvokerInternal, this.isSetting);
		}


		private void ClearKeyboardInvoker() {
			this.KeyboardInvokerInternal = KeyboardInvokerSetting.Default;

			for (var index = 0; index < this.virtualKeyGroups.Length; index++) {
				this.virtualKeyGroups[index].ClearKeyboardInvoker();
			}
		}

		private void loadButton_Click(object sender, EventArgs e) {
			using (var ofDialog = new OpenFileDialog()) {
				// read exclusively xml file
				ofDialog.Filter = "Xml file|*.xml";
				if (ofDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					try {
						var keyboardInvoker =
							Gardenor.Common.Helpers.XmlSerializeHelper.LoadFromFile<KeyboardInvokerSetting>(ofDialog.FileName);

						// Buttons are cleared only after the file deserializes. An exception from
						// either step lands in the catch and shows the InvalidFile message.
						this.ClearKeyboardInvoker();

						if (keyboardInvoker.data == null) {
							// keyboardInvoker is null,
							this.KeyboardInvokerInternal = KeyboardInvokerSetting.Default;

							this.ResetButtonKeyEvent(this.KeyboardInvokerInternal);
						}
						else {
							// The loaded setting is pushed into the buttons, and then a fresh
							// setting is filled back from them, so the internal copy holds what
							// the groups report rather than the file object.
							this.ResetButtonKeyEvent(keyboardInvoker);

							var keyboardInvokerInternal = KeyboardInvokerSetting.Default;
							this.GetVirtualKeyButton(ref keyboardInvokerInternal);
							this.KeyboardInvokerInternal = keyboardInvokerInternal;
						}
					}
					catch {
						MessageBox.Show(this.PreviewStringProvider.InvalidFile);
					}
			}
		}

		private void saveButton_Click(object sender, EventArgs e) {
			// show saveDialog
			using (var sfDialog = new SaveFileDialog {DefaultExt = ".xml", AddExtension = true, Filter = "Xml file|*.xml"}) {
				if (sfDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
					// export xml file
					Gardenor.Common.Helpers.XmlSerializeHelper.SaveToFile(this.KeyboardInvokerInternal, sfDialog.FileName);
				}
			}
		}

		private void OKButton_Click(object sender, EventArgs e) {
			// store keyboardInvoker
			this.KeyboardInvoker = this.KeyboardInvokerInternal;
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void cancelButton_Click(object sender, EventArgs e) {
			// don't update virtual keys.
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void ClearButton_Click(object sender, EventArgs e) { this.ClearKeyboardInvoker(); }
	}
}
