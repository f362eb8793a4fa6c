namespace Gardenor.ProductModelGeneratorSimplified {
    partial class RightVirtualKeyControl {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( RightVirtualKeyControl ) );
            this.VKGroupGroupBox = new System.Windows.Forms.GroupBox();
            this.VKCountEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.OAOffsetXEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.VKSpaceLabel = new System.Windows.Forms.Label();
            this.OAOffsetYLabel = new System.Windows.Forms.Label();
            this.VKCountlabel = new System.Windows.Forms.Label();
            this.VKSizeHeightEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.OAOffsetXLabel = new System.Windows.Forms.Label();
            this.VKSizeWidthEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.VKSpaceEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.OAOffsetYEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.VKSizeHeightLabel = new System.Windows.Forms.Label();
            this.VKSizeWidthLabel = new System.Windows.Forms.Label();
            this.VKSizeLabel = new System.Windows.Forms.Label();
            this.rightVKStringProvider = new Gardenor.Client.Assembler.StringProvider( this.components );
            this.VKGroupGroupBox.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.VKCountEasyEditNumericUpDown ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.OAOffsetXEasyEditNumericUpDown ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.VKSizeHeightEasyEditNumericUpDown ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.VKSizeWidthEasyEditNumericUpDown ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.VKSpaceEasyEditNumericUpDown ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.OAOffsetYEasyEditNumericUpDown ) ).BeginInit();
            this.SuspendLayout();
            // 
            // VKGroupGroupBox
            // 
            this.VKGroupGroupBox.Controls.Add( this.VKCountEasyEditNumericUpDown );
            this.VKGroupGroupBox.Controls.Add( this.OAOffsetXEasyEditNumericUpDown );
            this.VKGroupGroupBox.Controls.Add( this.VKSpaceLabel );
            this.VKGroupGroupBox.Controls.Add( this.OAOffsetYLabel );
            this.VKGroupGroupBox.Controls.Add( this.VKCountlabel );
            this.VKGroupGroupBox.Controls.Add( this.VKSizeHeightEasyEditNumericUpDown );
            this.VKGroupGroupBox.Controls.Add( this.OAOffsetXLabel );
            this.VKGroupGroupBox.Controls.Add( this.VKSizeWidthEasyEditNumericUpDown );
            this.VKGroupGroupBox.Controls.Add( this.VKSpaceEasyEditNumericUpDown );
            this.VKGroupGroupBox.Controls.Add( this.OAOffsetYEasyEditNumericUpDown );
            this.VKGroupGroupBox.Controls.Add( this.VKSizeHeightLabel );
            this.VKGroupGroupBox.Controls.Add( this.VKSizeWidthLabel );
            this.VKGroupGroupBox.Controls.Add( this.VKSizeLabel );
            resources.ApplyResources( this.VKGroupGroupBox, "VKGroupGroupBox" );
            this.VKGroupGroupBox.Name = "VKGroupGroupBox";
            this.VKGroupGroupBox.TabStop = false;
            // 
            // VKCountEasyEditNumericUpDown
            // 
            resources.ApplyResources( this.VKCountEasyEditNumericUpDown, "VKCountEasyEditNumericUpDown" );
            this.VKCountEasyEditNumericUpDown.Maximum = new decimal( new int[] {
            128,
            0,
            0,
            0} );
            this.VKCountEasyEditNumericUpDown.Name = "VKCountEasyEditNumericUpDown";
            // 
            // OAOffsetXEasyEditNumericUpDown
            // 
            this.OAOffsetXEasyEditNumericUpDown.DecimalPlaces = 1;
            resources.ApplyResources( this.OAOffsetXEasyEditNumericUpDown, "OAOffsetXEasyEditNumericUpDown" );
            this.OAOffsetXEasyEditNumericUpDown.Maximum = new decimal( new int[] {
            3000,
            0,
            0,
            0} );
            this.OAOffsetXEasyEditNumericUpDown.Name = "OAOffsetXEasyEditNumericUpDown";
            // 
            // VKSpaceLabel
            // 
            resources.ApplyResources( this.VKSpaceLabel, "VKSpaceLabel" );
            this.VKSpaceLabel.Name = "VKSpaceLabel";
            // 
            // OAOffsetYLabel
            // 
            resources.ApplyResources( this.OAOffsetYLabel, "OAOffsetYLabel" );
            this.OAOffsetYLabel.Name = "OAOffsetYLabel";
            // 
            // VKCountlabel
            // 
            resources.ApplyResources( this.VKCountlabel, "VKCountlabel" );
            this.VKCountlabel.Name = "VKCountlabel";
            // 
            // VKSizeHeightEasyEditNumericUpDown
            // 
            this.VKSizeHeightEasyEditNumericUpDown.DecimalPlaces = 1;
            resources.ApplyResources( this.VKSizeHeightEasyEditNumericUpDown, "VKSizeHeightEasyEditNumericUpDown" );
            this.VKSizeHeightEasyEditNumericUpDown.Maximum = new decimal( new int[] {
            3000,
            0,
            0,
            0} );
            this.VKSizeHeightEasyEditNumericUpDown.Name = "VKSizeHeightEasyEditNumericUpDown";
            // 
            // OAOffsetXLabel
            // 
            resources.ApplyResources( this.OAOffsetXLabel, "OAOffsetXLabel" );
            this.OAOffsetXLabel.Name = "OAOffsetXLabel";
            // 
            // VKSizeWidthEasyEditNumericUpDown
            // 
            this.VKSizeWidthEasyEditNumericUpDown.DecimalPlaces = 1;
            resources.ApplyResources( this.VKSizeWidthEasyEditNumericUpDown, "VKSizeWidthEasyEditNumericUpDown" );
            this.VKSizeWidthEasyEditNumericUpDown.Maximum = new decimal( new int[] {
            3000,
            0,
            0,
            0} );
            this.VKSizeWidthEasyEditNumericUpDown.Name = "VKSizeWidthEasyEditNumericUpDown";
            // 
            // VKSpaceEasyEditNumericUpDown
            // 
            this.VKSpaceEasyEditNumericUpDown.DecimalPlaces = 1;
            resources.ApplyResources( this.VKSpaceEasyEditNumericUpDown, "VKSpaceEasyEditNumericUpDown" );
            this.VKSpaceEasyEditNumericUpDown.Maximum = new decimal( new int[] {
            3000,
            0,
            0,
            0} );
            this.VKSpaceEasyEditNumericUpDown.Name = "VKSpaceEasyEditNumericUpDown";
            // 
            // OAOffsetYEasyEditNumericUpDown
            // 
            this.OAOffsetYEasyEditNumericUpDown.DecimalPlaces = 1;
            resources.ApplyResources( this.OAOffsetYEasyEditNumericUpDown, "OAOffsetYEasyEditNumericUpDown" );
            this.OAOffsetYEasyEditNumericUpDown.Maximum = new decimal( new int[] {
            3000,
            0,
            0,
            0} );
            this.OAOffsetYEasyEditNumericUpDown.Name = "OAOffsetYEasyEditNumericUpDown";
            // 
            // VKSizeHeightLabel
            // 
            resources.ApplyResources( this.VKSizeHeightLabel, "VKSizeHeightLabel" );
            this.VKSizeHeightLabel.Name = "VKSizeHeightLabel";
            // 
            // VKSizeWidthLabel
            // 
            resources.ApplyResources( this.VKSizeWidthLabel, "VKSizeWidthLabel" );
            this.VKSizeWidthLabel.Name = "VKSizeWidthLabel";
            // 
            // VKSizeLabel
            // 
            resources.ApplyResources( this.VKSizeLabel, "VKSizeLabel" );
            this.VKSizeLabel.Name = "VKSizeLabel";
            // 
            // rightVKStringProvider
            // 
            resources.ApplyResources( this.rightVKStringProvider, "rightVKStringProvider" );
            // 
            // RightVirtualKeyControl
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.VKGroupGroupBox );
            this.Name = "RightVirtualKeyControl";
            this.VKGroupGroupBox.ResumeLayout( false );
            this.VKGroupGroupBox.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.VKCountEasyEditNumericUpDown ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.OAOffsetXEasyEditNumericUpDown ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.VKSizeHeightEasyEditNumericUpDown ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.VKSizeWidthEasyEditNumericUpDown ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.VKSpaceEasyEditNumericUpDown ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.OAOffsetYEasyEditNumericUpDown ) ).EndInit();
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.GroupBox VKGroupGroupBox;
        private Common.Controls.EasyEditNumericUpDown VKCountEasyEditNumericUpDown;
        private Common.Controls.EasyEditNumericUpDown OAOffsetXEasyEditNumericUpDown;
        private System.Windows.Forms.Label VKSpaceLabel;
        private System.Windows.Forms.Label OAOffsetYLabel;
        private System.Windows.Forms.Label VKCountlabel;
        private Common.Controls.EasyEditNumericUpDown VKSizeHeightEasyEditNumericUpDown;
        private System.Windows.Forms.Label OAOffsetXLabel;
        private Common.Controls.EasyEditNumericUpDown VKSizeWidthEasyEditNumericUpDown;
        private Common.Controls.EasyEditNumericUpDown VKSpaceEasyEditNumericUpDown;
        private Common.Controls.EasyEditNumericUpDown OAOffsetYEasyEditNumericUpDown;
        private System.Windows.Forms.Label VKSizeHeightLabel;
        private System.Windows.Forms.Label VKSizeWidthLabel;
        private System.Windows.Forms.Label VKSizeLabel;
        private Client.Assembler.StringProvider rightVKStringProvider;
    }
}
