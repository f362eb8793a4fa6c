namespace Gardenor.ProductModelGeneratorSimplified
{
    partial class KeySettingForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.enableCheckBox = new System.Windows.Forms.CheckBox();
            this.keyValueLabel = new System.Windows.Forms.Label();
            this.keyValueComboBox = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // enableCheckBox
            // 
            this.enableCheckBox.AutoSize = true;
            this.enableCheckBox.Location = new System.Drawing.Point(12, 12);
            this.enableCheckBox.Name = "enableCheckBox";
            this.enableCheckBox.Size = new System.Drawing.Size(60, 16);
            this.enableCheckBox.TabIndex = 0;
            this.enableCheckBox.Text = "Enable";
            this.enableCheckBox.UseVisualStyleBackColor = true;
            this.enableCheckBox.CheckedChanged += new System.EventHandler(this.enableCheckBox_CheckedChanged);
            // 
            // keyValueLabel
            // 
            this.keyValueLabel.AutoSize = true;
            this.keyValueLabel.Location = new System.Drawing.Point(19, 57);
            this.keyValueLabel.Name = "keyValueLabel";
            this.keyValueLabel.Size = new System.Drawing.Size(59, 12);
            this.keyValueLabel.TabIndex = 1;
            this.keyValueLabel.Text = "Key value";
            // 
            // keyValueComboBox
            // 
            this.keyValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.keyValueComboBox.FormattingEnabled = true;
            this.keyValueComboBox.Location = new System.Drawing.Point(84, 54);
            this.keyValueComboBox.Name = "keyValueComboBox";
            this.keyValueComboBox.Size = new System.Drawing.Size(121, 20);
            this.keyValueComboBox.TabIndex = 2;
            this.keyValueComboBox.SelectedIndexChanged += new System.EventHandler(this.keySettingForm_ValueChanged);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(116, 113);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(197, 113);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // KeySettingForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(284, 148);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.keyValueComboBox);
            this.Controls.Add(this.keyValueLabel);
            this.Controls.Add(this.enableCheckBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "KeySettingForm";
            this.ShowInTaskbar = false;
            this.Text = "Key setting";
            this.Shown += new System.EventHandler(this.KeySettingForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox enableCheckBox;
        private System.Windows.Forms.Label keyValueLabel;
        private System.Windows.Forms.ComboBox keyValueComboBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
