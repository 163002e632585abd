 /*
  * Drives a separate splash-screen executable from the host app through static calls. Start opens
  * an AppCommunicate channel and launches the splash process if none is running. Hide, Show and
  * End then send string commands over that shared channel, and End disposes it. The public calls
  * do nothing while the config switch is off, and they swallow exceptions.
  */
 using System;
using System.Diagnostics;
using System.Windows;
using System.IO;
using DorlaTo.Common.CharHelper;

namespace DorlaTo.Platform.Core.App
{
    public class Splash
    {
        /// <summary>
        /// Null before Start and after End; the command senders check for that and then send
        /// nothing.
        /// </summary>
        private static AppCommunicate _communicate;

        /// <summary>
        /// Read once, when the type is first used, so later changes to the setting are not picked
        /// up.
        /// </summary>
        private static bool _enable;

        private static readonly string SPLASHEXE;

        
        #region Public Methods

        static Splash()
        {
            SPLASHEXE = "Teacher.DorlaTo.Splash";
            // A missing "splashEnable" setting falls back to false, which leaves the splash off by
            // default.
            _enable = ConfigAppSettingsHelper.GetInstance().GetBooleanValue("splashEnable", false);
        }

        public static void Start()
        {
            if (!_enable){ return; }
            try
            {
                CreateCommunicate(); 
                StartSplash();           
            }
            catch (Exception ex)
            {
                PrintException(ex);
            }
        }

        public static void End()
        {
            if (!_enable){ return; }

            try
            {
                // The close command must go out before the channel is disposed, because
                // CloseSplash sends nothing once the channel is null.
                CloseSplash();
                CloseCommunicate();
            }
            catch (Exception ex)
            {
                PrintException(ex);
            }
        }

        public static void Hide()
        {
            if (!_enable) { return; }

            try
            {
                HideSplash();
            }
            catch (Exception ex)
            {
                PrintException(ex);
            }
        }

        public static string Show()
        {
            if (!_enable) return "";

            string retValue = "";
            try
            {
                retValue = ShowSplash();
            }
            catch (Exception ex)
            {
                PrintException(ex);
            }
            return retValue;
        }


        #endregion

        #region Private Methods       

        private static void CreateCommunicate()
        {
            _communicate = new AppCommunicate();
        }

        private static void CloseCommunicate()
        {
            if (_communicate != null) _communicate.Dispose();
            _communicate = null;
        }

        private static void CloseSplash()
        {
            if (_communicate != null) _communicate.Send("WM_CLOSESPLASH");
        }

        private static void HideSplash()
        {
            if (_communicate != null) _communicate.Send("WM_HIDESPLASH");
        }

        private static string ShowSplash()
        {
            string retValue = "";
            if (_communicate != null)
            {
                _communicate.Send("WM_SHOWSNEWPLASH");
                // The result is whatever the callback has assigned by the time Receive returns,
                // and empty if it has not run.
                _communicate.Receive(a => { retValue = a; });
            }
            return retValue;
        }

        private static void StartSplash()
        {
            var process = GetSplashProcess();
            // No second copy is started while a process with that name already runs.
            if (process == null)
            {
                var splashPath = GetSplashExePath();                
                if ( File.Exists(splashPath) )
                {
                    // On Windows versions above major 5, the "runas" verb asks for elevation;
                    // older systems start the file directly.
                    if (Environment.OSVersion.Version.Major > 5)
                    {
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        startInfo.FileName = splashPath;
                        startInfo.Verb = "runas";
                        Process.Start(startInfo);
                    }
                    else
                    {
                        process = Process.Start(splashPath);
                    }
                }
            }
        }

        private static Process GetSplashProcess()
        {
            // Matches by process name only and takes the first match.
            var processes = Process.GetProcessesByName(SPLASHEXE);
            if (processes.Length == 0) return null;
            return processes[0];
        }

        private static string GetSplashExePath()
        {
            var splashName = SPLASHEXE + ".exe";

            // With base directory C:\App\ this gives C:\App\bin\Teacher.DorlaTo.Splash.exe.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin", splashName);
        }

        private static void PrintException(Exception ex)
        {
            string message = string.Format("{0} :{1}", DateTime.Now.ToString(),  ex);
        }

        #endregion
    }
}
