/*
 * Shows a tool item as a button whose text is the item number. Clicking opens a settings dialog
 * that the control keeps for its whole lifetime and that holds the actual VirtualKeyParameter.
 * After an OK close, the button turns yellow if the dialog reports a valid setting, and
 * ValueChanged fires.
 */
using System;
using System.Windows.Forms;
using Gardenor.Otd;

namespace Gardenor.ProductModelGeneratorSimplified
{
    public partial class ToolItemAssignControl : UserControl
    {
        public event EventHandler ValueChanged;

        public string ToolItemNumber
        {
            get
            {
                return mainButton.Text;
            }
            set
            {
                mainButton.Text = value;
            }
        }

        public VirtualKeyParameter Value
        {
            get
            {
                return form.Value;
            }
            set
            {
                form.Value = value;
                // Setting Value from code recolors the button but does not raise ValueChanged.
                refreshUI();
            }
        }

        private ToolItemSettingForm form;

        public ToolItemAssignControl()
        {
            InitializeComponent();
            this.form = new ToolItemSettingForm();
            refreshUI();
        }

        private void mainButton_Click(object sender, EventArgs e)
        {
            // A cancelled dialog skips both the recoloring and the event.
            if (form.ShowDialog() == DialogResult.OK)
            {
                refreshUI();
                if(ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        private void refreshUI()
        {
            if (form.IsValid)
            {
                mainButton.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                mainButton.BackColor = System.Drawing.SystemColors.Control;
            }
        }
    }
}
