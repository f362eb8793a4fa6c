namespace Gardenor.ProductModelGeneratorSimplified
{
    partial class ToolItemSettingForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.sizeHeightEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.offsetYEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.offsetXEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.offsetYLabel = new System.Windows.Forms.Label();
            this.offsetXLabel = new System.Windows.Forms.Label();
            this.offsetLabel = new System.Windows.Forms.Label();
            this.sizeWidthEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.sizeHeightLabel = new System.Windows.Forms.Label();
            this.sizeWidthLabel = new System.Windows.Forms.Label();
            this.sizeLabel = new System.Windows.Forms.Label();
            this.positionYEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.positionXEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.positionYLabel = new System.Windows.Forms.Label();
            this.positionXLabel = new System.Windows.Forms.Label();
            this.positionLabel = new System.Windows.Forms.Label();
            this.mainFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.validationCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.loadButton = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tipLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.sizeHeightEasyEditNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offsetYEasyEditNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offsetXEasyEditNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeWidthEasyEditNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionYEasyEditNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionXEasyEditNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // sizeHeightEasyEditNumericUpDown
            // 
            this.sizeHeightEasyEditNumericUpDown.DecimalPlaces = 2;
            this.sizeHeightEasyEditNumericUpDown.Location = new System.Drawing.Point(327, 35);
            this.sizeHeightEasyEditNumericUpDown.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.sizeHeightEasyEditNumericUpDown.Name = "sizeHeightEasyEditNumericUpDown";
            this.sizeHeightEasyEditNumericUpDown.Size = new System.Drawing.Size(79, 21);
            this.sizeHeightEasyEditNumericUpDown.TabIndex = 10;
            this.sizeHeightEasyEditNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sizeHeightEasyEditNumericUpDown.ThousandsSeparator = true;
            this.sizeHeightEasyEditNumericUpDown.ValueChanged += new System.EventHandler(this.toolItemSettingForm_ValueChanged);
            // 
            // offsetYEasyEditNumericUpDown
            // 
            this.offsetYEasyEditNumericUpDown.DecimalPlaces = 2;
            this.offsetYEasyEditNumericUpDown.Location = new System.Drawing.Point(480, 35);
            this.offsetYEasyEditNumericUpDown.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.offsetYEasyEditNumericUpDown.Minimum = new decimal(new int[] { 3000, 0, 0, -2147483648 });
            this.offsetYEasyEditNumericUpDown.Name = "offsetYEasyEditNumericUpDown";
            this.offsetYEasyEditNumericUpDown.Size = new System.Drawing.Size(79, 21);
            this.offsetYEasyEditNumericUpDown.TabIndex = 15;
            this.offsetYEasyEditNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.offsetYEasyEditNumericUpDown.ThousandsSeparator = true;
            this.offsetYEasyEditNumericUpDown.ValueChanged += new System.EventHandler(this.toolItemSettingForm_ValueChanged);
            // 
            // offsetXEasyEditNumericUpDown
            // 
            this.offsetXEasyEditNumericUpDown.DecimalPlaces = 2;
            this.offsetXEasyEditNumericUpDown.Location = new System.Drawing.Point(480, 11);
            this.offsetXEasyEditNumericUpDown.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.offsetXEasyEditNumericUpDown.Minimum = new decimal(new int[] { 3000, 0, 0, -2147483648 });
            this.offsetXEasyEditNumericUpDown.Name = "offsetXEasyEditNumericUpDown";
            this.offsetXEasyEditNumericUpDown.Size = new System.Drawing.Size(79, 21);
            this.offsetXEasyEditNumericUpDown.TabIndex = 13;
            this.offsetXEasyEditNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.offsetXEasyEditNumericUpDown.ThousandsSeparator = true;
            this.offsetXEasyEditNumericUpDown.ValueChanged += new System.EventHandler(this.toolItemSettingForm_ValueChanged);
            // 
            // offsetYLabel
            // 
            this.offsetYLabel.AutoSize = true;
            this.offsetYLabel.Location = new System.Drawing.Point(463, 37);
            this.offsetYLabel.Name = "offsetYLabel";
            this.offsetYLabel.Size = new System.Drawing.Size(11, 12);
            this.offsetYLabel.TabIndex = 14;
            this.offsetYLabel.Text = "y";
            // 
            // offsetXLabel
            // 
            this.offsetXLabel.AutoSize = true;
            this.offsetXLabel.Location = new System.Drawing.Point(463, 13);
            this.offsetXLabel.Name = "offsetXLabel";
            this.offsetXLabel.Size = new System.Drawing.Size(11, 12);
            this.offsetXLabel.TabIndex = 12;
            this.offsetXLabel.Text = "x";
            // 
            // offsetLabel
            // 
            this.offsetLabel.AutoSize = true;
            this.offsetLabel.Location = new System.Drawing.Point(416, 13);
            this.offsetLabel.Name = "offsetLabel";
            this.offsetLabel.Size = new System.Drawing.Size(41, 12);
            this.offsetLabel.TabIndex = 11;
            this.offsetLabel.Text = "Offset";
            // 
            // sizeWidthEasyEditNumericUpDown
            // 
            this.sizeWidthEasyEditNumericUpDown.DecimalPlaces = 2;
            this.sizeWidthEasyEditNumericUpDown.Location = new System.Drawing.Point(327, 11);
            this.sizeWidthEasyEditNumericUpDown.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.sizeWidthEasyEditNumericUpDown.Name = "sizeWidthEasyEditNumericUpDown";
            this.sizeWidthEasyEditNumericUpDown.Size = new System.Drawing.Size(79, 21);
            this.sizeWidthEasyEditNumericUpDown.TabIndex = 8;
            this.sizeWidthEasyEditNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sizeWidthEasyEditNumericUpDown.ThousandsSeparator = true;
            this.sizeWidthEasyEditNumericUpDown.ValueChanged += new System.EventHandler(this.toolItemSettingForm_ValueChanged);
            // 
            // sizeHeightLabel
            // 
            this.sizeHeightLabel.AutoSize = true;
            this.sizeHeightLabel.Location = new System.Drawing.Point(280, 37);
            this.sizeHeightLabel.Name = "sizeHeightLabel";
            this.sizeHeightLabel.Size = new System.Drawing.Size(41, 12);
            this.sizeHeightLabel.TabIndex = 9;
            this.sizeHeightLabel.Text = "height";
            // 
            // sizeWidthLabel
            // 
            this.sizeWidthLabel.AutoSize = true;
            this.sizeWidthLabel.Location = new System.Drawing.Point(280, 13);
            this.sizeWidthLabel.Name = "sizeWidthLabel";
            this.sizeWidthLabel.Size = new System.Drawing.Size(35, 12);
            this.sizeWidthLabel.TabIndex = 7;
            this.sizeWidthLabel.Text = "width";
            // 
            // sizeLabel
            // 
            this.sizeLabel.AutoSize = true;
            this.sizeLabel.Location = new System.Drawing.Point(245, 13);
            this.sizeLabel.Name = "sizeLabel";
            this.sizeLabel.Size = new System.Drawing.Size(29, 12);
            this.sizeLabel.TabIndex = 6;
            this.sizeLabel.Text = "Size";
            // 
            // positionYEasyEditNumericUpDown
            // 
            this.positionYEasyEditNumericUpDown.DecimalPlaces = 2;
            this.positionYEasyEditNumericUpDown.Location = new System.Drawing.Point(159, 35);
            this.positionYEasyEditNumericUpDown.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.positionYEasyEditNumericUpDown.Minimum = new decimal(new int[] { 3000, 0, 0, -2147483648 });
            this.positionYEasyEditNumericUpDown.Name = "positionYEasyEditNumericUpDown";
            this.positionYEasyEditNumericUpDown.Size = new System.Drawing.Size(79, 21);
            this.positionYEasyEditNumericUpDown.TabIndex = 5;
            this.positionYEasyEditNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.positionYEasyEditNumericUpDown.ThousandsSeparator = true;
            this.positionYEasyEditNumericUpDown.ValueChanged += new System.EventHandler(this.toolItemSettingForm_ValueChanged);
            // 
            // positionXEasyEditNumericUpDown
            // 
            this.positionXEasyEditNumericUpDown.DecimalPlaces = 2;
            this.positionXEasyEditNumericUpDown.Location = new System.Drawing.Point(159, 11);
            this.positionXEasyEditNumericUpDown.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.positionXEasyEditNumericUpDown.Minimum = new decimal(new int[] { 3000, 0, 0, -2147483648 });
            this.positionXEasyEditNumericUpDown.Name = "positionXEasyEditNumericUpDown";
            this.positionXEasyEditNumericUpDown.Size = new System.Drawing.Size(79, 21);
            this.positionXEasyEditNumericUpDown.TabIndex = 3;
            this.positionXEasyEditNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.positionXEasyEditNumericUpDown.ThousandsSeparator = true;
            this.positionXEasyEditNumericUpDown.ValueChanged += new System.EventHandler(this.toolItemSettingForm_ValueChanged);
            // 
            // positionYLabel
            // 
            this.positionYLabel.AutoSize = true;
            this.positionYLabel.Location = new System.Drawing.Point(142, 37);
            this.positionYLabel.Name = "positionYLabel";
            this.positionYLabel.Size = new System.Drawing.Size(11, 12);
            this.positionYLabel.TabIndex = 4;
            this.positionYLabel.Text = "y";
            // 
            // positionXLabel
            // 
            this.positionXLabel.AutoSize = true;
            this.positionXLabel.Location = new System.Drawing.Point(142, 13);
            this.positionXLabel.Name = "positionXLabel";
            this.positionXLabel.Size = new System.Drawing.Size(11, 12);
            this.positionXLabel.TabIndex = 2;
            this.positionXLabel.Text = "x";
            // 
            // positionLabel
            // 
            this.positionLabel.AutoSize = true;
            this.positionLabel.Location = new System.Drawing.Point(87, 13);
            this.positionLabel.Name = "positionLabel";
            this.positionLabel.Size = new System.Drawing.Size(53, 12);
            this.positionLabel.TabIndex = 1;
            this.positionLabel.Text = "Position";
            // 
            // mainFlowLayoutPanel
            // 
            this.mainFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.mainFlowLayoutPanel.Location = new System.Drawing.Point(9, 90);
            this.mainFlowLayoutPanel.Name = "mainFlowLayoutPanel";
            this.mainFlowLayoutPanel.Size = new System.Drawing.Size(550, 30);
            this.mainFlowLayoutPanel.TabIndex = 16;
            // 
            // validationCheckBox
            // 
            this.validationCheckBox.AutoSize = true;
            this.validationCheckBox.Location = new System.Drawing.Point(12, 12);
            this.validationCheckBox.Name = "validationCheckBox";
            this.validationCheckBox.Size = new System.Drawing.Size(54, 16);
            this.validationCheckBox.TabIndex = 0;
            this.validationCheckBox.Text = "Valid";
            this.validationCheckBox.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(397, 130);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 19;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(478, 130);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 20;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.saveButton.Location = new System.Drawing.Point(12, 130);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 17;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // loadButton
            // 
            this.loadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.loadButton.Location = new System.Drawing.Point(93, 130);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(75, 23);
            this.loadButton.TabIndex = 18;
            this.loadButton.Text = "Load";
            this.loadButton.UseVisualStyleBackColor = true;
            this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Tool item setting (*.tis)|*.tis|All files (*.*)|*.*";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "tis";
            this.saveFileDialog.Filter = "Tool item setting (*.tis)|*.tis|All files (*.*)|*.*";
            // 
            // tipLabel
            // 
            this.tipLabel.AutoSize = true;
            this.tipLabel.Location = new System.Drawing.Point(10, 75);
            this.tipLabel.Name = "tipLabel";
            this.tipLabel.Size = new System.Drawing.Size(125, 12);
            this.tipLabel.TabIndex = 21;
            this.tipLabel.Text = "Click button to set:";
            // 
            // ToolItemSettingForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(565, 165);
            this.Controls.Add(this.tipLabel);
            this.Controls.Add(this.loadButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.sizeHeightEasyEditNumericUpDown);
            this.Controls.Add(this.offsetYEasyEditNumericUpDown);
            this.Controls.Add(this.offsetXEasyEditNumericUpDown);
            this.Controls.Add(this.offsetYLabel);
            this.Controls.Add(this.offsetXLabel);
            this.Controls.Add(this.offsetLabel);
            this.Controls.Add(this.sizeWidthEasyEditNumericUpDown);
            this.Controls.Add(this.sizeHeightLabel);
            this.Controls.Add(this.sizeWidthLabel);
            this.Controls.Add(this.sizeLabel);
            this.Controls.Add(this.positionYEasyEditNumericUpDown);
            this.Controls.Add(this.positionXEasyEditNumericUpDown);
            this.Controls.Add(this.positionYLabel);
            this.Controls.Add(this.positionXLabel);
            this.Controls.Add(this.positionLabel);
            this.Controls.Add(this.mainFlowLayoutPanel);
            this.Controls.Add(this.validationCheckBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ToolItemSettingForm";
            this.Text = "Tool item setting";
            this.Shown += new System.EventHandler(this.ToolItemSettingForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.sizeHeightEasyEditNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offsetYEasyEditNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offsetXEasyEditNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeWidthEasyEditNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionYEasyEditNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionXEasyEditNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Gardenor.Common.Controls.EasyEditNumericUpDown sizeHeightEasyEditNumericUpDown;
        private Gardenor.Common.Controls.EasyEditNumericUpDown offsetYEasyEditNumericUpDown;
        private Gardenor.Common.Controls.EasyEditNumericUpDown offsetXEasyEditNumericUpDown;
        private System.Windows.Forms.Label offsetYLabel;
        private System.Windows.Forms.Label offsetXLabel;
        private System.Windows.Forms.Label offsetLabel;
        private Gardenor.Common.Controls.EasyEditNumericUpDown sizeWidthEasyEditNumericUpDown;
        private System.Windows.Forms.Label sizeHeightLabel;
        private System.Windows.Forms.Label sizeWidthLabel;
        private System.Windows.Forms.Label sizeLabel;
        private Gardenor.Common.Controls.EasyEditNumericUpDown positionYEasyEditNumericUpDown;
        private Gardenor.Common.Controls.EasyEditNumericUpDown positionXEasyEditNumericUpDown;
        private System.Windows.Forms.Label positionYLabel;
        private System.Windows.Forms.Label positionXLabel;
        private System.Windows.Forms.Label positionLabel;
        private System.Windows.Forms.FlowLayoutPanel mainFlowLayoutPanel;
        private System.Windows.Forms.CheckBox validationCheckBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button loadButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Label tipLabel;
    }
}
