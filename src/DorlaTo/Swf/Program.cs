/*
 * Opens a player window for the path given as the only command-line argument, first sending Trace
 * output to log\Swf.txt under the application folder so the path and any exception escaping the
 * message loop are recorded.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.FlashCtrl;
using System.Diagnostics;
using System.IO;

namespace DorlaTo.Swf
{
    static class Program
    {
        public const string WEBBROWSERLOG = "webbrowser";
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] param)
        {
            // Zero or several arguments fall back to an empty path.
            if (param == null || param.Length != 1)
            {
                CreateInstance("");
                return;
            }
            CreateInstance(param[0]);
        }

        /// <summary>
        /// 实例化Flash对象
        /// </summary>
        /// <param name="param"></param>
        private static void CreateInstance(string param)
        {
            StratLog();
            Trace.WriteLine("打开文件");
            Trace.WriteLine(param);
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FrmFlashPlayerEx(param, "动画播放器"));
            }
            catch (Exception ex)
            {
                // An exception ending the message loop is only logged, not rethrown.
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// 开启日志
        /// </summary>
        private static void StratLog()
        {
            // Clearing removes the default listener, so trace goes only to the file; AutoFlush
            // writes each line immediately.
            Trace.Listeners.Clear();
            Trace.AutoFlush = true;
            Trace.IndentSize = 4;
            Trace.UseGlobalLock = false;
            Trace.Listeners.Add(new TextWriterTraceListener(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log\\Swf.txt")));
        }
    }
}
