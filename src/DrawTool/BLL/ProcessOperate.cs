/*
 * Finds a running process by process name or by main window title, and ends a given process if it
 * is still running.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;

namespace DrawTool.BLL
{
    public class ProcessOperate
    {
        /// <summary>
        /// With type 0 or any value other than 1, it matches ProcessName (the name without ".exe");
        /// with type 1 it matches MainWindowTitle. Returns null if nothing matches.
        /// </summary>
        public Process ScanProcessByName(string name, int type = 0)
        {
            Process _ret = null;
            Process[] mProcesses = Process.GetProcesses();
            
            IEnumerable<Process> query = from _capPro in mProcesses where _capPro.ProcessName == name select _capPro;
            switch (type)
            {
                case 0:
                    break;
                case 1:
                    query = from _capPro in mProcesses where _capPro.MainWindowTitle == name select _capPro;
                    break;
                default:
                    break;
            }

            if (query.Count() > 0)
            {
                // When several processes match, the last one in GetProcesses order is the one
                // returned.
                foreach (Process process in query)
                {
                    _ret = process;
                }
            }
            return _ret;
        }

        public void KillProcess(Process _proc)
        {
            // Processes that are null or have already exited are ignored; otherwise the process is
            // killed and its Process object released.
            if (_proc != null && !_proc.HasExited)
            {
                _proc.Kill();
                _proc.Close();
                _proc.Dispose();
            }
        }
    }
}
