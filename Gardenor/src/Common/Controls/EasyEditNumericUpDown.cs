using System;
using System.Windows.Forms;

namespace Gardenor.Common.Controls
{
    /// <summary>
    /// A NumericUpDown whose text is all selected when it gets the focus, so typing replaces it.
    /// </summary>
    public class EasyEditNumericUpDown : NumericUpDown
    {
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Select(0, Text.Length);
        }

        protected override void OnLeave(EventArgs e)
        {
            // Mono does not always commit typed text on leaving a field without decimal places; Windows does.
            UserEdit = true;
            ValidateEditText();
            base.OnLeave(e);
        }
    }
}
