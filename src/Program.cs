/*
 * Starts the application: enables visual styles, creates the main window with the command-line
 * arguments, and runs it only if language files are found; otherwise a message box is shown and
 * Main returns without starting a message loop.
 */
using System;
using System.Windows.Forms;

namespace taldario.PDFArchitect
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            MainForm mf = new MainForm();
            // The arguments are handed to the form before Run shows it.
            mf.args = args;
            if (!mf.CheckLanguageFile())
            {
                MessageBox.Show("Couldn't find any language files. Please reinstall PDFArchitect!", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                mf = null;
            }
            else
            {
                System.Windows.Forms.Application.Run(mf);
            }
        }
    }
}
