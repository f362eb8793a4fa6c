/*
 * Shows one button's number in a label and its key event as space-separated names in a text box,
 * converting through InvokedKeys in both directions.
 */
using System;
using System.Windows.Forms;

namespace Gardenor.ProductModelGeneratorSimplified {
	/// <summary>
	/// キーボードイベントを設定するコントロール
	/// </summary>
	public partial class KeyEventSetting : UserControl {
		public byte keyValue { get; set; }

		public Otd.KeyEvent KeyEvent {
			get {
				// The text is reparsed on every read after upper-casing, so "ctrl a" works.
				// Splitting on single spaces leaves empty names where spaces are doubled, and
				// GetKeyEvent skips them.
				return InvokedKeys.GetKeyEvent(keyEventTextBox.Text.ToUpper().Split(' '));
			}
		}

		/// <param name="keyValue">押されたボタン</param>
		/// <param name="keyEvent">設定を呼び出すキーボード操作</param>
		public KeyEventSetting(byte keyValue, Otd.KeyEvent keyEvent) {
			InitializeComponent();
			this.keyValue = keyValue;
			keyValueLabel.Text = string.Format("{0}:", keyValue.ToString());

			// キーイベントからテキストフィールドに表示する文字列を作る
			var keyEventText = "";

			var keyStrings = InvokedKeys.GetKeyString(keyEvent);

			foreach (var str in keyStrings) {
				// 空白のセパレーターを入れる
				if (keyEventText.Length > 0) keyEventText += " ";

				keyEventText += str;
			}

			keyEventTextBox.Text = keyEventText;
		}
	}
}
