/*
 * Runs the update check and, when an update is found, launches a separate updater executable. Main
 * reads an auto-update flag, asks UpdateService for update info, and kills running copies of the
 * updater named by GlobalVariant.UpdateAppPath before starting a fresh one. The launch arguments
 * come from the parent of the working directory, an executable name chosen by branch from
 * ConfigService, and GlobalVariant.MbUpdatePath.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DorlaTo.Common.Util;
using CheckUpdate.Service;
using Teacher.DorlaTo.Updater.Service;

namespace Teacher.DorlaTo.Updater {
    class Program {
        #region ucbook升级
        [STAThread]
        static void Main(string[] args) {
            // With no argument or "0" the flag stays false, and any other first argument, such as
            // "1" or "auto", sets it true.
            bool _isAutoUpdate = false;
            if(args.Length >= 1) {
                if(args[0] == "0") {
                    _isAutoUpdate = false;
                }else {
                    _isAutoUpdate = true;
                }
            }
            bool hasUpdate = UpdateService.Instance.GetUpdateInfo(_isAutoUpdate);
            // Old updater processes are stopped after the check and before the launch, so the new
            // instance does not run beside a stale one.
            CheckUpdateService();

            if (hasUpdate) {
                StartUpdate();
            }
        }

        /// <summary>
        /// Maps a lowercase branch name to the executable to start after updating. The lookup is
        /// case-sensitive, and any name not listed, such as "demo", falls back to Teacher.exe.
        /// </summary>
        private static string getAppName(string branch) {
            try {
                string default_value = "Teacher.DorlaTo.Start.exe";
                string default_value_other = "Teacher.exe";
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("common", default_value);
                dic.Add("common2x", default_value_other);
                dic.Add("privano", default_value_other);
                dic.Add("gardetro", default_value);
                dic.Add("gardetro2x", default_value_other);
                dic.Add("selbevex", default_value_other);
                dic.Add("peldara", default_value_other);
                dic.Add("zaldara", default_value_other);
                dic.Add("lorsania",default_value);
                dic.Add("belrotro",default_value);
                dic.Add("ixridex",default_value);
                dic.Add("caldario", default_value);
                dic.Add("melbelia", default_value_other);
                dic.Add("syrerel",default_value_other);
                dic.Add("alvotro", default_value_other);
                dic.Add("meltato", default_value_other);
                dic.Add("aldadexzy", default_value_other);
                dic.Add("aldadexzymy", default_value_other);
                dic.Add("valtetro", default_value_other);
                dic.Add("dornevik", default_value_other);
                dic.Add("aldadexgj", default_value_other);
                dic.Add("aldadexjj", default_value_other);
                dic.Add("zalrarex", default_value_other);
                dic.Add("quamerix", default_value_other);
                dic.Add("cysavel", default_value);
                dic.Add("garvelia", default_value_other);
                dic.Add("telvino", default_value_other);
                dic.Add("callerex", default_value_other);
                dic.Add("renterio", default_value_other);
                dic.Add("welnevan", default_value_other);
                dic.Add("pririvio", default_value_other);
                dic.Add("evnotec", default_value_other);
                dic.Add("dalvino", default_value);
                dic.Add("oblaro", default_value_other);
                dic.Add("dravolor", default_value_other);

                if (dic.ContainsKey(branch)) {
                    return dic[branch];
                }
                else {
                    return default_value_other;
                }
            }
            catch {
                // A null branch makes ContainsKey throw, which lands here and returns the null
                // back.
                return branch;
            }
        }
        /// <summary>
        /// 启动升级程序
        /// </summary>
        private static void StartUpdate() {
            try {
                Process app = new Process();
                //设置程序文件
                app.StartInfo.FileName = GlobalVariant.Instance.UpdateAppPath;
                //设置工作路径
                app.StartInfo.WorkingDirectory = new FileInfo(GlobalVariant.Instance.UpdateAppPath).DirectoryName;
                //不创建窗口
                app.StartInfo.CreateNoWindow = true;
                // Output redirection requires UseShellExecute to be false.
                app.StartInfo.UseShellExecute = false;
                app.StartInfo.RedirectStandardOutput = true;
                //设置压缩包解压的目标路径
                string param = new DirectoryInfo("../").FullName;
                // A path of one character or less leaves nothing to trim, so the launch is skipped
                // without any message.
                if (param.Length <= 1) {
                    return;
                }
                param = param.Substring(0, param.Length - 1);
                // Reading ConfigService.Instance here loads its config files on first use, so a
                // load failure throws inside this try and ends in the message box.
                string appName = getAppName(ConfigService.Instance.ProjectType.ToLower());
                
                // Each argument is quoted so that paths with spaces survive, e.g. "C:\App"
                // "C:\App\Teacher.exe" "<MbUpdatePath>".
                app.StartInfo.Arguments = string.Format("\"{0}\" \"{1}\" \"{2}\"", param, System.IO.Path.Combine(param, appName), GlobalVariant.Instance.MbUpdatePath);
                app.Start();
            }
            catch (Exception) {
                MessageBox.Show("更新程序下载出错");
            }
        }

 
        /// <summary>
        /// 检查更新服务是否存在
        /// </summary>
        private static void CheckUpdateService() {
            //关闭更新后台服务
            Process[] ps = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(GlobalVariant.Instance.UpdateAppPath));
            // Every process whose name matches the updater file name without its extension is
            // killed, and then its handle is released.
            foreach (var process in ps) {
                process.Kill();
                process.Close();
                process.Dispose();
                Trace.WriteLine("系统更新:  关闭存在更新服务");
            }
        }
        #endregion
    }
}
