/*
 * Edits one bottom-edge row of virtual keys and turns the entered values into a ToolbarModel.
 * Changing the key count, key width or spacing recentres the row inside the open area. The result
 * goes into a horizontal offset box that the user cannot edit. The last open area width is stored
 * so these recalculations can reuse it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Gardenor.ProductModelGeneratorSimplified
{
	public class BottomVirtualKeyControl : VirtualKeyGroupControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox VKGroupGroupBox;
		private Gardenor.Common.Controls.EasyEditNumericUpDown VKCountEasyEditNumericUpDown;
		private System.Windows.Forms.Label VKSpaceLabel;
		private System.Windows.Forms.Label OAOffsetYLabel;
		private System.Windows.Forms.Label VKCountlabel;
		private Gardenor.Common.Controls.EasyEditNumericUpDown VKSizeHeightEasyEditNumericUpDown;
		private Gardenor.Common.Controls.EasyEditNumericUpDown VKSizeWidthEasyEditNumericUpDown;
		private Gardenor.Common.Controls.EasyEditNumericUpDown VKSpaceEasyEditNumericUpDown;
		private Gardenor.Common.Controls.EasyEditNumericUpDown OAOffsetYEasyEditNumericUpDown;
		private System.Windows.Forms.Label VKSizeHeightLabel;
		private System.Windows.Forms.Label VKSizeWidthLabel;
		private System.Windows.Forms.Label VKSizeLabel;
		private System.Windows.Forms.Label OAOffsetXLabel;
		private Gardenor.Common.Controls.EasyEditNumericUpDown OAOffsetXEasyEditNumericUpDown;
		private Gardenor.Client.Assembler.StringProvider bottomVKStringProvider;

		public BottomVirtualKeyControl()
		{
			InitializeComponent();

			// The string provider only exists after InitializeComponent, so the caption is set
			// afterwards.
			VKGroupGroupBox.Text = bottomVKStringProvider.Bottom;
			// This offset is filled in by SetOpenAreaPaddingX, not typed by the user.
			OAOffsetXEasyEditNumericUpDown.Enabled = false;
			// Until a real width arrives, recentring works against zero.
			openAreaWidth = 0m;
		}

		public override ToolbarPosition GetVirtualKeyGroupPosition()
		{
			return ToolbarPosition.Bottom;
		}

		// Get current state value.
		public override ToolbarModel[] GetValue(byte beginValue)
		{
			ToolbarModel[] virtualKeyGroups = new ToolbarModel[1];
			ToolbarModel toolbarModel = new ToolbarModel();
		
			toolbarModel.pos			= ToolbarPosition.Bottom;
			toolbarModel.isValid		= true;

			MarginSize margin = new MarginSize();
			margin.Left = 0;
			margin.Right = 0;
			margin.Top = 0;
			// Only the bottom margin is used, taken from the vertical offset box.
			margin.Bottom = (float)OAOffsetYEasyEditNumericUpDown.Value;
			toolbarModel.margin			= margin;

			toolbarModel.sizeWidth		= (float)VKSizeWidthEasyEditNumericUpDown.Value;
			toolbarModel.sizeHeight		= (float)VKSizeHeightEasyEditNumericUpDown.Value;
			// offsetX is the pitch from one key to the next, width plus gap; width 40 and spacing
			// 10 give 50.
			toolbarModel.offsetX		= (float)VKSpaceEasyEditNumericUpDown.Value + toolbarModel.sizeWidth;
			toolbarModel.offsetY		= 0;
			toolbarModel.keyCount		= (int)VKCountEasyEditNumericUpDown.Value;
			toolbarModel.firestKeyValue	= beginValue;

			virtualKeyGroups[0] = toolbarModel;

			return virtualKeyGroups;
		}

		// Recalculate openAreaPaddingX.
		void OpenAreaPaddingXValueChanged(object sender, EventArgs e)
		{
			// The handler has no width of its own, so it reuses the stored one.
			SetOpenAreaPaddingX(this.openAreaWidth);
		}

		// Update openAreaPaddingX.
		// 参数列表,openArea的宽度
		public override void SetOpenAreaPaddingX(decimal openAreaWidth)
		{
			this.openAreaWidth = openAreaWidth;

			// GetValue is only used here to read the current width, pitch and count.
			ToolbarModel[] vkGroup = GetValue(0);

			// 总宽度
			float totalGroupWidth = vkGroup[0].sizeWidth + vkGroup[0].offsetX * (vkGroup[0].keyCount - 1);
			// Half the leftover space goes on each side: an area of 300 gives (300-140)/2 = 80. A
			// row wider than the area gives a negative value, which this box's range allows.
			OAOffsetXEasyEditNumericUpDown.Value = (openAreaWidth - (decimal)totalGroupWidth) / 2.0m;
		}

#region Virtual Key Group UI
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the string provider, so disposing it releases that too.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BottomVirtualKeyControl));
			this.VKGroupGroupBox = new System.Windows.Forms.GroupBox();
			this.OAOffsetXLabel = new System.Windows.Forms.Label();
			this.OAOffsetXEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
			this.VKCountEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
			this.VKSpaceLabel = new System.Windows.Forms.Label();
			this.OAOffsetYLabel = new System.Windows.Forms.Label();
			this.VKCountlabel = new System.Windows.Forms.Label();
			this.VKSizeHeightEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
			this.VKSizeWidthEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
			this.VKSpaceEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
			this.OAOffsetYEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
			this.VKSizeHeightLabel = new System.Windows.Forms.Label();
			this.VKSizeWidthLabel = new System.Windows.Forms.Label();
			this.VKSizeLabel = new System.Windows.Forms.Label();
			this.bottomVKStringProvider = new Gardenor.Client.Assembler.StringProvider(this.components);
			this.VKGroupGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.OAOffsetXEasyEditNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VKCountEasyEditNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VKSizeHeightEasyEditNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VKSizeWidthEasyEditNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VKSpaceEasyEditNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OAOffsetYEasyEditNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// VKGroupGroupBox
			// 
			resources.ApplyResources(this.VKGroupGroupBox, "VKGroupGroupBox");
			this.VKGroupGroupBox.Controls.Add(this.OAOffsetXLabel);
			this.VKGroupGroupBox.Controls.Add(this.OAOffsetXEasyEditNumericUpDown);
			this.VKGroupGroupBox.Controls.Add(this.VKCountEasyEditNumericUpDown);
			this.VKGroupGroupBox.Controls.Add(this.VKSpaceLabel);
			this.VKGroupGroupBox.Controls.Add(this.OAOffsetYLabel);
			this.VKGroupGroupBox.Controls.Add(this.VKCountlabel);
			this.VKGroupGroupBox.Controls.Add(this.VKSizeHeightEasyEditNumericUpDown);
			this.VKGroupGroupBox.Controls.Add(this.VKSizeWidthEasyEditNumericUpDown);
			this.VKGroupGroupBox.Controls.Add(this.VKSpaceEasyEditNumericUpDown);
			this.VKGroupGroupBox.Controls.Add(this.OAOffsetYEasyEditNumericUpDown);
			this.VKGroupGroupBox.Controls.Add(this.VKSizeHeightLabel);
			this.VKGroupGroupBox.Controls.Add(this.VKSizeWidthLabel);
			this.VKGroupGroupBox.Controls.Add(this.VKSizeLabel);
			this.VKGroupGroupBox.Name = "VKGroupGroupBox";
			this.VKGroupGroupBox.TabStop = false;
			// 
			// OAOffsetXLabel
			// 
			resources.ApplyResources(this.OAOffsetXLabel, "OAOffsetXLabel");
			this.OAOffsetXLabel.Name = "OAOffsetXLabel";
			// 
			// OAOffsetXEasyEditNumericUpDown
			// 
			resources.ApplyResources(this.OAOffsetXEasyEditNumericUpDown, "OAOffsetXEasyEditNumericUpDown");
			this.OAOffsetXEasyEditNumericUpDown.DecimalPlaces = 1;
			this.OAOffsetXEasyEditNumericUpDown.Maximum = new decimal(new int[] {
									3000,
									0,
									0,
									0});
			this.OAOffsetXEasyEditNumericUpDown.Minimum = new decimal(new int[] {
									3000,
									0,
									0,
									-2147483648});
			this.OAOffsetXEasyEditNumericUpDown.Name = "OAOffsetXEasyEditNumericUpDown";
			// 
			// VKCountEasyEditNumericUpDown
			// 
			resources.ApplyResources(this.VKCountEasyEditNumericUpDown, "VKCountEasyEditNumericUpDown");
			this.VKCountEasyEditNumericUpDown.Maximum = new decimal(new int[] {
									128,
									0,
									0,
									0});
			this.VKCountEasyEditNumericUpDown.Name = "VKCountEasyEditNumericUpDown";
			this.VKCountEasyEditNumericUpDown.ValueChanged += new System.EventHandler(this.OpenAreaPaddingXValueChanged);
			// 
			// VKSpaceLabel
			// 
			resources.ApplyResources(this.VKSpaceLabel, "VKSpaceLabel");
			this.VKSpaceLabel.Name = "VKSpaceLabel";
			// 
			// OAOffsetYLabel
			// 
			resources.ApplyResources(this.OAOffsetYLabel, "OAOffsetYLabel");
			this.OAOffsetYLabel.Name = "OAOffsetYLabel";
			// 
			// VKCountlabel
			// 
			resources.ApplyResources(this.VKCountlabel, "VKCountlabel");
			this.VKCountlabel.Name = "VKCountlabel";
			// 
			// VKSizeHeightEasyEditNumericUpDown
			// 
			resources.ApplyResources(this.VKSizeHeightEasyEditNumericUpDown, "VKSizeHeightEasyEditNumericUpDown");
			this.VKSizeHeightEasyEditNumericUpDown.DecimalPlaces = 1;
			this.VKSizeHeightEasyEditNumericUpDown.Maximum = new decimal(new int[] {
									3000,
									0,
									0,
									0});
			this.VKSizeHeightEasyEditNumericUpDown.Name = "VKSizeHeightEasyEditNumericUpDown";
			// 
			// VKSizeWidthEasyEditNumericUpDown
			// 
			resources.ApplyResources(this.VKSizeWidthEasyEditNumericUpDown, "VKSizeWidthEasyEditNumericUpDown");
			this.VKSizeWidthEasyEditNumericUpDown.DecimalPlaces = 1;
			this.VKSizeWidthEasyEditNumericUpDown.Maximum = new decimal(new int[] {
									3000,
									0,
									0,
									0});
			this.VKSizeWidthEasyEditNumericUpDown.Name = "VKSizeWidthEasyEditNumericUpDown";
			this.VKSizeWidthEasyEditNumericUpDown.ValueChanged += new System.EventHandler(this.OpenAreaPaddingXValueChanged);
			// 
			// VKSpaceEasyEditNumericUpDown
			// 
			resources.ApplyResources(this.VKSpaceEasyEditNumericUpDown, "VKSpaceEasyEditNumericUpDown");
			this.VKSpaceEasyEditNumericUpDown.DecimalPlaces = 1;
			this.VKSpaceEasyEditNumericUpDown.Maximum = new decimal(new int[] {
									3000,
									0,
									0,
									0});
			this.VKSpaceEasyEditNumericUpDown.Name = "VKSpaceEasyEditNumericUpDown";
			this.VKSpaceEasyEditNumericUpDown.ValueChanged += new System.EventHandler(this.OpenAreaPaddingXValueChanged);
			// 
			// OAOffsetYEasyEditNumericUpDown
			// 
			resources.ApplyResources(this.OAOffsetYEasyEditNumericUpDown, "OAOffsetYEasyEditNumericUpDown");
			this.OAOffsetYEasyEditNumericUpDown.DecimalPlaces = 1;
			this.OAOffsetYEasyEditNumericUpDown.Maximum = new decimal(new int[] {
									3000,
									0,
									0,
									0});
			this.OAOffsetYEasyEditNumericUpDown.Name = "OAOffsetYEasyEditNumericUpDown";
			// 
			// VKSizeHeightLabel
			// 
			resources.ApplyResources(this.VKSizeHeightLabel, "VKSizeHeightLabel");
			this.VKSizeHeightLabel.Name = "VKSizeHeightLabel";
			// 
			// VKSizeWidthLabel
			// 
			resources.ApplyResources(this.VKSizeWidthLabel, "VKSizeWidthLabel");
			this.VKSizeWidthLabel.Name = "VKSizeWidthLabel";
			// 
			// VKSizeLabel
			// 
			resources.ApplyResources(this.VKSizeLabel, "VKSizeLabel");
			this.VKSizeLabel.Name = "VKSizeLabel";
			// 
			// bottomVKStringProvider
			// 
			resources.ApplyResources(this.bottomVKStringProvider, "bottomVKStringProvider");
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.VKGroupGroupBox);
			this.Name = "BottomVirtualKeyControl";
			this.VKGroupGroupBox.ResumeLayout(false);
			this.VKGroupGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.OAOffsetXEasyEditNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VKCountEasyEditNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VKSizeHeightEasyEditNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VKSizeWidthEasyEditNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VKSpaceEasyEditNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OAOffsetYEasyEditNumericUpDown)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		#endregion
	}
}
