/*
 * Builds the settings for a key group on the right side only. GetValue turns the six numeric boxes
 * into a single toolbar model whose horizontal offset goes into the right margin. The position
 * reported for the group is Right.
 */
using System.Windows.Forms;


namespace Gardenor.ProductModelGeneratorSimplified {
    public partial class RightVirtualKeyControl : VirtualKeyGroupControl {
        public RightVirtualKeyControl() {
            InitializeComponent();

            // Runs after InitializeComponent, which creates the group box and the string provider
            // used here.
            VKGroupGroupBox.Text = this.rightVKStringProvider.Right;
        }

        public override ToolbarPosition GetVirtualKeyGroupPosition() {
            return ToolbarPosition.Right;
        }

        public override ToolbarModel[] GetValue(byte beginValue) {
            ToolbarModel[] models = new ToolbarModel[ 1 ];

            ToolbarModel right = new ToolbarModel();
            right.pos = ToolbarPosition.Right;
            right.isValid = true;
            right.margin = new MarginSize() {
                Left = 0,
                Right = ( float )OAOffsetXEasyEditNumericUpDown.Value,
                Top = ( float )OAOffsetYEasyEditNumericUpDown.Value,
                Bottom = 0
            };
            right.sizeWidth = ( float )VKSizeWidthEasyEditNumericUpDown.Value;
            right.sizeHeight = ( float )VKSizeHeightEasyEditNumericUpDown.Value;
            right.offsetX = 0;
            // Key height plus the gap between keys, e.g. a height of 8.0 and a space of 1.5 give
            // 9.5.
            right.offsetY = ( float )VKSpaceEasyEditNumericUpDown.Value + right.sizeHeight;
            // The cast truncates, and the designer caps the count box at 128.
            right.keyCount = ( int )VKCountEasyEditNumericUpDown.Value;
            right.firestKeyValue = beginValue;
            models[ 0 ] = right;

            return models;
        }

        /// <summary>
        /// Empty so that the base version, which throws NotSupportedException, is not called.
        /// </summary>
        public override void SetOpenAreaPaddingX( decimal openAreaWidth ) { }
    }
}
