using System.Windows.Forms;

namespace Gardenor.Common.Controls
{
    /// <summary>
    /// A form that tells the user things in message boxes.
    /// </summary>
    public class BaseForm : Form
    {
        protected void ShowMessage(string message)
        {
            MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// isError picks the error icon; otherwise the message shows as a warning.
        /// </summary>
        protected void ShowError(string message, bool isError)
        {
            MessageBox.Show(this, message, Text, MessageBoxButtons.OK, isError ? MessageBoxIcon.Error : MessageBoxIcon.Warning);
        }
    }
}
