/*
 * Owns the process-wide Gecko engine. Init sets WorksetDir, which every GetPath call depends on,
 * so it must run before Start. Start initialises XPCOM from the xulrunner folder, points the
 * profile at a per-account cache directory, writes preferences, copies login cookies into Gecko
 * and registers the chrome manifest. It also hooks application exit to shut XPCOM down once.
 * RemoteDebug, read in Init, is shared with GeckofxBrowser to switch between remote debugging and
 * console redirection. A minimal nsICommandHandler and its factory are also defined here.
 */
using Gecko;
using log4net;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DorlaTo.Common.CharHelper;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using WebClient = DorlaTo.Platform.Core.App.WebClient;

namespace DorlaTo.Platform.Core.Browser
{
    public class GeckofxKernel : IBrowserKernel,IDisposable
    {
        private bool _isDisposed = false;
        private bool _isStarted = false;
        /// <summary>
        /// Static so GeckofxBrowser can read it. It is set from the "remoteDebug" app setting in
        /// Init.
        /// </summary>
        public static bool RemoteDebug = false;
        public int Init(string[] args)
        {
            // Every GetPath result is resolved against this directory, so Start depends on Init
            // having run.
            WorksetDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin", "geckofx");

            // The helper executable is launched from WorksetDir and not waited on.
            Process.Start(GetPath("GeckofxProcess.exe"));

            RemoteDebug  = ConfigAppSettingsHelper.GetInstance().GetBooleanValue("remoteDebug", false);
            return -1;
        }

        /// <summary>
        /// Wraps a filesystem path in an XPCOM nsILocalFile.
        /// </summary>
        private static nsILocalFile toNsFile(string file) {
            var localFile = Xpcom.CreateInstance<nsILocalFile>("@mozilla.org/file/local;1");
            localFile.InitWithPath(new nsAString(file));
            return localFile;
        }
        /// <summary>
        /// Registers the chrome.manifest in the given directory and adds the directory as a
        /// bootstrapped manifest location, so chrome URLs it declares can be loaded.
        /// </summary>
        private static void registerChromeDir(string dir) {
            var chromeDir = toNsFile(dir);

            var chromeManifest = chromeDir.Clone();
            chromeManifest.Append(new nsAString("chrome.manifest"));
            Xpcom.ComponentRegistrar.AutoRegister(chromeManifest);
            Xpcom.ComponentManager.AddBootstrappedManifestLocation(chromeDir);

        }

        /// <summary>
        /// A hidden browser loads the remote-debug chrome page and disposes itself when loading
        /// completes or fails.
        /// </summary>
        private void StartDebugServer()
        {
            var server = new GeckoWebBrowser();
            server.NavigationError += (s, e) =>
            {
                Console.WriteLine(">>>StartDebugServer error: " + e.ErrorCode.ToString("X"));
                server.Dispose();
            };
            server.DocumentCompleted += (s, e) =>
            {
                Console.WriteLine(">>>StartDebugServer complete");
                server.Dispose();
            };
            server.Navigate("chrome://uclass/content/tool/moz-remote-debug.html");
        }

        public void Start(string account)
        {
            GeckoWebBrowser.UseCustomPrompt();
            // Relative to WorksetDir ("<base>\bin\geckofx"), this resolves to
            // "<base>\tool\xulrunner".
            Xpcom.Initialize(GetPath(@"..\..\tool\xulrunner"));
            // Each account gets its own Gecko profile under "<base>\cache\geckofx\<account>",
            // created if missing. Cookies and storage are therefore kept per account.
            string userDir = GetPath(@"..\..\cache\geckofx\" + account);
            Directory.CreateDirectory(userDir);
            Xpcom.ProfileDirectory = userDir;
            GeckoPreferences.User["devtools.debugger.remote-enabled"] = RemoteDebug;
            GeckoPreferences.User["devtools.inspector.remote"] = RemoteDebug;
            GeckoPreferences.User["devtools.debugger.remote-port"] = 6000;
            // Window dump output is enabled only when remote debugging is off.
            GeckoPreferences.User["browser.dom.window.dump.enabled"] = !RemoteDebug;
            GeckoPreferences.User["browser.xul.error_pages.enabled"] = true;
            GeckoPreferences.User["general.useragent.locale"] = "zh-CN";
            GeckoPreferences.User["full-screen-api.enabled"] = true;
            GeckoPreferences.User["plugin.state.npvlc"] = 0;
            GeckoPreferences.User["plugin.state.nppdf"] = 0;
            GeckoPreferences.User["font.name.sans-serif.zh-CN"] = "Microsoft Yahei";
            GeckoPreferences.User["font.name.sans-serif.x-western"] = "Arial";
            GeckoPreferences.User["font.name.serif.zh-CN"] = "SimSun";
            GeckoPreferences.User["font.name.serif.x-western"] = "Times New Roman";
            GeckoPreferences.User["general.useragent.override"] = "Mozilla/16.0 (Windows; U; Windows NT 6.1; pl; rv:1.9.1) ValtetroBrowser 3.0 (.NET CLR 4.0.30319)";


            // Preferences are written to the file "paparia" inside WorksetDir.
            GeckoPreferences.Save(GetPath("paparia"));
            // Cookies are copied after the profile is set and before any browser loads a page.
            this.SetCookie();
            registerChromeDir(AppDomain.CurrentDomain.BaseDirectory);
            if (RemoteDebug) StartDebugServer();
            _isStarted = true;
            // Registers shutdown on application exit. DisposeKernel's flags prevent a second
            // shutdown if Dispose is also called.
            Application.ApplicationExit += (sender, e) => DisposeKernel();
        }

        /// <summary>
        /// Copies cookies for up to four known URIs from the shared WebClient cookie container into
        /// Gecko under each URI's host. Every copied cookie gets Int64.MaxValue as its final
        /// argument, whatever its original expiry. Existing Gecko cookies are cleared only when
        /// ValtetroUri is set.
        /// </summary>
        public void SetCookie()
        {
            if (WebClient.ValtetroUri != null)
            {
                CookieManager.RemoveAll();

                //把登录的cookie设置到firefox中
                CookieCollection cc = WebClient.Cookies.GetCookies(WebClient.ValtetroUri);
                foreach (Cookie c in cc)
                {
                    CookieManager.Add(WebClient.ValtetroUri.Host.ToString(),
                    c.Path, c.Name, c.Value, c.Secure, c.HttpOnly, false, Int64.MaxValue);
                }
            }
            if (WebClient.CasUri != null)
            {
                CookieCollection cc = WebClient.Cookies.GetCookies(WebClient.CasUri);
                foreach (Cookie c in cc)
                {
                    CookieManager.Add(WebClient.CasUri.Host.ToString(),
                    c.Path, c.Name, c.Value, c.Secure, c.HttpOnly, false, Int64.MaxValue);
                }
            }
            if (WebClient.ResPlatformUri != null)
            {
                CookieCollection cc = WebClient.Cookies.GetCookies(WebClient.ResPlatformUri);
                foreach (Cookie c in cc)
                {
                    CookieManager.Add(WebClient.ResPlatformUri.Host.ToString(),
                    c.Path, c.Name, c.Value, c.Secure, c.HttpOnly, false, Int64.MaxValue);
                }
            }
            if (WebClient.ResPlatformCasUri != null)
            {
                CookieCollection cc = WebClient.Cookies.GetCookies(WebClient.ResPlatformCasUri);
                foreach (Cookie c in cc)
                {
                    CookieManager.Add(WebClient.ResPlatformCasUri.Host.ToString(),
                    c.Path, c.Name, c.Value, c.Secure, c.HttpOnly, false, Int64.MaxValue);
                }
            }
        }

        #region IBrowserKernel
        public string WorksetDir
        {
            get;
            private set;
        }
        /// <summary>
        /// Throws from Path.Combine if WorksetDir is still null, that is, before Init.
        /// </summary>
        private string GetPath(string name)
        {
            return Path.Combine(WorksetDir, name);
        }
        #endregion

        #region IDisposable
        public void Dispose()
        {
            this.DisposeKernel();
        }
        /// <summary>
        /// Shuts XPCOM down at most once, and only if Start completed. Shutdown exceptions are
        /// swallowed so exit continues.
        /// </summary>
        private void DisposeKernel()
        {
            if (!_isDisposed && _isStarted)
            {
                try
                {
                    Xpcom.Shutdown();
                }
                catch (System.Exception)
                {
                }
                _isDisposed = true;
            }
        }
        #endregion
    }

    /// <summary>
    /// Command handler that stores the last command and parameters in static fields and counts Exec
    /// calls. Both methods return null.
    /// </summary>
    public class MyCSharpComClass : nsICommandHandler
    {
        public static string _aCommand;
        public static string _aParameters;
        public static int _execCount = 0;

        public string Exec(string aCommand, string aParameters)
        {
            _execCount++;
            _aCommand = aCommand;
            _aParameters = aParameters;
            System.Console.WriteLine(">>>> MyCSharpComClass.Exec:" + aCommand);
            return null;
        }

        public string Query(string aCommand, string aParameters)
        {
            return null;
        }
    }

    public class MyCSharpComClassFactory : nsIFactory
    {
        /// <summary>
        /// Creates a new handler on every call and returns its IUnknown pointer. aOuter and iid are
        /// not used.
        /// </summary>
        public IntPtr CreateInstance(nsISupports aOuter, ref Guid iid)
        {
            MyCSharpComClass handler = new MyCSharpComClass();
            return Marshal.GetIUnknownForObject(handler);
        }

        public void LockFactory(bool @lock)
        {
        }
    }
}
