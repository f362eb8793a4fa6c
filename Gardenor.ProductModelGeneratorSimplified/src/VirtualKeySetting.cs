/*
 * A modal dialog that shows one KeyEventSetting row for each virtual key button, seeded with that
 * button's key value and key event. On OK, each row's edited event is written into
 * KeyboardInvoker.data at the row's key value, and the dialog result is set to OK. Cancel only
 * sets the result, so the caller can keep its old assignments. The caller reads KeyboardInvoker
 * after ShowDialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Gardenor.Otd;

namespace Gardenor.ProductModelGeneratorSimplified
{
    /// <summary>仮想キーイベント設定</summary>
    public class VirtualKeySetting : Form
    {
        /// <summary>必要なデザイナー変数</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>キーイベント設定パネル</summary>
        private FlowLayoutPanel eventSettingFlowLayoutPanel;

        /// <summary>OK ボタン</summary>
        private Button OKButton;

        /// <summary>Cancel ボタン</summary>
        private Button cancelButton;

        /// <summary>コンストラクタ</summary>
        /// <param name="buttons">キーイベント</param>
        /// <param name="keyboardInvoker">キー割り当て状態の初期化用</param>
        public VirtualKeySetting(List<VirtualKeyButton> buttons, KeyboardInvokerSetting keyboardInvoker)
        {
            // The designer controls must exist before rows are added to the flow panel.
            InitializeComponent();

            // キーボードイベント設定を設定
            KeyboardInvoker = keyboardInvoker;

            // One row per button, in list order; buttons that share a key value produce duplicate
            // rows.
            for (int i = 0; i < buttons.Count; ++i)
            {
                KeyEventSetting kes = new KeyEventSetting(buttons[i].keyValue, buttons[i].keyEvent);
                eventSettingFlowLayoutPanel.Controls.Add(kes);
            }
        }

        #region プロパティ

        /// <summary>キーボードイベント設定</summary>
        public KeyboardInvokerSetting KeyboardInvoker { get; set; }

        #endregion

        /// <summary>
        /// OK ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生</param>
        /// <param name="e">イベントハンドラ</param>
        private void OKButton_Click(object sender, EventArgs e)
        {
            // Skips any panel child that is not a KeyEventSetting row. When two rows share a key
            // value, the later row's event is the one kept.
            foreach (object ctrl in eventSettingFlowLayoutPanel.Controls)
            {
                KeyEventSetting kes = ctrl as KeyEventSetting;
                if (kes != null)
                {
                    KeyboardInvoker.data[kes.keyValue] = kes.KeyEvent;
                }
            }

            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancel ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生</param>
        /// <param name="e">イベントハンドラ</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Nothing is written, so KeyboardInvoker keeps the values it was constructed with.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer container only on an explicit Dispose, then lets Form release the
            // controls.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VirtualKeySetting));
            this.eventSettingFlowLayoutPanel = new FlowLayoutPanel();
            this.OKButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            // 
            // eventSettingFlowLayoutPanel
            // 
            resources.ApplyResources(this.eventSettingFlowLayoutPanel, "eventSettingFlowLayoutPanel");
            this.eventSettingFlowLayoutPanel.Name = "eventSettingFlowLayoutPanel";
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.Name = "OKButton";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new EventHandler(this.OKButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // VirtualKeySetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.eventSettingFlowLayoutPanel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VirtualKeySetting";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
