/*
 * Launches the drawing program at App\JiHeZuoTu\JiHeZuoTu.exe to open a sketchpad file, passing
 * the file, mode, title, icon and owner window handle on its command line.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ExquisiteSketchpad.Common;

namespace ExquisiteSketchpad.appcode
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public static class CommonFuncs
    {
        /// <summary>几何作图(画板)程序</summary>
        public static string JiHeZuoTuPath = Path.Combine(CommonDefine.App, "JiHeZuoTu", "JiHeZuoTu.exe");

        /// <summary>
        /// 用几何作图程序打开画板文件
        /// </summary>
        /// <param name="owner">所属窗口句柄</param>
        /// <param name="filePath">画板文件</param>
        /// <param name="mode">打开方式(预览/编辑)</param>
        /// <param name="title">窗口标题</param>
        /// <param name="icon">窗口图标</param>
        public static bool StartJiHeZuoTu(IntPtr owner, string filePath, string mode, string title, string icon)
        {
            // A missing program is reported in a message box and returns false; true means only
            // that Process.Start returned without throwing.
            if (!File.Exists(JiHeZuoTuPath))
            {
                MessageBox.Show("画板程序不存在！");
                return false;
            }
            string args = string.Format("\"{0}\" {1} \"{2}\" \"{3}\" {4}", filePath, mode, title, icon, owner.ToInt64());
            Process.Start(JiHeZuoTuPath, args);
            return true;
        }
    }
}
