/*
 * Launches an external updater and then shuts down the running application. UpdateApp first kills
 * any running updater process, then ReplaceAutoUpdateEx copies staged files from bin\tempdll over
 * bin and deletes the staging folder. It then starts bin\AutoUpdate.exe with the argument
 * "-dorlato" and bin as its working directory. Only after a successful launch does it kill child
 * processes, log out and kill its own process. If the copy or the launch throws, the error is
 * traced and the application keeps running.
 */
using System;
using System.Diagnostics;
using System.IO;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Core.Models;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.Core
{
    [Obsolete("此类已经作废以后不再使用")]
    public class AutoUpdateHelper
    {
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr wnd, int msg, int wP, ref COPYDATASTRUCT lParam);

        /// <summary>
        /// Read from the "AutoUpdateUrl" app setting in the constructor; it stays empty if the
        /// setting is absent.
        /// </summary>
        private string _updateurl = "";
        /// <summary>
        /// Starts as a folder name relative to bin; ReplaceAutoUpdateEx overwrites it in place with
        /// the full path.
        /// </summary>
        private string storedll = "tempdll";
        private string checkdll = "VersionCheck.dll";
        private string _update = "AutoUpdate.exe";
        private string dlldir = "bin";

        private string info = "versioninfo.xml";

        public AutoUpdateHelper()
        {
            _updateurl = ConfigAppSettingsHelper.GetInstance().GetStringValue("AutoUpdateUrl", "");
        }

        /// <summary>
        /// 换掉自动更新(及版本比较接口的程序集)
        /// 先检查有没有此目录, 再直接覆盖
        /// 由于还需要删掉此目录, 而此方法的调用的位置在此DLL覆盖之前, 还未有新的DLL这样不会引起
        /// 主程序抛出异常
        /// </summary>
        private void ReplaceAutoUpdateEx()
        {
            // Relies on BaseDirectory ending with a separator, e.g. "C:\App\" gives
            // "C:\App\bin\tempdll".
            storedll = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, Path.Combine(dlldir, storedll));
            if (Directory.Exists(storedll))
            {
                DirectoryInfo di = new DirectoryInfo(storedll);
                foreach (var fi in di.GetFiles())
                {
                    // Top-level staged files overwrite files of the same name directly in bin.
                    File.Copy(fi.FullName, string.Format("{0}\\{1}\\{2}", AppDomain.CurrentDomain.BaseDirectory, dlldir, fi.Name), true);
                }
                foreach (var subfi in di.GetDirectories())
                {
                    // Only one level of subdirectories is mirrored; folders nested deeper inside a
                    // subdirectory are not copied.
                    Directory.CreateDirectory(string.Format("{0}\\{1}\\{2}", AppDomain.CurrentDomain.BaseDirectory, dlldir, subfi.Name));
                    foreach (var fi in subfi.GetFiles())
                    {
                        // The path relative to the staging folder is the text after storedll plus
                        // one separator, e.g. "C:\App\bin\tempdll\x64\a.dll" gives "x64\a.dll",
                        // which is copied to bin\x64\a.dll.
                        File.Copy(fi.FullName, string.Format("{0}\\{1}\\{2}", AppDomain.CurrentDomain.BaseDirectory, dlldir, fi.FullName.Substring(fi.FullName.IndexOf(storedll) + storedll.Length + 1)), true);
                    }
                }

                // Deleting the staging folder recursively means a later call finds no directory
                // and copies nothing.
                di.Delete(true);
            }
        }

        /// <summary>
        /// 下载版本信息
        /// 先不做验证操作
        /// </summary>
        private void downloadInfo()
        {
            WebClient wc = new WebClient(_updateurl);
            WebRequest req = WebRequest.Create("", info, RestSharp.Method.POST);
            byte[] bt = wc.DownloadData(req);

            if (bt == null || bt.Length == 1)
            {
                return;
            }
            FileStream fs = File.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.Format("bin\\{0}", info)));
            fs.Write(bt, 0, bt.Length);
            fs.Close();
        }

        public bool IsNeedUpdate(out string version)
        {
            version = "";
            return true;
        }

        public void UpdateApp()
        {
            //安全起见，关掉正在运行的更新进程
            foreach (Process aProcess in System.Diagnostics.Process.GetProcessesByName(_update.Replace(".exe", "")))
            {
                // GetProcessesByName takes the name without ".exe", hence the Replace; this clears
                // every running updater before the files are replaced and a new one is started.
                aProcess.Kill();
                aProcess.Close(); aProcess.Dispose();
                Trace.WriteLine("系统更新:  关闭存在更新服务");
            }

            // A failure in either the copy or the launch returns early, so the shutdown steps
            // below never run.
            try
            {
                ReplaceAutoUpdateEx();

                Trace.WriteLine("系统更新:  启动更新服务");

                Process proc = new Process();
                proc.EnableRaisingEvents = false;
                ProcessStartInfo info = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine(dlldir, _update)));
                proc.StartInfo = info;
                // info is the same object just assigned to StartInfo, so setting the argument
                // afterwards still takes effect.
                info.Arguments = "-dorlato";
                proc.StartInfo.WorkingDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin");

                proc.Start(); 
            }
            catch (Exception ex)
            {
                Trace.WriteLine("系统更新:  运行更新程序出现错误:" + ex.Message);
                return;
            }

            //杀掉对应的子进程，
            KillProcessHelper.Instance.shutallProcess();

            // These steps run only after the updater has started, so the main process ends only
            // when there is a replacement process.
            ServerAuth.SendLogoOut();

            ServerAuth.LogoutFlag = false; 

            //关闭主程序
            Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
            currentProcess.Kill();
            currentProcess.Close();
            currentProcess.Dispose();

            Trace.WriteLine("系统更新:  关闭存在主程序服务");


        }

    }
}
