/*
 * Drives start-up and shutdown of the desktop app. DorlaToApp's static constructor hooks the base
 * begin and end events. On begin it builds a DorlaToProgram, calls Begin and queues resolution of
 * the main view on a background task. On end it calls End and drops the instance. Begin launches
 * an updater process on its own thread and queues the splash, memory clearing, time statistics and
 * global tasks at lowest priority. End releases these, and global state is disposed last.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using System.IO;
using System.Text;
using System.Threading;

using DorlaTo.Platform.Util;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using CharHelper = DorlaTo.Common.CharHelper;
using DorlaTo.Define;
using log4net;
using DorlaTo.Common.Global;
using DorlaTo.Core.View;
using Unity;
using System.Diagnostics;
using Timer = System.Timers.Timer;

namespace DorlaTo.Core
{
    public   class DorlaToProgram
    {
        ILog _logger = LogManager.GetLogger("moduleAppStart");

        /// <summary>
        /// Update and the queued BeginAysnc both run off the calling thread, so KernelInit does not
        /// wait for the updater launch, the splash or the timers.
        /// </summary>
        internal void Begin()
        {
            Update();
            CharHelper.MultisTask.TaskLowestHandler(BeginAysnc, System.Threading.ThreadPriority.Lowest);

            DorlaTo.Platform.Core.App.MyApp.BrowserManager.KernelInit();
            _logger.Debug("DorlaToProgram.Begin");
        }

        private void Update()
        {
            Thread thUpdate = new Thread(new ThreadStart(UpdateWork));
            thUpdate.Start();
        }

        private static void StopUpdate()
        {
           Process[] pors = Process.GetProcessesByName("Teacher.DorlaTo.Updater");

           foreach (Process por in pors)
               por.Kill();
        }

        /// <summary>
        /// Kills any running updater first so only the one started here remains. It then starts the
        /// executable from the bin folder under the startup path, with argument "0", no window and
        /// redirected output. Failures such as a missing file are caught, so start-up carries on.
        /// </summary>
        private void UpdateWork()
        {
            StopUpdate();
            try
            {
                Process porUpdater = new Process();
                string upgradefile = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "bin", "Teacher.DorlaTo.Updater.exe");
                porUpdater.StartInfo.FileName = upgradefile;
                porUpdater.StartInfo.WorkingDirectory = new FileInfo(upgradefile).DirectoryName;
                porUpdater.StartInfo.CreateNoWindow = true;
                porUpdater.StartInfo.UseShellExecute = false;
                porUpdater.StartInfo.RedirectStandardOutput = true;
                porUpdater.StartInfo.Arguments = "0";
                porUpdater.Start();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Runs on the lowest-priority task queued by Begin, so the splash, the memory timer and
        /// the statistics flag are set up away from the starting thread.
        /// </summary>
        private void BeginAysnc()
        {
            StartSplash();
            StartMemoryClear();
            TimeStatisticEnable();
            GlobalEnvironment.Instance.StartTask();
            
        }

        /// <summary>
        /// Both timers are stopped before the global state is disposed on the last line, so no
        /// further ticks are raised against it.
        /// </summary>
        internal void End()
        {
            (DorlaTo.Platform.Core.App.MyApp.BrowserManager as IDisposable ).Dispose();
            StopMemoryClear();
            EndSplash();
            DisposeAccountTimer();
            GlobalVariant.Instance.Dispose();
        }
         
        private void TimeStatisticEnable()
        {
            TimeStatistic.Enable = CharHelper.ConfigAppSettingsHelper.GetInstance().GetBooleanValue("TimeStatistic", false);
            _logger.Debug("TimeStatisticEnable");
        }

        Timer _timerAccount;
        /// <summary>
        /// The interval comes from the AccountAlert setting and is 60000 ms (one minute) when that
        /// is absent. With AutoReset the check repeats until the timer is stopped.
        /// </summary>
        private void  StartAccountSvr()
        {
            int interval = CharHelper.ConfigAppSettingsHelper.GetInstance().GetIntValue("AccountAlert",60000);
            _timerAccount = new Timer();
            _timerAccount.Interval = interval;
            _timerAccount.AutoReset = true;
            _timerAccount.Elapsed += new System.Timers.ElapsedEventHandler(_timerAccount_Elapsed);
            _timerAccount.Start();
            _logger.Debug("StartAccountSvr");
        }

        /// <summary>
        /// Runs on a thread-pool thread and does nothing while there is no user. Once the user is
        /// logged in the timer stops, but this tick still calls ShowDeadDialog, which returns early
        /// itself when DeadStatus is 0.
        /// </summary>
        void _timerAccount_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (GlobalVariant.Instance.User == null)
                return;
            if (GlobalVariant.Instance.User.IsLogined)
                _timerAccount.Stop();
           new VModel.AccountDeadHelper().ShowDeadDialog(0);
        }

        /// <summary>
        /// Unhooks the handler and clears the field, so a second call does nothing.
        /// </summary>
        void DisposeAccountTimer()
        {
            if (_timerAccount != null)
            {
                _timerAccount.Stop();
                _timerAccount.Elapsed -= _timerAccount_Elapsed;
                _timerAccount = null;
            }
        }

        void _timerAccount_Tick(object sender, EventArgs e)
        {
            if (GlobalVariant.Instance.User == null)
                return ;
            if (GlobalVariant.Instance.User.IsLogined)
                 _timerAccount.Stop();
            new VModel.AccountDeadHelper().ShowDeadDialog(0);
        }

        /// <summary>
        /// Names of the cookies whose values are taken from the WebClient cookie container and
        /// forced into outgoing requests.
        /// </summary>
        public string ValtetroUserType = "userType";
        public string ValtetroJessionID = "JSESSIONID";
         private const string COOKIENAME = "Cookie";

        /// <summary>
        /// Hooks both HttpMonitor callbacks, limits monitoring to this process id and starts it,
        /// passing the httpLog setting (default false).
        /// </summary>
        private void HttpMonitorEnable()
        {
           bool httpLog = CharHelper.ConfigAppSettingsHelper.GetInstance().GetBooleanValue("httpLog", false);
            HttpMonitor.Instance.HttpHeaderCapturing+=Instance_HttpHeaderCaptureing;
            HttpMonitor.Instance.ChangeRequestHeadering+=Instance_ChangeRequestHeadering;
            HttpMonitor.Instance.AddProcessID(System.Diagnostics.Process.GetCurrentProcess().Id);
            HttpMonitor.Instance.Startup(httpLog);
        }
        bool Instance_HttpHeaderCaptureing(Fiddler.Session oSession)
        {
            // Only traffic to the ValtetroUri host is captured.
            return oSession.host == WebClient.ValtetroUri.Host;
        }

        /// <summary>
        /// Rewrites the Cookie header of requests to the ValtetroUri host so that userType and
        /// JSESSIONID come from the WebClient's container. Those two go first, followed by each
        /// original part that contains neither name, compared case-insensitively. For example,
        /// "a=1; userType=x; JSESSIONID=y" with stored userType=2 and JSESSIONID=abc becomes
        /// "userType=2;JSESSIONID=abc;a=1".
        /// </summary>
        void Instance_ChangeRequestHeadering(Fiddler.Session oSession)
        {
            if(WebClient.ValtetroUri==null)
                return ;
           WebClient webClient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            if(webClient==null)
                return ;
            if (oSession.host == WebClient.ValtetroUri.Host)
            {
                Fiddler.HTTPRequestHeaders headers = oSession.oRequest.headers;
               string[] cookieVals = headers[COOKIENAME].Split(';');
               string userTypeStr = AppendLastChar(webClient.CookieContainer.GetCookies(WebClient.ValtetroUri)[ValtetroUserType]);
               string JessionIDStr = AppendLastChar(webClient.CookieContainer.GetCookies(WebClient.ValtetroUri)[ValtetroJessionID]);
                StringBuilder sbCookieValues = new StringBuilder();
                if (!string.IsNullOrEmpty(userTypeStr))
                    sbCookieValues.Append(userTypeStr);
                if (!string.IsNullOrEmpty(JessionIDStr))
                    sbCookieValues.Append(JessionIDStr);
               foreach (string cookieVal in cookieVals)
                {
                    if (!cookieVal.ToUpper().Contains("USERTYPE")&&!cookieVal.ToUpper().Contains("JSESSIONID"))
                    {
                        sbCookieValues.Append(cookieVal);
                    }
                }
                headers[COOKIENAME] = sbCookieValues.ToString();
            }
        }

        /// <summary>
        /// Turns a cookie into "name=value;" so parts can be joined directly. Null gives an empty
        /// string, and "JSESSIONID=abc" becomes "JSESSIONID=abc;", while a value already ending in
        /// ';' is kept as it is.
        /// </summary>
        string AppendLastChar(object o)
        {
            if (o == null)
                return "";
            string s = o.ToString();
            if (s[s.Length - 1] != ';')
                s += ";";
            return s;
        }

        private void HttpMonitorDiable()
        {
            HttpMonitor.Instance.Shutdown();
        }

        private void StartSplash()
        {
            DorlaTo.Platform.Core.App.Splash.Start();
            _logger.Debug("StartSplash");
        }

        private void EndSplash()
        {
            DorlaTo.Platform.Core.App.Splash.End();
        }

        Timer _timer;
        private void StartMemoryClear()
        {
            // The interval comes from memInterval and is 300000 ms (five minutes) when that is
            // unset. The timer repeats until StopMemoryClear.
            int interval = CharHelper.ConfigAppSettingsHelper.GetInstance().GetIntValue("memInterval", 300000);
            _timer = new Timer(interval);
            _timer.Enabled = true;
            _timer.Elapsed += new System.Timers.ElapsedEventHandler(_timer_Elapsed);
            _timer.AutoReset = true;
            _timer.Start();
            _logger.Debug("StartMemoryClear");
        }

        private void StopMemoryClear()
        {
            if (_timer != null)
                _timer.Stop();
        }

        /// <summary>
        /// Called on a thread-pool thread every interval; exceptions from the memory clearing are
        /// caught here and go no further.
        /// </summary>
        void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                Win32Helper.ClearMemorySafe();
            }
            catch (Exception ex)
            {
            }
        }
    }

    /// <summary>
    /// 应用程序主体
    /// </summary>
   public class DorlaToApp : AppBase
    {
        /// <summary>
        /// Set on begin and cleared on end. The end handler calls End on it without a null check,
        /// so begin must have run first.
        /// </summary>
        public static DorlaToProgram AppProgram;
        public override string Name
        {
            get
            {
                return "studentApp";
            }
        }

        /// <summary>
        /// Resolves the main view under the same lock as CreateMainView, so this resolution and the
        /// background one never run at once.
        /// </summary>
        public override IView Shell
        {
            get
            {
                lock (_objLocked)
                {
                    return MyApp.ServiceLocator.GetInstance<IView>("viewFrmMain");
                }
            }
        }

        static object _objLocked = new object();
        static DorlaToApp()
        {
            ProgramBeginEvent += AppBase_ProgramBeginEvent;
            ProgramEndEvent += AppBase_ProgramEndEvent;
        }

        static void AppBase_ProgramBeginEvent()
        {
            AppProgram = new DorlaToProgram();
            AppProgram.Begin();
            CharHelper.MultisTask.TaskLowestHandler(CreateMainView, System.Threading.ThreadPriority.BelowNormal);
        }

        public static void CreateMainView()
        {
            lock (_objLocked)
            {
                IView frmMain = MyApp.ServiceLocator.GetInstance<IView>("viewFrmMain");
            }
        }

        static void AppBase_ProgramEndEvent()
        {
            AppProgram.End();
            AppProgram = null;
        }

        /// <summary>
        /// Runs the Windows Forms message loop on Shell, which must be a Form or the cast throws;
        /// the call blocks until that form closes.
        /// </summary>
        protected override void RunShell()
        {
            base.RunShell();

            Application.Run((Form)Shell);
        }
    }
}
