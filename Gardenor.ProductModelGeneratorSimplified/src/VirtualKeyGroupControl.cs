using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Gardenor.ProductModelGeneratorSimplified {
    /// <summary>
    /// Base for the left, right and both-sides key group panels. It stays concrete, not abstract,
    /// so the forms designer can create it. Every subclass must override the three virtual methods
    /// below, or the call throws.
    /// </summary>
    public class VirtualKeyGroupControl : UserControl {
        public decimal openAreaWidth = 0;

        public VirtualKeyGroupControl() {
            InitializeComponent();
        }

        /// <summary>
        /// Tells the caller which side or sides this group covers.
        /// </summary>
        public virtual ToolbarPosition GetVirtualKeyGroupPosition() {
            throw new NotSupportedException();
        }

        /// <summary>
        /// beginValue becomes firestKeyValue, the value of the first key in each returned model.
        /// </summary>
        public virtual ToolbarModel[] GetValue( byte beginValue ) {
            throw new NotSupportedException();
        }

        public virtual void SetOpenAreaPaddingX( decimal openAreaWidth ) {
            throw new NotSupportedException();
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        #endregion
    }
}
