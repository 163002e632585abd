/*
 * Starts programs and registers DLLs, asking for elevation through the "runas" verb when the OS
 * major version is above 5. Registor copies a DLL into the system folder, then runs regsvr32 /s on
 * that copy. It swallows every exception in both steps.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace DorlaTo.Platform.Util
{
    public class ProcessHelper
    {
        public static void StartAsAdministrator(string fileName, string args = "", bool wait = false)
        {
            // On major version 5 or lower the process starts without runas, and the call always
            // waits for exit whatever wait says.
            if (Environment.OSVersion.Version.Major > 5)
            {
                var proc = new ProcessStartInfo();
                proc.FileName = fileName;
                proc.Arguments = args;
                proc.Verb = "runas";
                var p = Process.Start(proc);
                if (wait)
                    p.WaitForExit();
            }
            else
            {
                var p = Process.Start(fileName, args);
                p.WaitForExit();
            }
        }

        public static void Registor(string filename)
        {
            try
            {
                // 从应用程序文件夹复制dll文件到System32
                FileInfo fileInfo = new FileInfo(filename);
                // File.Copy without overwrite fails if the target exists, so the old copy is
                // deleted first. If the delete or the copy fails, the second step still registers
                // whatever file is already in the system folder.
                File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\" + fileInfo.Name);
                File.Copy(fileInfo.FullName, Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\" + fileInfo.Name);
            }
            catch (Exception)
            {
            }

            try
            {
                // 用regsvr32静默注册System32中的dll文件
                FileInfo fileInfo = new FileInfo(filename);
                if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\" + fileInfo.Name))
                {
                    Process proc = new Process();
                    proc.StartInfo.FileName = "regsvr32.exe";
                    proc.StartInfo.CreateNoWindow = false;
                    proc.StartInfo.Arguments = "/s \"" + Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\" + fileInfo.Name + "\"";
                    if (System.Environment.OSVersion.Version.Major > 5)
                    {
                        proc.StartInfo.Verb = "runas";
                    }
                    proc.Start();
                    proc.WaitForExit();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
