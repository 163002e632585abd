// Stand-in: the screen-recorder SDK's plug-in check and installer call. The recorder itself (vscap.exe) lies in
// the program's tool\ScreenRecordTools folder, where the caller starts it; the installer, where there is one, beside it.
using System;
using System.Diagnostics;
using System.IO;

namespace ScreenRecordSdk
{
    public class Recorder
    {
        private static string ToolDir
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tool", "ScreenRecordTools"); }
        }

        /// <summary>Whether the recorder is installed.</summary>
        public bool CheckPlugInstaller()
        {
            return File.Exists(Path.Combine(ToolDir, "vscap.exe"));
        }

        /// <summary>Runs the recorder's installer when it is there.</summary>
        public void PlugInstaller()
        {
            string setup = Path.Combine(ToolDir, "setup.exe");
            if (File.Exists(setup))
            {
                Process.Start(new ProcessStartInfo(setup) { UseShellExecute = false, WorkingDirectory = ToolDir });
            }
        }
    }
}
