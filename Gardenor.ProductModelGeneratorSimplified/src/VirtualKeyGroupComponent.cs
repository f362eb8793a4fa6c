/*
 * Builds a row of VirtualKeyButton controls on a parent control from a VirtualKeyParameter and
 * keeps them in a list together with that parent. SetVirtualKeyGroup must run first: it resets any
 * earlier group, creates the buttons and fills each button's key event from KeyboardInvokerSetting
 * data, using the button's key value as the index. Buttons that have keys assigned turn yellow.
 * The other public methods then read or rewrite those key events. In setting mode a click opens
 * the VirtualKeySetting dialog and, on OK, writes the result back to the parent, which the
 * handlers cast to PreviewControl. The parent and the button list are guarded by one lock, but
 * only during reset and build.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Gardenor.Otd;

namespace Gardenor.ProductModelGeneratorSimplified
{
    /// <summary>仮想キーグループコンポーネント</summary>
    public class VirtualKeyGroupComponent : System.ComponentModel.Component
    {
        /// <summary>所属親</summary>
        private Control parent;

        /// <summary>仮想キーボタン</summary>
        private List<VirtualKeyButton> buttons;

        /// <summary>排他用</summary>
        private object thisLock;

        /// <summary>必要なデザイナー変数</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>コンストラクタ</summary>
        public VirtualKeyGroupComponent()
        {
            // Both constructors create the list and the lock, so later methods can iterate and
            // lock without null checks.
            InitializeComponent();
            buttons = new List<VirtualKeyButton>();

            thisLock = new object();
        }

        /// <summary>デストラクタ</summary>
        ~VirtualKeyGroupComponent()
        {
            // Goes through the same reset path as an explicit call; if no group was ever set,
            // parent is null and it returns at once.
            ResetVirtualKeyGroup();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">コンテナ</param>
        /// <remarks>
        /// Windows.Form.Component クラス継承クラスに対する IContainer インスタンスをひも付けるコンストラクタ。
        /// デザイン時に併せて設定が行われている必要がある。
        /// </remarks>
        public VirtualKeyGroupComponent(System.ComponentModel.IContainer container)
        {
            //
            // 必要なメンバーの初期化
            // 
            container.Add(this);
            // Registering with the container first lets the container dispose this component along
            // with its other members.
            InitializeComponent();
            buttons = new List<VirtualKeyButton>();

            thisLock = new object();
        }

        /// <summary>
        /// VirtualKeyGroup をリセットします
        /// </summary>
        /// <remarks>
        /// 親から削除して、ボタン達もリストから削除する。
        /// </remarks>
        public void ResetVirtualKeyGroup()
        {
            // Shares the lock with SetVirtualKeyGroup, so tearing down and rebuilding parent and
            // buttons cannot interleave.
            lock (thisLock)
            {
                // A group that was never set, or was already reset, has no parent, so a repeated
                // reset does nothing.
                if (parent == null)
                {
                    return;
                }

                // 親が破棄されている場合は removeChild しなくていい
                bool doRemoveChild = !parent.IsDisposed;

                // リストから削除
                foreach (VirtualKeyButton b in buttons)
                {
                    // A disposed parent's Controls collection is left alone, but every button is
                    // still disposed.
                    if (doRemoveChild)
                    {
                        parent.Controls.Remove(b);
                    }
                    b.Dispose();
                }

                // Parent and list are cleared only after the loop, so a second call takes the
                // early return.
                parent = null;
                buttons.Clear();
            }
        }

        /// <summary>
        /// VirtualKeyButton にキーイベントを設定する（登録されているキーの場合に変更）
        /// </summary>
        /// <param name="keyEvent">キーイベント</param>
        /// <returns>変更されたか</returns>
        /// <remarks>
        /// Virtual キーボードボタンに対応する Keyboard キーが入力されたときに仮装キーのキー状態を変更する。
        /// </remarks>
        public bool SetVirtualKeyButton(KeyEvent keyEvent)
        {
            // Becomes true if at least one button matched the incoming modifier.
            bool ret = false;

            foreach (VirtualKeyButton b in buttons)
            {
                // Buttons are matched by their current modifier, not by key value. Every button
                // with an equal modifier gets the whole event replaced, so one call can change
                // several buttons.
                if (b.keyEvent.modifier == keyEvent.modifier)
                {
                    // 対応するキーが押されたときのみ変更
                    b.keyEvent = keyEvent;

                    bool isAssigned = false;

                    // A button counts as assigned when any byte in keys is nonzero. For example,
                    // keys {0, 0, 5} gives yellow, and all zeros gives SystemColors.Control.
                    foreach (byte k in keyEvent.keys)
                    {
                        if (k > 0)
                        {
                            isAssigned = true;
                            break;
                        }
                    }

                    if (isAssigned)
                    {
                        b.BackColor = Color.Yellow;
                    }
                    else
                    {
                        b.BackColor = SystemColors.Control;
                    }

                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// VirtualKeyButton にデフォルトキーを設定する（ダイアログの Cancel ボタン用）
        /// </summary>
        /// <param name="keyboardInvoker">キー割り当て状態</param>
        public void ResetVirtualKeyButton(KeyboardInvokerSetting keyboardInvoker)
        {
            // Restores each button from a saved setting, with the button's keyValue serving as the
            // index into data.
            foreach (VirtualKeyButton b in buttons)
            {
                // An out-of-range key value, such as 20 against a data length of 16, gets
                // KeyEvent.Default but keeps its current BackColor.
                if (b.keyValue < keyboardInvoker.data.Length)
                {
                    b.keyEvent = keyboardInvoker.data[b.keyValue];

                    // Yellow means GetKeyString returned at least one key name;
                    // SetVirtualKeyButton decides the colour from the raw key bytes instead.
                    if (InvokedKeys.GetKeyString(b.keyEvent).Length > 0)
                    {
                        b.BackColor = Color.Yellow;
                    }
                    else
                    {
                        b.BackColor = SystemColors.Control;
                    }
                }
                else
                {
                    b.keyEvent = KeyEvent.Default;
                }
            }
        }

        /// <summary>
        /// キー割り当て状態を取得する
        /// </summary>
        /// <param name="keyboardInvoker">取得先</param>
        public void GetVirtualKeyButton(ref KeyboardInvokerSetting keyboardInvoker)
        {
            // Writes into the caller's array through ref. Buttons whose key value lies beyond the
            // array are skipped, and entries with no matching button keep their values. If two
            // buttons share a key value, the later one wins.
            foreach (VirtualKeyButton b in buttons)
            {
                if (b.keyValue < keyboardInvoker.data.Length)
                {
                    keyboardInvoker.data[b.keyValue] = b.keyEvent;
                }
            }
        }

        /// <summary>
        /// VirtualKeyGroup に VirtualKeyParameter 情報をセットして VirtualKeyButton を生成する
        /// </summary>
        /// <param name="parent">所属親</param>
        /// <param name="tp">キー情報</param>
        /// <param name="ratio">配置変換用</param>
        /// <param name="keyboardInvoker">デフォルトキー割り当て状態</param>
        /// <param name="isSetting">設定可能な場合は true</param>
        public void SetVirtualKeyGroup(Control parent, VirtualKeyParameter tp, Ratio ratio, KeyboardInvokerSetting keyboardInvoker, bool isSetting)
        {
            // Removes and disposes the previous buttons before the new ones are built. Reset takes
            // the same lock on its own, before this method enters it.
            ResetVirtualKeyGroup();

            lock (thisLock)
            {
                this.parent = parent;

                // A null parent leaves the group empty after the reset.
                if (this.parent == null)
                {
                    return;
                }

                // 親が破棄されている場合は addChild しなくていい
                bool doAddChild = !this.parent.IsDisposed;

                // キー数分配置
                for (int i = 0; i < tp.KeyCount; ++i)
                {
                    // Button i sits at Position plus i times Offset and is then scaled by ratio:
                    // Position.X 10, OffsetX 20 and i = 2 give 50 before conversion. Text and
                    // keyValue keep only the low seven bits, so 0x85 becomes 5. TabIndex follows
                    // the controls already on the parent. tp.Keys must hold at least KeyCount
                    // entries.
                    VirtualKeyButton b = new VirtualKeyButton
                    {
                        Size = ratio.Convert(new SizeF(tp.Size.Width, tp.Size.Height)),
                        Location = ratio.Convert(new PointF(tp.Position.X + (tp.OffsetX * i), tp.Position.Y + (tp.OffsetY * i))),
                        TabIndex = parent.Controls.Count,
                        Padding = new Padding(0),
                        Text = string.Format("{0}", (tp.Keys[i] & 0x7F)),
                        keyValue = (byte)(tp.Keys[i] & 0x7F),
                    };

                    // Uses the same lookup and colouring as ResetVirtualKeyButton.
                    if (b.keyValue < keyboardInvoker.data.Length)
                    {
                        b.keyEvent = keyboardInvoker.data[b.keyValue];

                        if (InvokedKeys.GetKeyString(b.keyEvent).Length > 0)
                        {
                            b.BackColor = Color.Yellow;
                        }
                        else
                        {
                            b.BackColor = SystemColors.Control;
                        }   
                    }
                    else
                    {
                        b.keyEvent = KeyEvent.Default;
                    }

                    // The button is still created and listed when the parent is disposed, so a
                    // later reset disposes it.
                    if (doAddChild)
                    {
                        parent.Controls.Add(b);
                    }

                    // Only setting mode opens the dialog on click; hover and leave handlers are
                    // always attached.
                    if (isSetting)
                    {
                        b.Click += new EventHandler(VirtualKeyButtonClick);
                    }

                    b.MouseMove += new MouseEventHandler(VirtualKeyButtonMouseMove);
                    // Clears the hover label on leave, which assumes the parent is a
                    // PreviewControl. this.parent is read when the event fires, not when the
                    // handler is attached.
                    b.MouseLeave += (sender, e) =>
                    {
                        ((PreviewControl)this.parent).ActiveAreaLabelText = "";
                    };                  
                    // The button joins the list inside the lock, so a concurrent reset sees either
                    // the whole group or none of it.
                    buttons.Add(b);
                }
            }
        }

        /// <summary>
        /// VirtualKey に設定されたキーイベントをすべて削除する
        /// </summary>
        public void ClearKeyboardInvoker()
        {
            // Runs without the lock and changes only the buttons. The parent's
            // KeyboardInvokerSetting is left untouched.
            for (int i = 0; i < buttons.Count; ++i)
            {
                buttons[i].keyEvent = KeyEvent.Default;
                buttons[i].BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// VirtualKeyButton によるクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生</param>
        /// <param name="e">イベントハンドラ</param>
        private void VirtualKeyButtonClick(object sender, EventArgs e)
        {
            // The dialog receives every button in this group plus the parent's current key
            // assignments.
            PreviewControl pc = (PreviewControl)parent;

            //ダイアログ表示
            VirtualKeySetting vks = new VirtualKeySetting(buttons, pc.KeyboardInvokerInternal);
            // On OK, the dialog's setting replaces the parent's and the parent re-applies it to
            // its buttons. On Cancel nothing changes, and the dialog is disposed either way.
            if (vks.ShowDialog() == DialogResult.OK)
            {
                pc.KeyboardInvokerInternal = vks.KeyboardInvoker;
                pc.ResetButtonKeyEvent(pc.KeyboardInvokerInternal);
            }
            vks.Dispose();
        }

        /// <summary>
        /// VirtualKeyButton によるマウス移動イベント
        /// </summary>
        /// <param name="sender">イベント発生</param>
        /// <param name="e">イベントハンドラ</param>
        private void VirtualKeyButtonMouseMove(object sender, MouseEventArgs e)
        {
            // Joins the assigned key names with spaces, for example "A B".
            VirtualKeyButton ctrl = (VirtualKeyButton)sender;
            PreviewControl pc = (PreviewControl)parent;
            string text = "";

            // 現在の割り当てキーを空白区切りで連結
            foreach (string k in InvokedKeys.GetKeyString(ctrl.keyEvent))
            {
                if (text.Length > 0)
                {
                    text += " ";
                }
                text += k;
            }

            // ラベルに割り当てキーを表示
            if (text.Length > 0) { 
                // Updates the label only when some key is assigned, so hovering over an unassigned
                // button keeps the previous text until MouseLeave clears it.
                pc.ActiveAreaLabelText = text;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
