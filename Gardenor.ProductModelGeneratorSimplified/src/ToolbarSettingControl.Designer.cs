using System.Windows.Forms;
using Gardenor.Client.Assembler;

namespace Gardenor.ProductModelGeneratorSimplified
{
    partial class ToolbarSettingControl
    {
        private System.ComponentModel.IContainer components;
        private SplitContainer ControlSplitContainer;
        private Label VKGroupDockLabel;
        private FlowLayoutPanel toolbarItemFlowLayoutPanel;
        private FlowLayoutPanel VKGroupDockFlowLayoutPanel;
        private StringProvider toolbarSettingStringProvider;
        private CheckBox isKeyBeginValueSameCheckBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolbarSettingControl));
            this.ControlSplitContainer = new System.Windows.Forms.SplitContainer();
            this.isKeyBeginValueSameCheckBox = new System.Windows.Forms.CheckBox();
            this.VKGroupDockFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.VKGroupDockLabel = new System.Windows.Forms.Label();
            this.toolbarItemFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.toolbarSettingStringProvider = new Gardenor.Client.Assembler.StringProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ControlSplitContainer)).BeginInit();
            this.ControlSplitContainer.Panel1.SuspendLayout();
            this.ControlSplitContainer.Panel2.SuspendLayout();
            this.ControlSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // ControlSplitContainer
            // 
            resources.ApplyResources(this.ControlSplitContainer, "ControlSplitContainer");
            this.ControlSplitContainer.Name = "ControlSplitContainer";
            // 
            // ControlSplitContainer.Panel1
            // 
            resources.ApplyResources(this.ControlSplitContainer.Panel1, "ControlSplitContainer.Panel1");
            this.ControlSplitContainer.Panel1.Controls.Add(this.isKeyBeginValueSameCheckBox);
            this.ControlSplitContainer.Panel1.Controls.Add(this.VKGroupDockFlowLayoutPanel);
            this.ControlSplitContainer.Panel1.Controls.Add(this.VKGroupDockLabel);
            // 
            // ControlSplitContainer.Panel2
            // 
            resources.ApplyResources(this.ControlSplitContainer.Panel2, "ControlSplitContainer.Panel2");
            this.ControlSplitContainer.Panel2.Controls.Add(this.toolbarItemFlowLayoutPanel);
            this.ControlSplitContainer.TabStop = false;
            // 
            // isKeyBeginValueSameCheckBox
            // 
            resources.ApplyResources(this.isKeyBeginValueSameCheckBox, "isKeyBeginValueSameCheckBox");
            this.isKeyBeginValueSameCheckBox.Checked = true;
            this.isKeyBeginValueSameCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isKeyBeginValueSameCheckBox.Name = "isKeyBeginValueSameCheckBox";
            this.isKeyBeginValueSameCheckBox.UseVisualStyleBackColor = true;
            // 
            // VKGroupDockFlowLayoutPanel
            // 
            resources.ApplyResources(this.VKGroupDockFlowLayoutPanel, "VKGroupDockFlowLayoutPanel");
            this.VKGroupDockFlowLayoutPanel.Name = "VKGroupDockFlowLayoutPanel";
            // 
            // VKGroupDockLabel
            // 
            resources.ApplyResources(this.VKGroupDockLabel, "VKGroupDockLabel");
            this.VKGroupDockLabel.Name = "VKGroupDockLabel";
            // 
            // toolbarItemFlowLayoutPanel
            // 
            resources.ApplyResources(this.toolbarItemFlowLayoutPanel, "toolbarItemFlowLayoutPanel");
            this.toolbarItemFlowLayoutPanel.Name = "toolbarItemFlowLayoutPanel";
            // 
            // toolbarSettingStringProvider
            // 
            resources.ApplyResources(this.toolbarSettingStringProvider, "toolbarSettingStringProvider");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ControlSplitContainer);
            this.Name = "ToolbarSettingControl";
            this.ControlSplitContainer.Panel1.ResumeLayout(false);
            this.ControlSplitContainer.Panel1.PerformLayout();
            this.ControlSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ControlSplitContainer)).EndInit();
            this.ControlSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
