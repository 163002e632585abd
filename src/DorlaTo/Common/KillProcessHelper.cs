using System;
using System.Diagnostics;
using System.Linq;

namespace DorlaTo.Common
{
    /// <summary>
    /// Ends the program's own helper programs (blackboard and the other DorlaTo programs) when
    /// the main window closes or the program is updated.
    /// </summary>
    public class KillProcessHelper
    {
        private static readonly KillProcessHelper _instance = new KillProcessHelper();
        private readonly log4net.ILog _logger = log4net.LogManager.GetLogger("process");

        public static KillProcessHelper Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Ends every blackboard program (Teacher/Student/... DorlaTo.BlackBord).
        /// </summary>
        public void shutallProcessBlackBord()
        {
            Kill(name => name.EndsWith("DorlaTo.BlackBord", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Ends every other DorlaTo program that is running, but not this one nor the updater,
        /// which runs on to update the program.
        /// </summary>
        public void shutallProcess()
        {
            Kill(name => name.IndexOf("DorlaTo.", StringComparison.OrdinalIgnoreCase) >= 0
                      && name.IndexOf("Updater", StringComparison.OrdinalIgnoreCase) < 0);
        }

        private void Kill(Func<string, bool> match)
        {
            int self = Process.GetCurrentProcess().Id;
            Process[] processes;
            try { processes = Process.GetProcesses(); }
            catch (Exception) { return; }
            foreach (Process process in processes)
            {
                try
                {
                    string name = process.ProcessName;
                    if (name.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
                        name = name.Substring(0, name.Length - 4);
                    if (process.Id != self && match(name))
                        process.Kill();
                }
                catch (Exception ex)
                {
                    _logger.DebugFormat("kill process: {0}", ex.Message);
                }
                finally
                {
                    process.Dispose();
                }
            }
        }
    }
}
