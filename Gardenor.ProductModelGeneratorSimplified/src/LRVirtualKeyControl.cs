/*
 * Edits one set of key-group settings that is applied to both the left and the right side.
 * GetValue reads the six numeric boxes built by InitializeComponent and turns them into a left
 * toolbar model. It then clones that model into a mirrored right one, and the position reported
 * for the group is LeftRight.
 */
using System.Windows.Forms;


namespace Gardenor.ProductModelGeneratorSimplified {
    public partial class LRVirtualKeyControl : VirtualKeyGroupControl {
        public LRVirtualKeyControl() {
            InitializeComponent();

            // Set after InitializeComponent, which creates both the group box and the string
            // provider; this replaces any caption applied from resources.
            VKGroupGroupBox.Text = this.leftRightVKStringProvider.LeftRight;
        }

        public override ToolbarPosition GetVirtualKeyGroupPosition() {
            return ToolbarPosition.LeftRight;
        }

        public override ToolbarModel[] GetValue(byte beginValue) {
            ToolbarModel[] models = new ToolbarModel[ 2 ];

            ToolbarModel left = new ToolbarModel();
            left.pos = ToolbarPosition.Left;
            left.isValid = true;
            left.margin = new MarginSize() {
                Left = ( float )OAOffsetXEasyEditNumericUpDown.Value,
                Right = 0,
                Top = ( float )OAOffsetYEasyEditNumericUpDown.Value,
                Bottom = 0
            };
            left.sizeWidth = ( float )VKSizeWidthEasyEditNumericUpDown.Value;
            left.sizeHeight = ( float )VKSizeHeightEasyEditNumericUpDown.Value;
            left.offsetX = 0;
            // Key height plus the gap between keys, e.g. a height of 10.5 and a space of 2.0 give
            // 12.5.
            left.offsetY = ( float )VKSpaceEasyEditNumericUpDown.Value + left.sizeHeight;
            // The decimal-to-int cast truncates; the designer caps the count box at 128.
            left.keyCount = ( int )VKCountEasyEditNumericUpDown.Value;
            left.firestKeyValue = beginValue;
            models[ 0 ] = left;

            // The right model starts as a clone of the left one, then moves the horizontal offset
            // from the left margin to the right margin.
            models[ 1 ] = ( ToolbarModel )left.Clone();
            models[ 1 ].pos = ToolbarPosition.Right;
            models[ 1 ].margin.Left = 0;
            models[ 1 ].margin.Right = left.margin.Left;

            return models;
        }

        /// <summary>
        /// Left empty so the base version, which throws NotSupportedException, is never reached.
        /// </summary>
        public override void SetOpenAreaPaddingX( decimal openAreaWidth ) { }
    }
}
