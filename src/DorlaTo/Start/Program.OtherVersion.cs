/*
 * Starts the desktop application. Main turns the launch arguments into shared domain values,
 * configures log4net either inline or through MultisTask, and registers a Flash control on older
 * systems. It then hooks WinForms exception logging, loads the assemblies listed in config\lib.ini
 * and instantiates each one's LibLoader type. RunInstance uses a named mutex to pick a role: the
 * first process hosts a SingleInstanceProxy over .NET Remoting and starts the runtime type through
 * FastActivator, while a later process connects to that proxy as a client. PrintLog and
 * PrintException drop messages until _logger is set, and Restart relaunches the executable when
 * the restart flag was set.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Services;
using System.Security.AccessControl;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using Microsoft.Win32;
using DorlaTo.Common.CharHelper;
using DorlaTo.Start.Properties;

namespace DorlaTo.Start {
    public static class Program {
        /// <summary>
        /// Stays null until LoggerConfigure runs, so anything logged before then is silently
        /// discarded.
        /// </summary>
        private static ILog _logger;

        /// <summary>
        /// Holds either the locally hosted proxy (first instance) or the remote client proxy (later
        /// instance); set only in RunInstance.
        /// </summary>
        private static SingleInstanceProxy proxy;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        internal static void Main( string[] args ) {
            // RunAsAdmin always returns false, so this early exit is never taken and Main always
            // continues.
            if ( RunAsAdmin() ) {
                return;
            }
            // Any exception from argument parsing, Flash registration, lib.ini loading or instance
            // start lands in the catch below; the remaining steps are skipped but Restart still
            // runs.
            try {
                //解析参数并处理
                bool canConfigureLogger = ResolveArgument(args);
                //log4net.config
                if ( canConfigureLogger ) {
                    // The l:true argument makes the logger configure here, before the next steps;
                    // otherwise the call is handed to MultisTask with argument 2.
                    LoggerConfigure();
                }
                else {
                    //启用任务，异步加载log4net
                    MultisTask.TaskHandler(2, new Action(LoggerConfigure));
                }
                //flash支持
                Registor();
                // Installs the exception handlers before DLL loading and RunInstance, so failures
                // in those later steps can reach the log.
                WinformMain();
                //初始化UCBook.Common.dll
                DllInitial();
                //运行实例
                RunInstance();
            }
            catch ( Exception ex ) {
                // Only the message is logged, and only if _logger is already set.
                PrintException(ex);
            }
            // Sits outside the try, so it runs after both a normal finish and a caught failure.
            Restart();
        }

        /// <summary>
        /// The common library is initialised first and the AssemblyLoad handler is attached only
        /// afterwards, so loads triggered by InitDorlaToCommonDll are not logged by it but all
        /// later loads are.
        /// </summary>
        private static void DllInitial() {
            //初始化UCBook.Common.dll
            InitDorlaToCommonDll();
            AppDomain.CurrentDomain.AssemblyLoad += new AssemblyLoadEventHandler(CurrentDomain_AssemblyLoad);
            //根据任务队列是否能使用，执行异步或同步Dll初始化
            if ( MultisTask.CanUseTask(4) ) {
                // Parallel loading is chosen when MultisTask.CanUseTask(4) returns true; both
                // paths throw if config\lib.ini is missing, which aborts startup through Main's
                // catch.
                DllInitialAsync();
            }
            else {
                DllInitialSync();
            }
            PrintLog("DllInitial");
        }

        private static void InitDorlaToCommonDll() {
            // The loader type name is built from the part of the name starting at "DorlaTo": index
            // 8 gives "DorlaTo.Common", so the type looked up is "DorlaTo.Common.LibLoader".
            string assemblyName = "Teacher.DorlaTo.Common";
            Assembly assembly = null;
            try {
                assembly = Assembly.Load(assemblyName);
            }
            catch ( Exception ) {
                // A load failure is logged and leaves assembly null, which skips the loader lookup
                // below instead of throwing.
                PrintLog(string.Format("加载程序集-{0}错误！", assemblyName));
            }
            int index = assemblyName.IndexOf("DorlaTo");
            if ( index != -1 && assembly != null ) {
                string aname = assemblyName.Substring(index) + ".LibLoader";
                Type loaderType = assembly.GetType(aname);
                if ( loaderType != null ) {
                    // Creating the instance is the whole initialisation step; the object is not
                    // kept.
                    FastActivator.NewInstance(loaderType);
                }
            }
        }

        private static void DllInitialAsync() {
            // Builds BaseDirectory\config\lib.ini; each line of the file is treated as an assembly
            // name.
            string libFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"config") + @"\lib.ini";
            if ( !File.Exists(libFilePath) ) {
                throw new Exception("lib.ini not exist!");
            }
            ConcurrentBag<Type> libList = new ConcurrentBag<Type>();
            // Assemblies are loaded and their loader types found on several threads at once, hence
            // the ConcurrentBag for collecting them.
            Parallel.ForEach(File.ReadAllLines(libFilePath), ( dllItem ) => {
                // Skips lines containing "dorlato.common" (case-insensitive) unless they also
                // contain "dorlato.commoncon": "X.DorlaTo.Common" is skipped, while
                // "X.DorlaTo.CommonCon" and "X.DorlaTo.UI" are loaded.
                if ( !(dllItem.ToLower().Contains(("DorlaTo.Common").ToLower())
                && !dllItem.ToLower().Contains(("DorlaTo.CommonCon").ToLower())) ) {
                    Assembly assembly = null;
                    try {
                        assembly = Assembly.Load(dllItem);
                    }
                    catch ( Exception ) {
                        PrintLog(string.Format("加载程序集-{0}错误！", dllItem));
                    }
                    // The loader type name is the line from "DorlaTo" onward plus ".LibLoader"; a
                    // line without "DorlaTo" is loaded but gets no loader.
                    int index = dllItem.IndexOf("DorlaTo");
                    if ( index != -1 && assembly != null ) {
                        string aname = dllItem.Substring(index) + ".LibLoader";
                        Type loaderType = assembly.GetType(aname);
                        if ( loaderType != null ) {
                            libList.Add(loaderType);
                        }
                    }
                }
            });
            // Loaders are constructed here on one thread only after every load has finished;
            // ConcurrentBag gives no ordering, so unlike DllInitialSync the lib.ini order is not
            // kept.
            foreach ( var item in libList ) {
                FastActivator.NewInstance(item);
            }
        }

        /// <summary>
        /// Same filtering and loader naming as DllInitialAsync, but each loader is instantiated
        /// right after its assembly loads, in file order.
        /// </summary>
        private static void DllInitialSync() {
            string libFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"config") + @"\lib.ini";
            if ( !File.Exists(libFilePath) ) {
                throw new Exception("lib.ini not exist!");
            }
            string[] dllLines = File.ReadAllLines(libFilePath);
            foreach ( string dllItem in dllLines ) {
                if ( !(dllItem.ToLower().Contains(("DorlaTo.Common").ToLower())
                    && !dllItem.ToLower().Contains(("DorlaTo.CommonCon").ToLower())) ) {
                    Assembly assembly = null;
                    try {
                        assembly = Assembly.Load(dllItem);
                    }
                    catch ( Exception ) {
                        PrintLog(string.Format("加载程序集-{0}错误！", dllItem));
                    }
                    int index = dllItem.IndexOf("DorlaTo");
                    if ( index != -1 && assembly != null ) {
                        string aname = dllItem.Substring(index) + ".LibLoader";
                        Type loaderType = assembly.GetType(aname);
                        if ( loaderType != null ) {
                            FastActivator.NewInstance(loaderType);
                        }
                    }
                }
            }
        }

        static void CurrentDomain_AssemblyLoad( object sender, AssemblyLoadEventArgs args ) {
            PrintLog(args.LoadedAssembly.FullName);
        }

        static bool RunAsAdmin() {
            return false;
        }

        public static void PrintException( Exception ex ) {
            // Skipped silently while the logger is not configured; only ex.Message is written, not
            // the stack trace.
            if ( _logger != null ) {
                _logger.ErrorFormat("error:{0}", ex.Message);
            }
        }

        public static void PrintLog( string message ) {
            if ( _logger != null ) {
                _logger.Debug(message);
            }
        }

        /// <summary>
        /// 配置日志组件
        /// </summary>
        static void LoggerConfigure() {
            // The config file is optional: without config\log4net.config the logger is still
            // fetched and assigned.
            string logConfigPath = MapPath("config", "log4net.config");
            if ( File.Exists(logConfigPath) ) {
                log4net.Config.XmlConfigurator.Configure(new FileInfo(logConfigPath));
            }
            // Assigning the named logger "DorlaToRuntime" is what enables PrintLog and
            // PrintException from here on.
            _logger = log4net.LogManager.GetLogger("DorlaToRuntime");
            PrintLog("LoggerConfigure");
        }

        static string[] getArgs( string[] args ) {
            if ( args.Length == 0 ) {
                return args;
            }
            string[] strs = new string[] { Regex.Match(args[0], "(?<=://).+?(?=:|/|\\Z)").Value };
            if ( strs != null && strs.Length > 0 ) {
                if ( strs[0].Contains("%20") ) {
                    strs[0] = strs[0].Replace("%20", " ");
                }
                args = strs[0].Replace("$", ":").Split(' ');
            }
            return args;
        }

        /// <summary>
        /// 解析参数
        /// </summary>
        /// <param name="args">启动参数</param>
        /// <returns>是否加载日志配置文件</returns>
        private static bool ResolveArgument( string[] args ) {
            bool isLoader = false;
            // The raw arguments are replaced by the decoded list from getArgs before anything is
            // saved.
            args = getArgs(args);
            SaveArgs(args);
            // Reset before parsing so that only an "r" argument in this launch sets the restart
            // flag.
            IsRestart = false;
            if ( args == null || args.Length == 0 ) {
                return isLoader;
            }

            string account = "";
            string password = "";
            string token = "";

            //格式：a:账号 p:密码 l:true
            foreach ( string arg in args ) {
                // An argument whose value itself contains ':' splits into more than two parts and
                // is ignored.
                string[] tmp = arg.Split(':');
                if ( tmp.Length != 2 )
                    continue;

                switch ( tmp[0] ) {
                    case "a":
                        account = tmp[1];
                        break;
                    case "p":
                    case "pw":
                        password = tmp[1];
                        break;
                    case "l":
                        // bool.Parse throws on any value other than true or false
                        // (case-insensitive); the exception reaches Main's catch and skips the
                        // rest of startup.
                        isLoader = bool.Parse(tmp[1]);
                        break;
                    case "r":
                        // Any "r:" value sets the flag, "r:false" included.
                        IsRestart = true;
                        break;
                    case "token":
                        token = tmp[1];
                        break;
                }
            }
            // Account and password are stored only when at least one is non-empty, and the token
            // only when non-empty.
            SaveAutoLoginUserInfo(account, password);
            SaveToken(token);
            return isLoader;
        }
        /// <summary>
        /// 保存参数
        /// </summary>
        /// <param name="args"></param>
        static void SaveArgs( string[] args ) {
            // Stores the decoded list under "args" through DomainHelper.
            DomainHelper.SetDomainValue("args", args);
        }
        static void SaveToken( string token ) {
            if ( String.IsNullOrEmpty(token) ) {
                return;
            }
            DomainHelper.SetDomainValue("token", token);
        }
        static void SaveAutoLoginUserInfo( string account, string password ) {
            // When both are empty nothing is stored.
            if ( string.IsNullOrEmpty(account) && string.IsNullOrEmpty(password) ) {
            }
            else {
                DomainHelper.SetDomainValue("account", account);
                DomainHelper.SetDomainValue("password", password);
            }
        }

        static void Registor() {
            // Registration is skipped for system versions whose "Major.Minor" string is 10.0, 6.3
            // or 6.2.
            System.Version sysVer = WinVer.GetSystemVersion();
            var major = sysVer.Major;
            string ver = major + "." + sysVer.Minor;
            if ( ver == "10.0" || ver == "6.3" || ver == "6.2" ) {
                return;
            }
            PrintLog("注册flash");
            // An empty result, from a missing key or value, leads to registration.
            string sysGusVer = GetRegistData("CurrentVersion");
            bool isNeedReg = true;
            if ( sysGusVer.Length > 0 ) {
                string[] temp = sysGusVer.Split(',');
                if ( temp.Length == 4 ) {
                    int a, b, c, d;
                    a = b = c = d = 0;
                    int.TryParse(temp[0], out a);
                    int.TryParse(temp[1], out b);
                    int.TryParse(temp[2], out c);
                    int.TryParse(temp[3], out d);
                    System.Version min = new System.Version(21, 0, 0, 242);
                    System.Version sys = new System.Version(a, b, c, d);
                    if ( sys >= min )
                        isNeedReg = false;
                }
            }
            // Uses bin\Flash32.ocx under the base directory; the bool result is not checked.
            if ( isNeedReg )
                Registor(MapPath("bin", "Flash32.ocx"));
        }

        /// <summary>
        /// Copies the file into the system directory, then runs regsvr32 silently on the copy;
        /// returns false if copying fails or the process cannot be started.
        /// </summary>
        static bool Registor( string filename ) {
            string strSys = Environment.GetFolderPath(Environment.SpecialFolder.System);
            try {
                // On 64-bit systems the 32-bit system folder is the target.
                bool flag = WinVer.IsX64System();
                if ( flag )
                    strSys = Environment.GetFolderPath(Environment.SpecialFolder.SystemX86);
                FileInfo sourcefil = new FileInfo(filename);
                FileInfo sysfil = new FileInfo(strSys + "\\" + sourcefil.Name);

                // An existing copy has its attributes reset to Normal before the delete below, so
                // a read-only file can be removed.
                if ( sysfil.Exists ) {
                    FileSecurity security = sysfil.GetAccessControl();
                    string account = Environment.UserDomainName.ToString()+"\\"+Environment.UserName.ToString();
                    security.SetAccessRule(new FileSystemAccessRule(account,FileSystemRights.Modify, AccessControlType.Allow));

                    //判断是否只读
                    if ( sysfil.Attributes != FileAttributes.Normal )
                        sysfil.Attributes = FileAttributes.Normal;
                }

                if ( File.Exists(strSys + "\\" + sourcefil.Name) )
                    sysfil.Delete();
                File.Copy(sourcefil.FullName, strSys + "\\" + sourcefil.Name, true);
            }
            catch ( Exception ex ) {
                PrintLog(ex.Message);
                return false;
            }

            //注册补偿
            try {
                FileInfo sourcefil = new FileInfo(filename);
                if ( File.Exists(strSys + "\\" + sourcefil.Name) ) {
                    // regsvr32 is started but not waited for, so the method returns true before
                    // registration finishes, whatever its outcome.
                    Process newproc = new Process() {
                        StartInfo = { FileName = "regsvr32.exe", CreateNoWindow = false, Arguments = "/s " + strSys + "\\" + sourcefil.Name }
                    };
                    newproc.Start();
                }
                return true;
            }
            catch ( Exception ) {
                return false;
            }
        }

        /// <summary>
        /// Reads HKLM\SOFTWARE\Macromedia\Flashplayer; any failure, including a missing key or
        /// value, falls into the empty catch and returns "".
        /// </summary>
        static string GetRegistData( string name ) {
            string registData = "";
            try {
                RegistryKey HKML = Registry.LocalMachine;
                RegistryKey software = HKML.OpenSubKey("SOFTWARE", false);
                RegistryKey aimdir = software.OpenSubKey("Macromedia\\Flashplayer", false);
                registData = aimdir.GetValue(name).ToString();
            }
            catch ( Exception ) { }
            return registData;
        }

        static void RunInstance() {
            bool createdNew;

            // The name depends on product and branch type, so only processes with the same pair
            // see each other; the process that creates the mutex (createdNew true) becomes the
            // host.
            Mutex mutex = new Mutex(
              true,
              GetMutexName(),
              out createdNew
            );
            PrintLog("SingleInstanceTracker:" + createdNew);
            try {
                if ( createdNew ) {
                    // The splash is started and ended at once, before remoting is configured.
                    StartSplash();
                    EndSplash();
                    string serverPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"config\server.config");
                    RemotingConfiguration.Configure(serverPath, false);
                    // Uses the first service registered by config\server.config; if none is
                    // registered, indexing throws, and the catch below logs it.
                    WellKnownServiceTypeEntry entry = RemotingConfiguration.GetRegisteredWellKnownServiceTypes()[0];

                    // The callback given to the host proxy casts its argument to
                    // SingleInstanceProxy and publishes "startNew" on it.
                    proxy = new SingleInstanceProxy(( param ) => {
                        SingleInstanceProxy proxy2 = param as SingleInstanceProxy;
                        proxy2.PublishNotify("startNew");
                        return null;
                    });

                    // Publishes the proxy at the configured URI so later processes can reach it.
                    RemotingServices.Marshal(proxy, entry.ObjectUri);
                    StartApp();
                    // The mutex is released only after StartApp returns, so any process started
                    // before then takes the client path.
                    mutex.ReleaseMutex();
                    mutex.Dispose();
                }
                else {
                    PrintLog("正在重启应用");
                    // The client path reads config\client.config, gets a remote
                    // SingleInstanceProxy from the first well-known client type, then calls
                    // Enforcer with that proxy as its own argument.
                    string clientConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"config\client.config");
                    RemotingConfiguration.Configure(clientConfigPath, false);
                    // get the client type details defined in the configuration file
                    WellKnownClientTypeEntry entry = RemotingConfiguration
                          .GetRegisteredWellKnownClientTypes()[0];

                    // create an instance of the remote object
                    proxy = (SingleInstanceProxy)Activator.GetObject(typeof(SingleInstanceProxy),
                        entry.ObjectUrl);

                    proxy.Enforcer(proxy);
                }
            }
            catch ( System.Exception ex ) {
                PrintException(ex);
            }
        }

        static void StartApp() {
            PrintLog("StartApp");
            string runtimeTypeName = GetRuntimeTypeName();
            Hashtable hash = new Hashtable();
            // Passes an empty Hashtable to the runtime's constructor.
            StartRuntime(runtimeTypeName, hash);
        }

        static void StartRuntime( string typeFullName, Hashtable hash ) {
            // Type.GetType needs the assembly-qualified name built by GetRuntimeTypeName.
            FastActivator.NewInstance(Type.GetType(typeFullName), hash);
        }

        /// <summary>
        /// Example: ("config", "log4net.config") gives BaseDirectory\config\log4net.config; an
        /// empty baseDirectory uses BaseDirectory itself, and an empty path returns just the
        /// folder.
        /// </summary>
        static string MapPath( string baseDirectory, string path ) {
            string root = "";
            if ( string.IsNullOrEmpty(baseDirectory) ) {
                root = AppDomain.CurrentDomain.BaseDirectory;
            }
            else {
                root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, baseDirectory);
            }
            if ( string.IsNullOrEmpty(path) ) {
                return root;
            }
            return Path.Combine(root, path);
        }

        static void StartSplash() {
            string tip = Splash.Start();
            PrintLog("StartSplash:" + tip);
        }
        static void EndSplash() {
            PrintLog("EndSplash");
            Splash.End();
        }
        static bool IsRestart {
            // The value is kept through DomainHelper under "IsRestart" rather than in a field.
            get { return DomainHelper.GetDomainValue<bool>("IsRestart"); }
            set { DomainHelper.SetDomainValue("IsRestart", value); }
        }
        static void Restart() {
            if ( IsRestart ) {
                // When the flag was set during argument parsing, this waits 100 ms and relaunches
                // the executing assembly with "r:true"; the current process then ends as Main
                // returns.
                string file = Assembly.GetExecutingAssembly().Location;
                Thread.Sleep(100);
                System.Diagnostics.Process.Start(file, "r:true");
            }
        }

        internal static void WinformMain() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Exceptions on WinForms UI threads and exceptions left unhandled in the domain both
            // go to PrintException.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        static void Application_ThreadException( object sender, ThreadExceptionEventArgs e ) {
            PrintException(e.Exception);
        }

        static void CurrentDomain_UnhandledException( object sender, UnhandledExceptionEventArgs e ) {
            PrintException(e.ExceptionObject as Exception);
        }


        static string GetBuild_ProductType() {
            return DomainHelper.GetDomainValue<string>("productType");
        }
        static string GetBuild_BranchType() {
            return DomainHelper.GetDomainValue<string>("branchType");
        }

        static string GetMutexName() {
            // Example: productType "A" and branchType "B" give "DorlaTo3.0 A.B".
            return string.Format("DorlaTo3.0 {0}.{1}", GetBuild_ProductType(), GetBuild_BranchType());
        }

        static string GetConfigName() {
            return string.Format(@"config\dorlato.app.config");
        }

        /// <summary>
        /// 获取UCBook运行时类型的全面名称
        /// </summary>
        /// <returns></returns>
        static string GetRuntimeTypeName() {
            // Example: productType "A" resolves AppRuntime from the assembly "A.DorlaTo.Platform".
            return string.Format("DorlaTo.Platform.Core.App.AppRuntime,{0}.DorlaTo.Platform", GetBuild_ProductType());
        }
    }

}
