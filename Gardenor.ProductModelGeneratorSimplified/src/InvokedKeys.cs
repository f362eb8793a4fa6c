/*
 * Translates between space-separated key names and Otd.KeyEvent values through two static name
 * tables built once in the static constructor. Each Pair holds a KeyboardValue, which is what the
 * events store, and a WindowsKeyValue, which neither method here reads. GetKeyEvent maps names to
 * bytes, and GetKeyString maps an event back to names, modifiers first and then keys in slot
 * order.
 */
using System;
using System.Collections.Generic;

namespace Gardenor.ProductModelGeneratorSimplified {
	public class InvokedKeys {
		public static Dictionary<string, Pair> normalKeys;
		public static Dictionary<string, Pair> modifierKeys;

		/// <summary>
		/// Letters "A" to "Z" come from the chars 65 onward: "A" becomes KeyboardValue 4 and
		/// WindowsKeyValue 65, and "Z" becomes 29 and 90.
		/// </summary>
		private static readonly byte LETTER_KEY_COUNT = 26;
		private static readonly byte LETTER_KEY_BEGIN = 65;

		private static readonly byte MAIN_NUMBER_KEY_COUNT = 10;
		private static readonly byte MAIN_NUMBER_KEY_BEGIN = 48;

		private static readonly byte NUMPAD_NUMBER_KEY_COUNT = 10;
		/// <summary>
		/// This begin value is used only to build the names "NUMPAD0" to "NUMPAD9". The
		/// WindowsKeyValue side is written as 96 plus the index, and KeyboardValue runs from 89 for
		/// NUMPAD1 to 97 for NUMPAD9, with 98 for NUMPAD0.
		/// </summary>
		private static readonly byte NUMPAD_NUMBER_KEY_BEGIN = 48;

		private static readonly byte F1_F12_KEY_COUNT = 12;
		private static readonly byte F1_F12_KEY_BEGIN = 1;

		private static readonly byte F13_F24_KEY_COUNT = 12;
		private static readonly byte F13_F24_KEY_BEGIN = 13;

		static InvokedKeys() {
			normalKeys = new Dictionary<string, Pair>();

			for (var index = 0; index < LETTER_KEY_COUNT; index++) {
				normalKeys.Add(string.Format("{0}", ((char) (LETTER_KEY_BEGIN + index)).ToString()),
				               Pair.MakePair((byte) (4 + index), (byte) (LETTER_KEY_BEGIN + index)));
			}

			// Digit "0" is added on its own because its KeyboardValue, 39, comes after the other
			// nine: "1" gets 30 and "9" gets 38.
			normalKeys.Add(string.Format("{0}", ((char) MAIN_NUMBER_KEY_BEGIN).ToString()), Pair.MakePair(39, MAIN_NUMBER_KEY_BEGIN));
			for (var index = 1; index < MAIN_NUMBER_KEY_COUNT; index++) {
				normalKeys.Add(string.Format("{0}", ((char) (MAIN_NUMBER_KEY_BEGIN + index)).ToString()),
				               Pair.MakePair((byte) (30 + index - 1), (byte) (MAIN_NUMBER_KEY_BEGIN + index)));
			}

			normalKeys.Add(string.Format("NUMPAD{0}", ((char) NUMPAD_NUMBER_KEY_BEGIN).ToString()),
			               Pair.MakePair(98, 96));

			for (var index = 1; index < NUMPAD_NUMBER_KEY_COUNT; index++) {
				normalKeys.Add(string.Format("NUMPAD{0}", ((char) (NUMPAD_NUMBER_KEY_BEGIN + index)).ToString()),
				               Pair.MakePair((byte) (89 + index - 1), (byte) (96 + index)));
			}

			// F1 to F12 take KeyboardValue 58 to 69, and F13 to F24 take 104 to 115. Every
			// KeyboardValue in normalKeys is distinct and none is 0, so GetKeyString's reverse
			// lookup finds at most one name per byte.
			for (var index = 0; index < F1_F12_KEY_COUNT; index++) {
				normalKeys.Add(string.Format("F{0}", (F1_F12_KEY_BEGIN + index).ToString()),
				               Pair.MakePair((byte) (58 + index), (byte) (112 + index)));
			}

			for (var index = 0; index < F13_F24_KEY_COUNT; index++) {
				normalKeys.Add(string.Format("F{0}", (F13_F24_KEY_BEGIN + index).ToString()),
				               Pair.MakePair((byte) (104 + index), (byte) (124 + index)));
			}

			normalKeys.Add("ENTER", Pair.MakePair(40, 13));
			normalKeys.Add("ESC", Pair.MakePair(41, 27));
			normalKeys.Add("BACKSPACE", Pair.MakePair(42, 8));
			normalKeys.Add("TAB", Pair.MakePair(43, 9));
			normalKeys.Add("SPACE", Pair.MakePair(44, 32));
			normalKeys.Add("CAPSLOCK", Pair.MakePair(57, 20));
			normalKeys.Add("PRINTSCREEN", Pair.MakePair(70, 44));
			normalKeys.Add("INSERT", Pair.MakePair(73, 45));
			normalKeys.Add("DELETE", Pair.MakePair(76, 46));


			modifierKeys = new Dictionary<string, Pair>();
			// Each modifier KeyboardValue is a single bit, so GetKeyEvent can OR several into one
			// byte. WIN and LWIN share bit 8, so an event with that bit set converts back to both
			// names.
			modifierKeys.Add("CTRL", Pair.MakePair(1, 17));
			modifierKeys.Add("SHIFT", Pair.MakePair(2, 16));
			modifierKeys.Add("ALT", Pair.MakePair(4, 18));
			modifierKeys.Add("WIN", Pair.MakePair(8, 91));
			modifierKeys.Add("LWIN", Pair.MakePair(8, 91));
			modifierKeys.Add("RWIN", Pair.MakePair(128, 92));
		}

		public class Pair {
			public byte KeyboardValue { get; private set; }

			public byte WindowsKeyValue { get; private set; }

			private Pair(byte keyboardvalue, byte windowKeyValue) {
				KeyboardValue = keyboardvalue;
				WindowsKeyValue = windowKeyValue;
			}

			public static Pair MakePair(byte keyboardvalue, byte windowKeyValue) {
				return new Pair(keyboardvalue, windowKeyValue);
			}
		}

		/// <summary>
		/// Names must already be upper case and match exactly; unknown or empty strings are
		/// skipped. Each normal key fills the next slot, and a repeated name fills two slots. Once
		/// every slot is full the loop stops, so later names, modifiers included, are dropped. For
		/// example, "CTRL SHIFT A" gives modifier 1|2 = 3 and keys[0] = 4.
		/// </summary>
		public static Otd.KeyEvent GetKeyEvent(string[] keyString) {
			var retval = Otd.KeyEvent.Default;

			// 通常キーのカウンタ
			var keyCount = 0;

			// 受け取った文字列を走査
			foreach (var key in keyString) {
				// modifierKeyかチェック
				if (modifierKeys.ContainsKey(key)) {
					Pair vk;
					if (modifierKeys.TryGetValue(key, out vk)) retval.modifier |= vk.KeyboardValue;
				}
				// 通常キー
				else if (normalKeys.ContainsKey(key)) {
					Pair vk;
					if (normalKeys.TryGetValue(key, out vk)) retval.keys[keyCount++] = vk.KeyboardValue;

					// キー数が配列のサイズ越えたら通常キーはこれ以下
					if (keyCount >= retval.keys.Length) {
						// 配列のサイズ越えたキーを追加はしない
						break;
					}
				}
			}

			return retval;
		}

		/// <summary>
		/// キーボードイベントから文字列の配列にして返す
		/// </summary>
		/// <param name="keyEvent">キーボードイベント</param>
		/// <returns>文字列配列</returns>
		public static string[] GetKeyString(Otd.KeyEvent keyEvent) {
			var keyStrings = new List<string>();

			byte value = keyEvent.modifier;

			// ASCIIのmodifierから文字列にします
			foreach (var pair in modifierKeys) {
				if ((pair.Value.KeyboardValue & value) != 0) keyStrings.Add(pair.Key);
			}

			// 通常キーの配列を走査
			foreach (var key in keyEvent.keys) {
				foreach (var pair in normalKeys) {
					if (pair.Value.KeyboardValue == key) {
						// 見つけた
						keyStrings.Add(pair.Key);
						break;
					}
					// 見つからないままに抜けてしまったら NoOperation, ドロップ
				}
			}

			return keyStrings.ToArray();
		}
	}
}
