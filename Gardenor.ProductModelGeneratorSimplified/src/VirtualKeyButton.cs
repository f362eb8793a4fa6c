/*
 * A button that also stores a key event and a byte key value, both left unset by the constructor.
 */
using System.Windows.Forms;

using Gardenor.Otd;

namespace Gardenor.ProductModelGeneratorSimplified {
    public partial class VirtualKeyButton : Button {
        public KeyEvent keyEvent {
            get;
            set;
        }

        public byte keyValue {
            get;
            set;
        }

        public VirtualKeyButton() {
            InitializeComponent();
        }
    }
}
