/*
 * Starts the sketchpad window on an STA thread. If there is a first command-line argument, it
 * becomes the shared user id before the main form is created; any later arguments are ignored.
 */
using System;
using System.Windows.Forms;
using ExquisiteSketchpad.Common;

namespace ExquisiteSketchpad
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。参数：用户 id(可省略)
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args != null && args.Length > 0)
            {
                CommonDefine.UserId = args[0];
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainFrom());
        }
    }
}
