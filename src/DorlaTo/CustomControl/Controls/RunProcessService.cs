using System;
using System.Diagnostics;
using System.Windows.Forms;
using DorlaTo.Common.Controls;

namespace DorlaTo.CustomControl.Controls
{
    /// <summary>
    /// 用外部程序打开文件(内置播放器打不开时)。
    /// </summary>
    public static class RunProcessService
    {
        /// <summary>
        /// appname 为空时用系统关联的默认程序打开 filepath；失败时提示用户设置默认程序。
        /// </summary>
        public static void RunProcess(string appname, string filepath)
        {
            try
            {
                // The path is quoted so that a path with spaces stays one argument.
                string quoted = @"""" + filepath + @"""";
                if (!string.IsNullOrEmpty(appname))
                    Process.Start(new ProcessStartInfo(appname, quoted));
                else
                    Process.Start(quoted);
            }
            catch
            {
                using (MessageBoxDlg m = new MessageBoxDlg())
                {
                    m.InitialData("未能找到打开该文件的默认程序,请首先在windows设置打开该文件默认程序！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                    m.ShowDialog();
                }
            }
        }
    }
}
