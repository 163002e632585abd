/*
 * Launches and stops two external helper programs, searchlight.exe and MB.exe, through one lazily
 * created shared instance. Each start method skips launching when a process with that name is
 * already running. Otherwise it records the new process both in its own field and in pCurrent,
 * which holds the tool started most recently. The stop methods and StopCurrentApp kill processes
 * through these static fields, so they act only on processes this class launched.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
namespace DorlaTo.Read.ModuleInstance
{
    public class SmallToolsManager
    {

        private static Process pSearchLight;
        /// <summary>
        /// Set by both start methods to the tool they launched. Both stop methods and
        /// StopCurrentApp clear it after killing that process.
        /// </summary>
        private static Process pCurrent = null;
        private static Process pBlackScreen;       

        private static SmallToolsManager instance = null;
        public static SmallToolsManager Instance
        {
            get
            {
                if (instance == null) instance = new SmallToolsManager();
                return instance;
            }
        }

        /// <summary>
        /// Both executables are looked up in a tool subfolder of the application's startup
        /// directory.
        /// </summary>
        private string _AppPath = Application.StartupPath + "\\tool\\";

        private SmallToolsManager()
        {
        }

        /// <summary>
        /// 启动聚光灯工具
        /// </summary>
        public void StratSearchLight(EventHandler exitedHandler = null)
        {
            try
            {
                // If any process named searchlight is running, even one started elsewhere, this
                // call does nothing and leaves the fields and the exit handler unchanged.
                Process[] pp = Process.GetProcessesByName("searchlight");
                if (pp.Length == 0)
                {
                    pSearchLight = new Process();
                    pSearchLight.StartInfo.FileName = _AppPath + "searchlight.exe";
                    // Exited is raised only while EnableRaisingEvents is set. With no
                    // synchronizing object, the supplied handler runs on a thread-pool thread when
                    // the tool closes.
                    pSearchLight.EnableRaisingEvents = true;
                    if (exitedHandler != null) pSearchLight.Exited += new EventHandler(exitedHandler.Invoke);
                    // A failed start clears the field and rethrows into the outer catch, which
                    // swallows the exception. Callers therefore see no error, and later stop calls
                    // find null.
                    try { pSearchLight.Start(); }
                    catch (Exception) { pSearchLight = null; throw; }
                    pCurrent = pSearchLight;
                }
            }
            catch (Exception)
            {

            }
          
        }

        /// <summary>
        /// 关闭聚光灯工具
        /// </summary>
        public void StopSearchLight()
        {
            // After this kill, pCurrent is also killed if it is still running, whichever tool it
            // holds. pSearchLight itself stays assigned.
            if (pSearchLight != null && !pSearchLight.HasExited) pSearchLight.Kill();
            if (pCurrent != null && !pCurrent.HasExited)
            {
                pCurrent.Kill();
                pCurrent = null;
            }
        }

        /// <summary>
        /// 启动黑屏工具
        /// </summary>
        public void StartBlackScreen(EventHandler exitedHandler = null)
        {
            try
            {
                Process[] pp = Process.GetProcessesByName("MB");
                if (pp.Length == 0)
                {
                    pBlackScreen = new Process();
                    pBlackScreen.StartInfo.FileName = _AppPath + "MB.exe";
                    pBlackScreen.EnableRaisingEvents = true;
                    if (exitedHandler != null) pBlackScreen.Exited += new EventHandler(exitedHandler.Invoke);
                    try { pBlackScreen.Start(); }
                    catch (Exception) { pBlackScreen = null; throw; }
                    pCurrent = pBlackScreen;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 关闭黑屏工具
        /// </summary>
        public void StopBlackScreen()
        {
            if (pBlackScreen != null && !pBlackScreen.HasExited) pBlackScreen.Kill();
            if (pCurrent != null && !pCurrent.HasExited) 
            {
                pCurrent.Kill();
                pCurrent = null;
            }

        }


        /// <summary>
        /// 关闭当前运行程序
        /// </summary>
        public void StopCurrentApp()
        {
            if (pCurrent == null) return;

            // The matching tool field is cleared first so that a later StopSearchLight or
            // StopBlackScreen does not act on this process again.
            if (pCurrent == pSearchLight) pSearchLight = null;
            else if (pCurrent == pBlackScreen) pBlackScreen = null;

            if (pCurrent != null && !pCurrent.HasExited) 
            {
                pCurrent.Kill();
            }

            pCurrent = null;  
        }
    }
}
