using System;
using System.Windows.Forms;

namespace Gardenor.ProductModelGeneratorSimplified
{
    /// <summary>
    /// The application entry point. It runs MainForm on an STA thread, as Windows Forms requires.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
