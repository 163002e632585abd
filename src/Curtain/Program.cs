/*
 * Starts the Windows Forms app on an STA thread with visual styles, and runs frmCurtain until that
 * form closes.
 */
using System;
using System.Windows.Forms;

namespace Curtain
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmCurtain());
        }
    }
}
