/*
 * Runs as one shared instance whose constructor hooks ToolsOperate onto ExecuteOperate.Re, so each
 * raised command is sent by its OpType to one launcher method. Most launchers follow one pattern:
 * ask ProcessOperate for a running process by name, bring its main window forward with
 * SwitchToThisWindow and SetWindowPos if one is found, and otherwise start the tool's executable
 * from a folder under Application.StartupPath. The launchers keep the process found or started in
 * _process and a tool value in type, and the next command overwrites both. Exceptions from a
 * launcher are logged instead of reaching whoever raised the event.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using DrawTool.BaseClass;
using DrawTool.UserAction.ModelService;
using DrawTool.UserAction.Model;
using System.Windows.Forms;
using log4net;

namespace DrawTool.BLL
{
    /// <summary>
    /// 打开微课堂工具辑
    /// </summary>
    public class AppsOperate
    {
        //记录下所启动进程句柄
        private Process _process;
        //记录打开的工具
        public DrawType type;

        private ILog _logger = LogManager.GetLogger("DrawWindow");
        /// <summary>
        /// Every find-or-start launcher uses this to look for a running copy of its tool before
        /// starting a new one.
        /// </summary>
        ProcessOperate proOper = new ProcessOperate();

        #region 单例
        /// <summary>
        /// SetForegroundWindow is only a fallback, called by Blackboard when SetWindowPos reports
        /// failure.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern int SetForegroundWindow(IntPtr hwnd);
        /// <summary>
        /// Every call passes 0 for hWndInsertAfter, which Win32 defines as HWND_TOP, together with
        /// zero position and size and the two LocalStaticResource flags. Only Blackboard checks the
        /// return value, and there 0 means failure.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowPos", CharSet = CharSet.Auto)]
        private static extern int SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int Width, int Height, int flags);
        /// <summary>
        /// Every launcher that finds a running tool calls this with fAltTab set to true, before
        /// calling SetWindowPos.
        /// </summary>
        [DllImport("user32.dll ", SetLastError = true)]
        private static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);
        private static AppsOperate uniqueInstance;
        private static readonly object _lock = new object();
        public static AppsOperate getInstance()
        {
            // Double-checked locking: the outer test skips the lock once the instance exists. The
            // inner test stops two threads that both saw null from each building one, which would
            // subscribe ToolsOperate twice and run every command twice.
            if (uniqueInstance == null)
            {
                lock (_lock)
                {
                    if (uniqueInstance == null)
                    {
                        uniqueInstance = new AppsOperate();
                    }
                }
            }
            return uniqueInstance;
        }
        /// <summary>
        /// Commands raised on ExecuteOperate.Re before the first getInstance call reach no handler
        /// here, and the subscription is never removed.
        /// </summary>
        private AppsOperate()
        {
            ExecuteOperate.Re += new RunEvent(ToolsOperate);
        }
        #endregion


        /// <summary>
        /// 工具执行
        /// </summary>
        public void ToolsOperate(WindowCmdEventArgs args)
        {
            // Catches failures such as Process.Start not finding an executable, so the event
            // raiser sees no exception; the log entry names the OpType.
            try
            {
                // OverClassroom is served by Countdown. An OpType without a case here, such as the
                // drawing commands Clear or Draw, does nothing.
                switch (args.OpType)
                {
                    case DrawType.Clip:
                        Capture();
                        break;
                    case DrawType.Record:
                        Record();
                        break;
                    case DrawType.Searchlight:
                        Searchlight();
                        break;
                    case DrawType.Curtain:
                        Curtain();
                        break;
                    case DrawType.OverClassroom:
                        Countdown();
                        break;
                    case DrawType.Blackboard:
                        Blackboard();
                        break;
                    case DrawType.ClassroomRecord:
                        ClassroomRecord();
                        break;
                }
            }
            catch (Exception ex)
            {
                this._logger.Error("异常(" + args.OpType + "):" + ex.Message);
            }
           
        }

        /// <summary>
        /// 截图
        /// </summary>
        private void Capture()
        {
            type = DrawType.Clip;
            // _process is overwritten with the scan result even when that is null, then replaced
            // by what Process.Start returns.
            _process = proOper.ScanProcessByName("MBCaptureImage", 0);
            if (_process != null)
            {
                SwitchToThisWindow(_process.MainWindowHandle, true);
                SetWindowPos(_process.MainWindowHandle, 0, 0, 0, 0, 0, (int)LocalStaticResource.SWP_NOMOVE | (int)LocalStaticResource.SWP_NOSIZE);
            }
            else
            {
                // A newly started copy gets the current user id in its command-line argument; an
                // already running copy gets no new argument.
                string args = string.Format(" microclass://teachtools.example?uid={0}", AllDefine.UserId);
                _process = Process.Start(Application.StartupPath + "\\CaptureImageTool\\MBCaptureImage.exe", args);
            }
        }

        /// <summary>
        /// 录屏
        /// </summary>
        private void Record()
        {
            type = DrawType.Record;
            // Unlike Capture and Blackboard, this launcher and Searchlight, Curtain and Countdown
            // start their tools with no arguments.
            _process = proOper.ScanProcessByName("vscap", 0);
            if (_process != null)
            {
                SwitchToThisWindow(_process.MainWindowHandle, true);
                SetWindowPos(_process.MainWindowHandle, 0, 0, 0, 0, 0, (int)LocalStaticResource.SWP_NOMOVE | (int)LocalStaticResource.SWP_NOSIZE);
            }
            else
                _process = Process.Start(Application.StartupPath + "\\ScreenRecordTools\\vscap.exe");
        }

        /// <summary>
        /// 探照灯
        /// </summary>
        private void Searchlight()
        {
            type = DrawType.Searchlight;
            _process = proOper.ScanProcessByName("探照灯", 0);
            if (_process != null)
            {
                SwitchToThisWindow(_process.MainWindowHandle, true);
                SetWindowPos(_process.MainWindowHandle, 0, 0, 0, 0, 0, (int)LocalStaticResource.SWP_NOMOVE | (int)LocalStaticResource.SWP_NOSIZE);
            }
            else
                _process = Process.Start(Application.StartupPath + "\\SearchlightTool\\探照灯.exe");
        }

        /// <summary>
        /// 幕布
        /// </summary>
        private void Curtain()
        {
            type = DrawType.Curtain;
            _process = proOper.ScanProcessByName("幕布", 0);
            if (_process != null)
            {
                SwitchToThisWindow(_process.MainWindowHandle, true);
                SetWindowPos(_process.MainWindowHandle, 0, 0, 0, 0, 0, (int)LocalStaticResource.SWP_NOMOVE | (int)LocalStaticResource.SWP_NOSIZE);
            }
            else
                _process = Process.Start(Application.StartupPath + "\\CurtainTool\\幕布.exe");
        }

        /// <summary>
        /// Handles OverClassroom by raising or starting the countdown executable, in the same
        /// find-or-start way as the other launchers.
        /// </summary>
        private void Countdown()
        {
            type = DrawType.Curtain;
            _process = proOper.ScanProcessByName("Countdown", 0);
            if (_process != null)
            {
                SwitchToThisWindow(_process.MainWindowHandle, true);
                SetWindowPos(_process.MainWindowHandle, 0, 0, 0, 0, 0, (int)LocalStaticResource.SWP_NOMOVE | (int)LocalStaticResource.SWP_NOSIZE);

            }
            else
                _process = Process.Start(Application.StartupPath + "\\Countdown\\Countdown.exe");
        }
        /// <summary>
        /// 黑板
        /// </summary>
        private void Blackboard()
        {
            type = DrawType.Blackboard;
            _process = proOper.ScanProcessByName("Teacher.DorlaTo.BlackBord", 0);
            if (_process != null)
            {
                SwitchToThisWindow(_process.MainWindowHandle, true);
                int rt = SetWindowPos(_process.MainWindowHandle, 0, 0, 0, 0, 0, (int)LocalStaticResource.SWP_NOMOVE | (int)LocalStaticResource.SWP_NOSIZE);
                // SetWindowPos returns 0 on failure, and in that case SetForegroundWindow is tried
                // as a second way to bring the window forward.
                if (rt == 0)
                {
                    SetForegroundWindow(_process.MainWindowHandle);
                }
            }
            else
            {
                string args = string.Format(" microclass://teachtools.example?uid={0}",AllDefine.UserId);
                // Path.Combine builds the nested path, including a bin subfolder, and the user id
                // goes in the argument as in Capture.
                _process = Process.Start(System.IO.Path.Combine(Application.StartupPath, "BlackBoardTool", "bin", "Teacher.DorlaTo.BlackBord.exe"), args);
            }
        }


        private void ClassroomRecord()
        {
            type = DrawType.ClassroomRecord;
            // Opens the record folder in Explorer instead of a tool. It neither scans for a
            // process nor updates _process, which keeps the previous launcher's value.
            Process.Start("explorer.exe", GlobalInfos.ClassroomRecordPath);
        }
    }
}
