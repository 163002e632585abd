/*
 * Starts the desktop client. It parses a launch URI into options kept in AppDomain data, sets up
 * logging, unlocks files in the working directory, installs exception handlers, then loads the
 * assemblies listed in config\lib.ini and creates each one's LibLoader type. It then runs as a
 * single instance, guarded by a named mutex plus a Remoting port probe: the first instance adjusts
 * the display and starts the product runtime, and a later one only notifies it through Remoting.
 * Any exception escaping these steps is logged and skips the remaining steps, after which Restart
 * relaunches the executable when the r option was given.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using log4net.Config;
using System.Runtime.Remoting;
using DorlaTo.Common.CharHelper;
using System.Threading;
using System.Threading.Tasks;
using DorlaTo.Start.Device;
using System.Text.RegularExpressions;
using DorlaTo.Start.UnlockFile;

namespace DorlaTo.Start
{
	public static class Program
	{
		static ILog _logger;
		/// <summary>
		/// Holds the server object published by the first instance, or the Remoting client proxy in
		/// a later one.
		/// </summary>
		static SingleInstanceProxy proxy;
		[STAThread]
		internal static void Main(string[] args)
		{
			System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());
			try
			{
				bool configLogger = ResolveArgument(args);
				// With l:true, logging is configured before anything else. Otherwise it may run on
				// the thread pool with two or more processors, and PrintLog drops messages until
				// _logger is set.
				if (configLogger)
				{
					LoggerConfigure();
				}
				else
				{
					MultisTask.TaskHandler(2, LoggerConfigure);
				}
                // Runs before any assembly loading, on the process's working directory rather than
                // on the base directory.
                UnlockFile.UnlockFile.Instance.Unlock(Directory.GetCurrentDirectory());
				WinformMain();
				DllInitial();
				
				RunInstance();
			}
			catch (Exception ex)
			{
				PrintException(ex);
			}

			Restart();
		}

		private static void DllInitial()
		{
			InitDorlaToCommonDll();
			// Subscribed after InitDorlaToCommonDll, so the Common assembly's own load isn't
			// logged by this handler.
			AppDomain.CurrentDomain.AssemblyLoad += new AssemblyLoadEventHandler(CurrentDomain_AssemblyLoad);
			// Both paths read config\lib.ini and throw when it is missing; Main catches that
			// exception, so RunInstance is skipped.
			if (MultisTask.CanUseTask(4))
			{
				DllInitialAsync();
			}
			else
			{
				DllInitialSync();
			}
			PrintLog("DllInitial");
		}

		private static void InitDorlaToCommonDll()
		{
			string file = "Teacher.DorlaTo.Common";
			Assembly assembly = null;
			try
			{
				assembly = Assembly.Load(@file);
			}
			catch (Exception)
			{
				PrintLog(string.Format("加载程序集-{0}错误！", file));
			}
			 
			// For "Teacher.DorlaTo.Common" the loader type name becomes
			// "DorlaTo.Common.LibLoader".
			int index = file.IndexOf("DorlaTo");
			if (index != -1 && assembly != null)
			{
				string libLoader = file.Substring(index) + ".LibLoader";
				var type = assembly.GetType(libLoader);
				if (type != null)
					FastActivator.NewInstance(type);
			}
		}

		private static void DllInitialAsync()
		{
			string iniPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"config") + @"\lib.ini";

			if (!File.Exists(iniPath))
			{
				throw new Exception("lib.ini not exist!");
			}
    
			// ConcurrentBag lets the parallel loop add from several threads. Its enumeration order
			// isn't the file order, so the LibLoaders are created in an unspecified order, and
			// only after every line has been handled.
			ConcurrentBag<Type> libList = new ConcurrentBag<Type>();
			Parallel.ForEach(File.ReadAllLines(iniPath), dllItem =>
			{
				// Lines naming DorlaTo.Common are skipped because InitDorlaToCommonDll already
				// loaded it; DorlaTo.CommonCon matches the same text but must still load.
				if (dllItem.ToLower().Contains("DorlaTo.Common".ToLower()) && !dllItem.ToLower().Contains("DorlaTo.CommonCon".ToLower()))
				{
					return;
				}
    
				Assembly assembly = null;
				try
				{
					assembly = Assembly.Load(dllItem);
				}
				catch (Exception)
				{
					PrintLog(string.Format("加载程序集-{0}错误！", dllItem));
				}

				int index = dllItem.IndexOf("DorlaTo");
				// A line that fails to load or lacks "DorlaTo" is skipped without stopping the
				// other lines.
				if (index != -1 && assembly != null)
				{
					string libLoader = dllItem.Substring(index) + ".LibLoader";
					var type = assembly.GetType(libLoader);
					if (type != null)
						libList.Add(type);
				}

			});
     
			foreach (var type in libList)
			{
				FastActivator.NewInstance(type);
			}
		}

		private static void DllInitialSync()
		{
			string iniPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"config") + @"\lib.ini";
			if (!File.Exists(iniPath))
			{
				throw new Exception("lib.ini not exist!");
			}

			// Unlike DllInitialAsync, each LibLoader is created right after its assembly loads, in
			// file order.
			foreach (string dllItem in File.ReadAllLines(iniPath))
			{
				if (dllItem.ToLower().Contains("DorlaTo.Common".ToLower()) && !dllItem.ToLower().Contains("DorlaTo.CommonCon".ToLower()))
				{
					continue;
				}

				Assembly assembly = null;
				try
				{
					assembly = Assembly.Load(dllItem);
				}
				catch (Exception)
				{
					PrintLog(string.Format("加载程序集-{0}错误！", dllItem));
				}

				int index = dllItem.IndexOf("DorlaTo");
				if (index != -1 && assembly != null)
				{
					string libLoader = dllItem.Substring(index) + ".LibLoader";
					var type = assembly.GetType(libLoader);
					if (type != null)
						FastActivator.NewInstance(type);
				}

			}
		}

		static void CurrentDomain_AssemblyLoad(object sender, AssemblyLoadEventArgs args)
		{
			PrintLog(args.LoadedAssembly.FullName);
		}

		#region Log

		public static void PrintException(Exception ex)
		{
			// Only the message is logged, and nothing at all is logged before LoggerConfigure has
			// set _logger.
			if (_logger != null)
				_logger.ErrorFormat("error:{0}", ex.Message);
		}

		public static void PrintLog(string message)
		{
			if (_logger != null)
				_logger.Debug(message);
		}

		private static void LoggerConfigure()
		{
			// Resolves to <BaseDirectory>\config\log4net.config. When that file is absent, log4net
			// stays unconfigured but the logger is still created.
			string path = MapPath("config", "log4net.config");
			if (File.Exists(path))
				XmlConfigurator.Configure(new FileInfo(path));
			
			_logger = LogManager.GetLogger("DorlaToRuntime");
			PrintLog("LoggerConfigure"); //启动调试信息
		}

		#endregion

		#region args	

		/// <summary>
		/// 从形如 scheme://参数 的启动参数中取出参数部分，'$' 替换为 ':'，按空格拆分
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		private static string[] getArgs(string[] args)
		{
			if (args.Length == 0)
				return args;
			// Example: if the text after "://" is "a$u1 p$pw1/", the match is "a$u1 p$pw1", which
			// becomes ["a:u1", "p:pw1"]. Only args[0] is read, and a first argument without "://"
			// yields a single empty string.
			string[] strs = new[]
                {Regex.Match(args[0], @"(?<=://).+?(?=:|/|\Z)").Value};
			if (strs != null && strs.Length > 0)
			{
				args = strs[0].Replace("$", ":").Split(' ');
			}
			return args;
		}

		/// <summary>
		/// 处理外部参数
		/// </summary>
		/// <param name="args"></param>
		/// <returns>true:APP首次打开;false:APP从托盘打开返回控制权后</returns>
		private static bool ResolveArgument(string[] args)
		{
			bool configLogger = false;

			/*
			 * 参数格式: 前缀----->
			 *  a:account p:password/pw:password r:重启 l:是否同步配置日志
			 * ------------------------
			 */
			args = getArgs(args);

			SaveArgs(args);

			// Reset first so a value left in AppDomain data is replaced; only an r option sets it
			// again.
			IsRestart = false;
			if (args != null && args.Length != 0)
			{
				string account = "", password = "";
				foreach (string argitem in args)
				{
					// An item counts only if it splits into exactly two parts on ':', so "a:x" is
					// read but "a:x:y" or a bare "r" is ignored. A later duplicate key overwrites
					// an earlier one.
					string[] items = argitem.Split(':');
					if (items.Length == 2)
					{
						switch (items[0])
						{
							case "a":
								account = items[1];
								break;
							case "pw":
								password = items[1];
								break;
							case "p":
								password = items[1];
								break;
							case "r":
								IsRestart = true;
								break;
							case "l":
								// bool.Parse throws on anything but true or false in any letter
								// case, and Main's catch then skips the rest of startup.
								configLogger = bool.Parse(items[1]);
								break; ;
						}
					}
				}

				SaveAutoLoginUserInfo(account, password);
			}

			return configLogger;
		}

		private static void SaveArgs(string[] args)
		{
			DomainHelper.SetDomainValue("args", args);
		}

		private static void SaveAutoLoginUserInfo(string account, string password)
		{
			// Both values are stored when either one is non-empty, so one of them may be stored as
			// an empty string.
			if (!string.IsNullOrEmpty(account) || !string.IsNullOrEmpty(password))
			{
				DomainHelper.SetDomainValue("account", account);
				DomainHelper.SetDomainValue("password", password);
			}
		}

		#endregion

		#region Instance

		private static bool glExitApp = false;

		/// <summary>
		/// 单例运行程序
		/// </summary>
		private static void RunInstance()
		{
			bool instance;
			// With initiallyOwned true, this process owns the mutex when it creates it; instance
			// is true only when the name was newly created.
			var mutex = new Mutex(true, GetMutexName(), out instance);
			// Under Mono a named mutex is private to its process: a running instance is also found by
			// its Remoting port (config\client.config).
			instance = instance && !IsInstanceListening();
			PrintLog("SingleInstanceTracker:" + instance.ToString());
			try
			{
				if (instance)
				{
					string configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"config\server.config");
					RemotingConfiguration.Configure(configPath, false);

					// Takes the first registered service entry. A config with none throws here,
					// and the outer catch logs it, so the app isn't started.
					WellKnownServiceTypeEntry factoryObjectType = RemotingConfiguration.GetRegisteredWellKnownServiceTypes()[0];

					proxy = new SingleInstanceProxy(param =>
					{
						var obj = param as SingleInstanceProxy;
						obj.PublishNotify("startNew");
						return null;
					});

					try
					{
						RemotingServices.Marshal(proxy, factoryObjectType.ObjectUri);
					}
					catch (RemotingException ex)
					{
						// Mono publishes the registered type at this Uri itself (SingleInstanceProxy's
						// parameterless constructor) and refuses a second object there.
						PrintLog(ex.Message);
					}

					// The mutex is released only after StartApp returns.
					StartApp();
					mutex.ReleaseMutex();
					mutex.Dispose();
				}
				else
				{
					PrintLog("正在重启应用");
					string configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"config\client.config");
					RemotingConfiguration.Configure(configPath, false);

					WellKnownClientTypeEntry factoryObjectType = RemotingConfiguration.GetRegisteredWellKnownClientTypes()[0];

					proxy = (SingleInstanceProxy)Activator.GetObject(typeof(SingleInstanceProxy), factoryObjectType.ObjectUrl);
					// A second launch only notifies the running instance through Remoting and then
					// falls through to Main's Restart. Mono's Remoting can't hand a proxy back to its own
					// server, so the running instance's object stands in for it there.
					proxy.Enforcer(null);
				}

			}
			catch (Exception ex)
			{
				PrintException(ex);
			}
		}

		private static bool IsInstanceListening()
		{
			try
			{
				string configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"config\client.config");
				// Any failure, such as a missing config, no wellknown element or a refused
				// connection, reads as no instance listening.
				var url = new Uri(System.Xml.Linq.XDocument.Load(configPath).Descendants("wellknown").First().Attribute("url").Value);
				using (var client = new System.Net.Sockets.TcpClient())
				{
					// A completed TCP connect to the configured host and port counts as a running
					// instance, and the connection is closed at once.
					client.Connect(url.Host, url.Port);
					return true;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}

		private static void StartApp()
		{
			PrintLog("StartApp");
			// Read before rotation is turned off so the original setting can be restored
			// afterwards.
			bool isRotateEnabled = DeviceHelper.IsRotateEnabled();
			PrintLog("IsRotateEnabled");
			DeviceHelper.SafeSetAutoRotation(false);
			PrintLog("SafeSetAutoRotation");
			DeviceHelper.ChangeOrientation();
			PrintLog("ChangeOrientation");
			string runtimeTypeName = GetRuntimeTypeName();
			Hashtable hash = new Hashtable();

			StartRuntime(runtimeTypeName, hash);

			// Rotation is turned back on only if it was on at the start, and the changed
			// orientation is left as it is.
			if (isRotateEnabled)
			{
				DeviceHelper.SafeSetAutoRotation(isRotateEnabled);
				PrintLog("exit SafeSetAutoRotation");
			}
			glExitApp = true;
		}

		private static void StartRuntime(string typeFullName, Hashtable hash)
		{
			// Type.GetType returns null when the named assembly or type can't be found.
			FastActivator.NewInstance(Type.GetType(typeFullName), new object[] { hash });
		}

		#endregion

		static string MapPath(string baseDirectory, string path)
		{
			// Example: ("config", "log4net.config") gives <BaseDirectory>\config\log4net.config.
			// An empty directory uses BaseDirectory itself, and an empty path returns the
			// directory.
			string basePath = "";
			if (string.IsNullOrEmpty(baseDirectory))
				basePath = AppDomain.CurrentDomain.BaseDirectory;
			else
				basePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, baseDirectory);
			if (string.IsNullOrEmpty(path))
				return basePath;
			else
				return Path.Combine(basePath, path);
		}

		#region Restart

		static bool IsRestart
		{
			get
			{
				return DomainHelper.GetDomainValue<bool>("IsRestart");
			}
			set
			{
				DomainHelper.SetDomainValue("IsRestart", value);
			}
		}

		static void Restart()
		{
			if (IsRestart)
			{
				// Relaunches the executing assembly's file half a second later with the r:true
				// argument, once this process's startup work has ended.
				string program = Assembly.GetExecutingAssembly().Location;
				Thread.Sleep(500);
				Process.Start(program, "r:true");
			}
		}

		#endregion

		#region Winform
		/// <summary>
		/// 启动winform窗口的主程序入口
		/// </summary>
		internal static void WinformMain()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// CatchException sends UI-thread exceptions to Application_ThreadException instead of
			// ending the app, while other threads' exceptions reach
			// CurrentDomain_UnhandledException.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
		}

		static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			PrintException(e.Exception);
		}

		static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			PrintException(e.ExceptionObject as Exception);
			// Polls every 2 seconds and returns only after StartApp has set glExitApp, so the
			// throwing thread is held until then.
			while (true)
			{
				if (glExitApp)
				{
					//非UI线程启动应用关闭加载界面运行时抛异常
					if (_logger != null)
						_logger.Info("程序异常退出");
					break;
				}
				Thread.Sleep(2000);
			}
		}
		#endregion

		#region Build

		static string GetBuild_ProductType()
		{
			return DomainHelper.GetDomainValue<string>("productType");
		}

		static string GetBuild_BranchType()
		{
			return DomainHelper.GetDomainValue<string>("branchType");
		}

		static string GetMutexName()
		{
			// Example: productType "Teacher" and branchType "Release" give "DorlaTo4.0
			// Teacher.Release"; unset values read as null and format as empty text.
			return string.Format("DorlaTo4.0 {0}.{1}", GetBuild_ProductType(), GetBuild_BranchType());
		}

		static string GetConfigName()
		{
			return @"config\dorlato.app.config";
		}

		internal static string GetRuntimeTypeName()
		{
			// Example: productType "Teacher" gives
			// "DorlaTo.Platform.Core.App.AppRuntime,Teacher.DorlaTo.Platform".
			return string.Format("DorlaTo.Platform.Core.App.AppRuntime,{0}.DorlaTo.Platform", GetBuild_ProductType());
		}

		#endregion
	}
}
