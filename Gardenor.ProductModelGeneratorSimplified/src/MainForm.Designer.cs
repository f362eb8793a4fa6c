namespace Gardenor.ProductModelGeneratorSimplified
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Button GenerateButton;
        private System.Windows.Forms.Label ModelLabel;
        private System.Windows.Forms.TextBox ModelTextBox;
        private System.Windows.Forms.Button AutoModelButton;
        private FcbStatusControl ModelFcbStatusControl;
        private System.Windows.Forms.TabControl MainTabControl;
        private System.Windows.Forms.TabPage ProductParametersTabPage;
        private System.Windows.Forms.TabPage FcbStatusTabPage;
        private ProductParametersControl productParametersControl;
        private System.Windows.Forms.CheckBox withKeyboardInvokerCheckBox;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.GenerateButton = new System.Windows.Forms.Button();
            this.ModelLabel = new System.Windows.Forms.Label();
            this.AutoModelButton = new System.Windows.Forms.Button();
            this.MainTabControl = new System.Windows.Forms.TabControl();
            this.ProductParametersTabPage = new System.Windows.Forms.TabPage();
            this.productParametersControl = new Gardenor.ProductModelGeneratorSimplified.ProductParametersControl();
            this.FcbStatusTabPage = new System.Windows.Forms.TabPage();
            this.ModelFcbStatusControl = new Gardenor.ProductModelGeneratorSimplified.FcbStatusControl();
            this.ModelTextBox = new System.Windows.Forms.TextBox();
            this.withKeyboardInvokerCheckBox = new System.Windows.Forms.CheckBox();
            this.MainTabControl.SuspendLayout();
            this.ProductParametersTabPage.SuspendLayout();
            this.FcbStatusTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // GenerateButton
            // 
            resources.ApplyResources(this.GenerateButton, "GenerateButton");
            this.GenerateButton.Name = "GenerateButton";
            this.GenerateButton.UseVisualStyleBackColor = true;
            this.GenerateButton.Click += new System.EventHandler(this.GenerateButton_Click);
            // 
            // ModelLabel
            // 
            resources.ApplyResources(this.ModelLabel, "ModelLabel");
            this.ModelLabel.Name = "ModelLabel";
            // 
            // AutoModelButton
            // 
            resources.ApplyResources(this.AutoModelButton, "AutoModelButton");
            this.AutoModelButton.Name = "AutoModelButton";
            this.AutoModelButton.UseVisualStyleBackColor = true;
            this.AutoModelButton.Click += new System.EventHandler(this.AutoModelButton_Click);
            // 
            // MainTabControl
            // 
            resources.ApplyResources(this.MainTabControl, "MainTabControl");
            this.MainTabControl.Controls.Add(this.ProductParametersTabPage);
            this.MainTabControl.Controls.Add(this.FcbStatusTabPage);
            this.MainTabControl.Name = "MainTabControl";
            this.MainTabControl.SelectedIndex = 0;
            // 
            // ProductParametersTabPage
            // 
            resources.ApplyResources(this.ProductParametersTabPage, "ProductParametersTabPage");
            this.ProductParametersTabPage.BackColor = System.Drawing.Color.Transparent;
            this.ProductParametersTabPage.Controls.Add(this.productParametersControl);
            this.ProductParametersTabPage.Name = "ProductParametersTabPage";
            // 
            // productParametersControl
            // 
            resources.ApplyResources(this.productParametersControl, "productParametersControl");
            this.productParametersControl.Name = "productParametersControl";
            // 
            // FcbStatusTabPage
            // 
            resources.ApplyResources(this.FcbStatusTabPage, "FcbStatusTabPage");
            this.FcbStatusTabPage.Controls.Add(this.ModelFcbStatusControl);
            this.FcbStatusTabPage.Name = "FcbStatusTabPage";
            this.FcbStatusTabPage.UseVisualStyleBackColor = true;
            // 
            // ModelFcbStatusControl
            // 
            resources.ApplyResources(this.ModelFcbStatusControl, "ModelFcbStatusControl");
            this.ModelFcbStatusControl.BackColor = System.Drawing.SystemColors.Control;
            this.ModelFcbStatusControl.Name = "ModelFcbStatusControl";
            // 
            // ModelTextBox
            // 
            resources.ApplyResources(this.ModelTextBox, "ModelTextBox");
            this.ModelTextBox.Name = "ModelTextBox";
            // 
            // withKeyboardInvokerCheckBox
            // 
            resources.ApplyResources(this.withKeyboardInvokerCheckBox, "withKeyboardInvokerCheckBox");
            this.withKeyboardInvokerCheckBox.Name = "withKeyboardInvokerCheckBox";
            this.withKeyboardInvokerCheckBox.UseVisualStyleBackColor = true;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.withKeyboardInvokerCheckBox);
            this.Controls.Add(this.MainTabControl);
            this.Controls.Add(this.AutoModelButton);
            this.Controls.Add(this.ModelTextBox);
            this.Controls.Add(this.ModelLabel);
            this.Controls.Add(this.GenerateButton);
            this.Name = "MainForm";
            this.Controls.SetChildIndex(this.GenerateButton, 0);
            this.Controls.SetChildIndex(this.ModelLabel, 0);
            this.Controls.SetChildIndex(this.ModelTextBox, 0);
            this.Controls.SetChildIndex(this.AutoModelButton, 0);
            this.Controls.SetChildIndex(this.MainTabControl, 0);
            this.Controls.SetChildIndex(this.withKeyboardInvokerCheckBox, 0);
            this.MainTabControl.ResumeLayout(false);
            this.ProductParametersTabPage.ResumeLayout(false);
            this.FcbStatusTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
