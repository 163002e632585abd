/*
 * Shows a save notice by starting MsgBox.exe from the application folder; nothing happens if that
 * program is not there.
 */
using System.Diagnostics;
using System.IO;
using System.Windows;

namespace DrawTool.BLL
{
    public class MsgOperate
    {
        public void ShowSaveSuccess(string type, string saveName, int sstime = 2000, string info = "")
        {
            // Arguments are joined with single spaces and not quoted, for example "png a.png 2000
            // " when info is left empty.
            string argu = type + " " + saveName + " " + sstime + " " + info;
            string exepath = Path.Combine(BaseClass.GlobalInfos.ExePath, "MsgBox.exe");
            if (File.Exists(exepath))
            {
                Process.Start(exepath, argu);
            }
        }
    }
}
