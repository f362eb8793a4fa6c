using System.Drawing;
using System.Windows.Forms;

namespace Gardenor.ProductModelGeneratorSimplified {
	public partial class KeyEventSetting {
		private System.ComponentModel.IContainer components;

		private Label keyValueLabel;

		private TextBox keyEventTextBox;

		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) this.components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.keyValueLabel = new Label();
			this.keyEventTextBox = new TextBox();
			this.SuspendLayout();
			// 
			// keyValueLabel
			// 
			this.keyValueLabel.AutoSize = true;
			this.keyValueLabel.Location = new Point(12, 4);
			this.keyValueLabel.Name = "keyValueLabel";
			this.keyValueLabel.Size = new Size(41, 12);
			this.keyValueLabel.TabIndex = 0;
			this.keyValueLabel.Text = "label1";
			// 
			// keyEventTextBox
			// 
			this.keyEventTextBox.Location = new Point(59, 1);
			this.keyEventTextBox.Name = "keyEventTextBox";
			this.keyEventTextBox.Size = new Size(199, 21);
			this.keyEventTextBox.TabIndex = 1;
			// 
			// KeyEventSetting
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.keyEventTextBox);
			this.Controls.Add(this.keyValueLabel);
			this.Name = "KeyEventSetting";
			this.Size = new Size(273, 24);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
