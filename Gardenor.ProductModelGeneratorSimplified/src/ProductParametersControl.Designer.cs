namespace Gardenor.ProductModelGeneratorSimplified
{
    partial class ProductParametersControl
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductParametersControl));
            this.ProductParameterSplitContainer = new System.Windows.Forms.SplitContainer();
            this.KeyboardInvokerSettingButton = new System.Windows.Forms.Button();
            this.previewButton = new System.Windows.Forms.Button();
            this.productTypeComboBox = new System.Windows.Forms.ComboBox();
            this.ProductTypeLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ProductParameterSplitContainer)).BeginInit();
            this.ProductParameterSplitContainer.Panel1.SuspendLayout();
            this.ProductParameterSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // ProductParameterSplitContainer
            // 
            resources.ApplyResources(this.ProductParameterSplitContainer, "ProductParameterSplitContainer");
            this.ProductParameterSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.ProductParameterSplitContainer.Name = "ProductParameterSplitContainer";
            // 
            // ProductParameterSplitContainer.Panel1
            // 
            resources.ApplyResources(this.ProductParameterSplitContainer.Panel1, "ProductParameterSplitContainer.Panel1");
            this.ProductParameterSplitContainer.Panel1.Controls.Add(this.KeyboardInvokerSettingButton);
            this.ProductParameterSplitContainer.Panel1.Controls.Add(this.previewButton);
            this.ProductParameterSplitContainer.Panel1.Controls.Add(this.productTypeComboBox);
            this.ProductParameterSplitContainer.Panel1.Controls.Add(this.ProductTypeLabel);
            // 
            // ProductParameterSplitContainer.Panel2
            // 
            resources.ApplyResources(this.ProductParameterSplitContainer.Panel2, "ProductParameterSplitContainer.Panel2");
            // 
            // KeyboardInvokerSettingButton
            // 
            resources.ApplyResources(this.KeyboardInvokerSettingButton, "KeyboardInvokerSettingButton");
            this.KeyboardInvokerSettingButton.Name = "KeyboardInvokerSettingButton";
            this.KeyboardInvokerSettingButton.UseVisualStyleBackColor = true;
            this.KeyboardInvokerSettingButton.Click += new System.EventHandler(this.KeyboardInvokerSettingButton_Click);
            // 
            // previewButton
            // 
            resources.ApplyResources(this.previewButton, "previewButton");
            this.previewButton.Name = "previewButton";
            this.previewButton.UseVisualStyleBackColor = true;
            this.previewButton.Click += new System.EventHandler(this.previewButton_Click);
            // 
            // productTypeComboBox
            // 
            resources.ApplyResources(this.productTypeComboBox, "productTypeComboBox");
            this.productTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.productTypeComboBox.FormattingEnabled = true;
            this.productTypeComboBox.Name = "productTypeComboBox";
            // 
            // ProductTypeLabel
            // 
            resources.ApplyResources(this.ProductTypeLabel, "ProductTypeLabel");
            this.ProductTypeLabel.Name = "ProductTypeLabel";
            // 
            // ProductParametersControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ProductParameterSplitContainer);
            this.Name = "ProductParametersControl";
            this.ProductParameterSplitContainer.Panel1.ResumeLayout(false);
            this.ProductParameterSplitContainer.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProductParameterSplitContainer)).EndInit();
            this.ProductParameterSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer ProductParameterSplitContainer;
        private System.Windows.Forms.Label ProductTypeLabel;
        private System.Windows.Forms.ComboBox productTypeComboBox;
        private System.Windows.Forms.Button previewButton;
        private System.Windows.Forms.Button KeyboardInvokerSettingButton;
    }
}
