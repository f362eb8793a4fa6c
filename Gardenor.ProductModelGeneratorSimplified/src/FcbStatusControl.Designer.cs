using System.Windows.Forms;

namespace Gardenor.ProductModelGeneratorSimplified
{
    using Gardenor.Common.Controls;
    partial class FcbStatusControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private EasyEditNumericUpDown DefaultExposureEasyEditNumericUpDown;
        private Label DefaultExposureLabel;
        private CheckBox AutoExposureCheckBox;
        private EasyEditNumericUpDown DefaultBrightnessEasyEditNumericUpDown;
        private Label DefaultBrightnessLabel;
        private CheckBox AutoActivePositionCheckBox;
        private EasyEditNumericUpDown CameraQualityEasyEditNumericUpDown;
        private Label CameraQualityLabel;
        private Label MinBrightnessLabel;
        private EasyEditNumericUpDown MinBrightnessEasyEditNumericUpDown;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FcbStatusControl));
            this.MinBrightnessLabel = new System.Windows.Forms.Label();
            this.MinBrightnessEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.CameraQualityLabel = new System.Windows.Forms.Label();
            this.CameraQualityEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.AutoActivePositionCheckBox = new System.Windows.Forms.CheckBox();
            this.DefaultBrightnessEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.DefaultBrightnessLabel = new System.Windows.Forms.Label();
            this.AutoExposureCheckBox = new System.Windows.Forms.CheckBox();
            this.DefaultExposureEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.DefaultExposureLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.MinBrightnessEasyEditNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CameraQualityEasyEditNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultBrightnessEasyEditNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultExposureEasyEditNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // MinBrightnessLabel
            // 
            resources.ApplyResources(this.MinBrightnessLabel, "MinBrightnessLabel");
            this.MinBrightnessLabel.Name = "MinBrightnessLabel";
            // 
            // MinBrightnessEasyEditNumericUpDown
            // 
            resources.ApplyResources(this.MinBrightnessEasyEditNumericUpDown, "MinBrightnessEasyEditNumericUpDown");
            this.MinBrightnessEasyEditNumericUpDown.Name = "MinBrightnessEasyEditNumericUpDown";
            this.MinBrightnessEasyEditNumericUpDown.Value = new decimal(new int[] {
            48,
            0,
            0,
            0});
            // 
            // CameraQualityLabel
            // 
            resources.ApplyResources(this.CameraQualityLabel, "CameraQualityLabel");
            this.CameraQualityLabel.Name = "CameraQualityLabel";
            // 
            // CameraQualityEasyEditNumericUpDown
            // 
            resources.ApplyResources(this.CameraQualityEasyEditNumericUpDown, "CameraQualityEasyEditNumericUpDown");
            this.CameraQualityEasyEditNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.CameraQualityEasyEditNumericUpDown.Name = "CameraQualityEasyEditNumericUpDown";
            this.CameraQualityEasyEditNumericUpDown.Value = new decimal(new int[] {
            78,
            0,
            0,
            0});
            // 
            // AutoActivePositionCheckBox
            // 
            resources.ApplyResources(this.AutoActivePositionCheckBox, "AutoActivePositionCheckBox");
            this.AutoActivePositionCheckBox.Checked = true;
            this.AutoActivePositionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AutoActivePositionCheckBox.Name = "AutoActivePositionCheckBox";
            this.AutoActivePositionCheckBox.UseVisualStyleBackColor = true;
            // 
            // DefaultBrightnessEasyEditNumericUpDown
            // 
            resources.ApplyResources(this.DefaultBrightnessEasyEditNumericUpDown, "DefaultBrightnessEasyEditNumericUpDown");
            this.DefaultBrightnessEasyEditNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.DefaultBrightnessEasyEditNumericUpDown.Name = "DefaultBrightnessEasyEditNumericUpDown";
            this.DefaultBrightnessEasyEditNumericUpDown.Value = new decimal(new int[] {
            192,
            0,
            0,
            0});
            // 
            // DefaultBrightnessLabel
            // 
            resources.ApplyResources(this.DefaultBrightnessLabel, "DefaultBrightnessLabel");
            this.DefaultBrightnessLabel.Name = "DefaultBrightnessLabel";
            // 
            // AutoExposureCheckBox
            // 
            resources.ApplyResources(this.AutoExposureCheckBox, "AutoExposureCheckBox");
            this.AutoExposureCheckBox.Checked = true;
            this.AutoExposureCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AutoExposureCheckBox.Name = "AutoExposureCheckBox";
            this.AutoExposureCheckBox.UseVisualStyleBackColor = true;
            // 
            // DefaultExposureEasyEditNumericUpDown
            // 
            resources.ApplyResources(this.DefaultExposureEasyEditNumericUpDown, "DefaultExposureEasyEditNumericUpDown");
            this.DefaultExposureEasyEditNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.DefaultExposureEasyEditNumericUpDown.Name = "DefaultExposureEasyEditNumericUpDown";
            this.DefaultExposureEasyEditNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // DefaultExposureLabel
            // 
            resources.ApplyResources(this.DefaultExposureLabel, "DefaultExposureLabel");
            this.DefaultExposureLabel.Name = "DefaultExposureLabel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MinBrightnessLabel);
            this.Controls.Add(this.MinBrightnessEasyEditNumericUpDown);
            this.Controls.Add(this.DefaultExposureLabel);
            this.Controls.Add(this.CameraQualityLabel);
            this.Controls.Add(this.DefaultExposureEasyEditNumericUpDown);
            this.Controls.Add(this.CameraQualityEasyEditNumericUpDown);
            this.Controls.Add(this.AutoExposureCheckBox);
            this.Controls.Add(this.AutoActivePositionCheckBox);
            this.Controls.Add(this.DefaultBrightnessLabel);
            this.Controls.Add(this.DefaultBrightnessEasyEditNumericUpDown);
            this.Name = "FcbStatusControl";
            ((System.ComponentModel.ISupportInitialize)(this.MinBrightnessEasyEditNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CameraQualityEasyEditNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultBrightnessEasyEditNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultExposureEasyEditNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
