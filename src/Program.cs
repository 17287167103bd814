/*
 * Sets up WinForms, builds the main form and enters the message loop only after its license check
 * passes.
 */
using System;
using System.Windows.Forms;

namespace Text2Label
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点，授权通过后才显示主窗口。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, which is why it comes before new
            // FormMain().
            Application.SetCompatibleTextRenderingDefault(false);
            FormMain formMain = new FormMain();
            if (formMain.CheckLicenseFile())
            {
                Application.Run(formMain);
            }
        }
    }
}
