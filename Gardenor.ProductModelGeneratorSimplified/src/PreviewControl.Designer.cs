using System;
using System.Windows.Forms;

namespace Gardenor.ProductModelGeneratorSimplified {
	using Gardenor.Client.Assembler;

	public partial class PreviewControl {
		private System.ComponentModel.IContainer components;

		private Panel activeAreaPanel;

		private Label activeAreaLabel;

		private VirtualKeyGroupComponent virtualKeyGroup0Component;

		private VirtualKeyGroupComponent virtualKeyGroup1Component;

		private VirtualKeyGroupComponent virtualKeyGroup2Component;

		private VirtualKeyGroupComponent virtualKeyGroup3Component;

		private StringProvider PreviewStringProvider;

		private Button cancelButton;

		private Button OKButton;

		private Button saveButton;

		private Button loadButton;

		private Button ClearButton;

		private Label VKSettingLabel;

		private VirtualKeyGroupComponent virtualKeyGroup4Component;

		private VirtualKeyGroupComponent virtualKeyGroup5Component;

		private VirtualKeyGroupComponent virtualKeyGroup6Component;

		private VirtualKeyGroupComponent virtualKeyGroup7Component;

		private VirtualKeyGroupComponent virtualKeyGroup8Component;

		private VirtualKeyGroupComponent virtualKeyGroup9Component;

		private VirtualKeyGroupComponent virtualKeyGroup10Component;

		private VirtualKeyGroupComponent virtualKeyGroup11Component;

		private VirtualKeyGroupComponent virtualKeyGroup12Component;

		private VirtualKeyGroupComponent virtualKeyGroup13Component;

		private VirtualKeyGroupComponent virtualKeyGroup14Component;

		private VirtualKeyGroupComponent virtualKeyGroup15Component;

		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) this.components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewControl));
			this.activeAreaPanel = new Panel();
			this.VKSettingLabel = new Label();
			this.ClearButton = new Button();
			this.cancelButton = new Button();
			this.OKButton = new Button();
			this.saveButton = new Button();
			this.loadButton = new Button();
			this.activeAreaLabel = new Label();
			this.virtualKeyGroup0Component = new VirtualKeyGroupComponent(this.components);
			this.virtualKeyGroup1Component = new VirtualKeyGroupComponent(this.components);
			this.virtualKeyGroup2Component = new VirtualKeyGroupComponent(this.components);
			this.virtualKeyGroup3Component = new VirtualKeyGroupComponent(this.components);
			this.PreviewStringProvider = new StringProvider(this.components);
			this.virtualKeyGroup4Component = new VirtualKeyGroupComponent(this.components);
			this.virtualKeyGroup5Component = new VirtualKeyGroupComponent(this.components);
			this.virtualKeyGroup6Component = new VirtualKeyGroupComponent(this.components);
			this.virtualKeyGroup7Component = new VirtualKeyGroupComponent(this.components);
			this.virtualKeyGroup8Component = new VirtualKeyGroupComponent(this.components);
			this.virtualKeyGroup9Component = new VirtualKeyGroupComponent(this.components);
			this.virtualKeyGroup10Component = new VirtualKeyGroupComponent(this.components);
			this.virtualKeyGroup11Component = new VirtualKeyGroupComponent(this.components);
			this.virtualKeyGroup12Component = new VirtualKeyGroupComponent(this.components);
			this.virtualKeyGroup13Component = new VirtualKeyGroupComponent(this.components);
			this.virtualKeyGroup14Component = new VirtualKeyGroupComponent(this.components);
			this.virtualKeyGroup15Component = new VirtualKeyGroupComponent(this.components);
			this.activeAreaPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// activeAreaPanel
			// 
			this.activeAreaPanel.BackColor = System.Drawing.SystemColors.Control;
			this.activeAreaPanel.BorderStyle = BorderStyle.FixedSingle;
			this.activeAreaPanel.Controls.Add(this.VKSettingLabel);
			this.activeAreaPanel.Controls.Add(this.ClearButton);
			this.activeAreaPanel.Controls.Add(this.cancelButton);
			this.activeAreaPanel.Controls.Add(this.OKButton);
			this.activeAreaPanel.Controls.Add(this.saveButton);
			this.activeAreaPanel.Controls.Add(this.loadButton);
			this.activeAreaPanel.Controls.Add(this.activeAreaLabel);
			resources.ApplyResources(this.activeAreaPanel, "activeAreaPanel");
			this.activeAreaPanel.Name = "activeAreaPanel";
			// 
			// VKSettingLabel
			// 
			resources.ApplyResources(this.VKSettingLabel, "VKSettingLabel");
			this.VKSettingLabel.Name = "VKSettingLabel";
			// 
			// ClearButton
			// 
			resources.ApplyResources(this.ClearButton, "ClearButton");
			this.ClearButton.Name = "ClearButton";
			this.ClearButton.UseVisualStyleBackColor = true;
			this.ClearButton.Click += new EventHandler(this.ClearButton_Click);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			// 
			// OKButton
			// 
			resources.ApplyResources(this.OKButton, "OKButton");
			this.OKButton.Name = "OKButton";
			this.OKButton.UseVisualStyleBackColor = true;
			this.OKButton.Click += new EventHandler(this.OKButton_Click);
			// 
			// saveButton
			// 
			resources.ApplyResources(this.saveButton, "saveButton");
			this.saveButton.Name = "saveButton";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new EventHandler(this.saveButton_Click);
			// 
			// loadButton
			// 
			resources.ApplyResources(this.loadButton, "loadButton");
			this.loadButton.Name = "loadButton";
			this.loadButton.UseVisualStyleBackColor = true;
			this.loadButton.Click += new EventHandler(this.loadButton_Click);
			// 
			// activeAreaLabel
			// 
			resources.ApplyResources(this.activeAreaLabel, "activeAreaLabel");
			this.activeAreaLabel.Name = "activeAreaLabel";
			// 
			// PreviewStringProvider
			// 
			resources.ApplyResources(this.PreviewStringProvider, "PreviewStringProvider");
			// 
			// PreviewControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.activeAreaPanel);
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PreviewControl";
			this.activeAreaPanel.ResumeLayout(false);
			this.activeAreaPanel.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
