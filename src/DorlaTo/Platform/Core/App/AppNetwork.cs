/*
 * Tracks whether the machine can reach the platform server and reports changes to the main view.
 * Inialize reads the host and interval and creates a repeating timer, so it must run before
 * StartMonitor or StopMonitor, which both use _timer. StartMonitor connects adapter connect and
 * disconnect events from NetworkStatusMonitor. Those events change CurrentNetworkState only for
 * the adapter that SetCurrentAdapter picked; they then raise NetworkDisconnected or
 * NetworkConnecting and either ping the server or request a relogin. Timer ticks ping the server
 * only when SetlastSendTime, which the browser calls on each navigation, has not been called
 * within one interval.
 */
using System;
using System.Windows;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Platform.Core.App.NetMon;
using DorlaTo.Platform.Error;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Util;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Linq;
using System.Threading;
using System.Net;
namespace DorlaTo.Platform.Core.App
{
    public class AppNetwork
    {
        private NetworkStatusMonitor _monitor;
        Uri _host;
        int _timeout;
        int _interval;
        /// <summary>
        /// Set by Inialize and SetlastSendTime. The timer compares against it to skip pings while
        /// there is recent browser traffic.
        /// </summary>
        DateTime _lastSendTime { get; set; }

        /// <summary>
        /// Name of the only adapter whose events count. It stays null until SetCurrentAdapter finds
        /// a match, and while it is null IsNetworkInterface is false for every adapter.
        /// </summary>
        string _curAdapterName { get; set; }
        NetworkStatFlag _currentNetworkState;
        /// <summary>
        /// A static lock shared by all instances. It guards the state change in SetNetworkState and
        /// the write of the adapter name.
        /// </summary>
        static object LockObject = new object();
        public  NetworkStatFlag CurrentNetworkState
        {
            get {
                return _currentNetworkState;
            }
            // Logs only on a real change but assigns every time.
            private set {
                //网络状态改变
                if (_currentNetworkState != value)
                {
                    _logger.DebugFormat("适配器{0}网络状态改变为:{1}",_curAdapterName, Enum.GetName(typeof(NetworkStatFlag), value));
                }
                _currentNetworkState = value;
            }
        }
        
        System.Timers.Timer _timer=null;
        internal void Inialize()
        {
            ExcepionHandler.TryCatchBussinessLayer(() =>
            {
                _host = MyApp.HostUri;
                // 5000 and 300000 ms are passed as the defaults for the two settings.
                _timeout =ConfigAppSettingsHelper.GetInstance().GetIntValue("timeout",5000);
                _interval = ConfigAppSettingsHelper.GetInstance().GetIntValue("interval", 300000);
            }, ErrorCode.PlatformNetWorkMonitorConfigUrlError);
            _timer = new System.Timers.Timer(_interval);
            // Setting Enabled to true starts the timer right here, so ticks begin before
            // StartMonitor runs.
            _timer.Enabled = true;
            _timer.Elapsed += _timer_Elapsed;
            _timer.AutoReset = true;
            _lastSendTime = DateTime.Now;
           
        }


        internal void Dispose() { StopMonitor();}

        void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
           // Example: with interval 300000, a tick that comes 100000 ms after the last navigation
           // sees 100000 < 300000 and skips the ping. Because ticks are one interval apart, a ping
           // happens only when there was no navigation since about the previous tick.
           if((DateTime.Now-_lastSendTime).TotalMilliseconds>_interval)
               PingServer();
        }


        public event EventHandler<NetworkStatEventArgs> NetworkConnecting;
        public event EventHandler<NetworkStatEventArgs> NetworkDisconnected;
        public event MethodInvoker ReLogining;

        log4net.ILog _logger = log4net.LogManager.GetLogger("moduleCore");
        
        
        public void StartMonitor()
        {
            _logger.Info("开启网络监控");
            // Stops an earlier monitor so that calling StartMonitor again does not leave two
            // monitors running.
            if (_monitor != null)
            {
                _monitor.StopMonitoring();
            }
            _monitor = new NetworkStatusMonitor(300);
            // Only connect and disconnect events are requested, which is why the Changed handler
            // below can stay empty.
            _monitor.MonitorAnyChanges = false;
            _monitor.MonitorDisconnections = true;
            _monitor.MonitorNewConnections = true;
            _monitor.NetworkInterfaceConnected += new EventHandler<DorlaTo.Platform.Core.App.NetMon.NetworkStatusMonitor.StatusMonitorEventArgs>(monitor_NetworkInterfaceConnected);
            _monitor.NetworkInterfaceDisconnected += new EventHandler<DorlaTo.Platform.Core.App.NetMon.NetworkStatusMonitor.StatusMonitorEventArgs>(monitor_NetworkInterfaceDisconnected);
            _monitor.NetworkInterfaceChanged += _monitor_NetworkInterfaceChanged;
            _timer.Start();
            _monitor.StartMonitoring();
            // Pings straight away only after a disconnect has set the state to Close. The result
            // of the ping is discarded.
            if (CurrentNetworkState == NetworkStatFlag.Close)
                PingServer();

        }

        public void StopMonitor()
        {
            _logger.Info("关闭网络监控");
            if (_monitor != null)
            {
                _monitor.NetworkInterfaceConnected -= new EventHandler<DorlaTo.Platform.Core.App.NetMon.NetworkStatusMonitor.StatusMonitorEventArgs>(monitor_NetworkInterfaceConnected);
                _monitor.NetworkInterfaceDisconnected -= new EventHandler<DorlaTo.Platform.Core.App.NetMon.NetworkStatusMonitor.StatusMonitorEventArgs>(monitor_NetworkInterfaceDisconnected);
                _monitor.NetworkInterfaceChanged -= _monitor_NetworkInterfaceChanged;
                _monitor.StopMonitoring();
            }
            
            _timer.Stop();
            _timer.Enabled = false;
        }

        public void SetlastSendTime()
        {
            _lastSendTime=DateTime.Now;
        }

        /// <summary>
        /// 1 means Online; any other value, such as 0 or 2, means Offline. The raw int, not the
        /// flag, goes to the main view, so 2 is forwarded as 2 while the state becomes Offline.
        /// </summary>
        public void SetNetworkState(int online)
        {
            lock (LockObject)
            {
                if (online==1)
                {
                    CurrentNetworkState = NetworkStatFlag.Online;
                }else
                    CurrentNetworkState = NetworkStatFlag.Offline;
            // Runs while the static lock is still held, so the main view update happens under that
            // lock.
            ChangeNetworkState(online);
            }
        }

        /// <summary>
        /// Sets the state by its flag; Online (under any of its names) counts as connected.
        /// </summary>
        public void SetNetworkState(NetworkStatFlag state)
        {
            // Compares by value: every flag whose value differs from Online becomes 0 and so
            // Offline.
            SetNetworkState(state == NetworkStatFlag.Online ? 1 : 0);
        }


        /// <summary>
        /// POSTs to a fixed path on the host and returns true unless RestSharp reports
        /// ResponseStatus.Error. A completed request with any HTTP status counts as reachable, and
        /// an exception is logged and returns false. The result does not change
        /// CurrentNetworkState.
        /// </summary>
        public bool PingServer()
        {          
            try
            {
                    // Fills _host lazily when Inialize did not set it.
                    if (_host == null)
                    {
                        _host = MyApp.HostUri;
                    }
                    var wclient = new WebClient(_host.ToString());
                    var request = WebRequest.Create(string.Empty, "student/registered/agreement.html", RestSharp.Method.POST);
                    var response = wclient.Execute(request);
                    if (response.ResponseStatus == RestSharp.ResponseStatus.Error)
                        return false;
                    else
                        return true;
            }
            catch (Exception ex)
            {
                _logger.Error("无法联上服务器，获取IP失败");
            }
            return false;

        }

        /// <summary>
        /// Called by WebBrowserExt when a page lands on the CAS host. It only raises ReLogining,
        /// and only if there is a subscriber.
        /// </summary>
        public void PingServerOnTimeout()
        {
            _logger.DebugFormat("超时处理:重新登录");
            if (ReLogining != null)
            {
                ReLogining();
            }
        }
        /// <summary>
        /// With no CAS address known, requests a relogin instead of pinging.
        /// </summary>
        void Ping()
        {
            if (WebClient.CasUri == null)
            {
                if (ReLogining != null)
                    ReLogining();
            }
            else
            {
                PingServer();
            }
        }

        IPAddress GetLocalAddress()
        {
            IPAddress address = null;
            try
            {
                var IPHost = Dns.GetHostEntry(Dns.GetHostName());
                // Takes the first IPv4 address, matched by comparing the enum name "InterNetwork"
                // as text.
                address = IPHost.AddressList.FirstOrDefault(ip => ip.AddressFamily.ToString() == "InterNetwork");
            }
            catch (Exception e)
            {
                // Any DNS failure gives null, which makes SetCurrentAdapter return without
                // changing the adapter.
                address = null;
            }
            return address;
        }

        /// <summary>
        /// Finds the adapter that holds the local IPv4 address. The break leaves only the inner
        /// loop, so scanning continues and a later adapter with the same address would overwrite
        /// the name.
        /// </summary>
        public void SetCurrentAdapter()
        {
            IPAddress address = GetLocalAddress();
            if (address == null)
                return;
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface adapter in adapters)
            {
                IPInterfaceProperties adapterProperties = adapter.GetIPProperties();

                if (adapterProperties.UnicastAddresses.Count > 0)
                {
                    foreach (UnicastIPAddressInformation ip in adapterProperties.UnicastAddresses)
                    {
                        IPAddress ip1 = ip.Address;
                        if (address.ToString() == ip1.ToString())
                        {
                            lock (LockObject)
                            {
                                 _curAdapterName = adapter.Name;
                            }
                            _logger.DebugFormat("本地通信IP:[{0}]-适配器:{1} <状态:{2}>",address.ToString(),_curAdapterName, Enum.GetName(typeof(NetworkStatFlag), CurrentNetworkState));
                            break;
                        }
                    }
                }
            }
        }

        

        /// <summary>
        /// For the tracked adapter, sets Close and raises NetworkDisconnected and then
        /// NetworkConnecting, both carrying Close. Ping runs for every disconnect event, whether
        /// the adapter matched or not.
        /// </summary>
        void monitor_NetworkInterfaceDisconnected(object sender, NetworkStatusMonitor.StatusMonitorEventArgs e)
        {
            if (IsNetworkInterface (e.Interface))
            {
                _logger.InfoFormat("<网卡：名称-{0},mac-{1} ->进入脱机状态", e.Interface.Name, e.Interface.GetPhysicalAddress().ToString());
                CurrentNetworkState = NetworkStatFlag.Close;
                if (NetworkDisconnected != null)
                    NetworkDisconnected(sender, new NetworkStatEventArgs(CurrentNetworkState));
                if (NetworkConnecting != null)
                    NetworkConnecting(sender, new NetworkStatEventArgs(CurrentNetworkState));
            }
            //监测本机能否联通平台服务器
            Ping();
        }

        void monitor_NetworkInterfaceConnected(object sender, NetworkStatusMonitor.StatusMonitorEventArgs e)
        {
            // Blocks the thread that raised the event for 20 s before the adapter is checked and
            // the state changes to Open.
            Thread.Sleep(20000);
            if (IsNetworkInterface(e.Interface))
            {
                _logger.InfoFormat("<网卡：名称-{0},mac-{1} ->进入联机状态", e.Interface.Name, e.Interface.GetPhysicalAddress().ToString());
                CurrentNetworkState = NetworkStatFlag.Open;
                if (NetworkConnecting != null)
                    NetworkConnecting(sender, new NetworkStatEventArgs(CurrentNetworkState));
            }
            //监测本机能否联通平台服务器
            Ping();

        }

        void _monitor_NetworkInterfaceChanged(object sender, NetworkStatusMonitor.StatusMonitorEventArgs e)
        {
        }

        /// <summary>
        /// Null when the shell does not implement IMainViewService, and then ChangeNetworkState
        /// does nothing.
        /// </summary>
        DorlaTo.Platform.ICore.IMainViewService MainView
        {
            get { return MyApp.Instance.Shell as DorlaTo.Platform.ICore.IMainViewService; }
        }

        void ChangeNetworkState(int isCon)
        {
            if (MainView != null)
                MainView.SetNetWorkState(isCon);
        }

       
        /// <summary>
        /// Matches by adapter name only.
        /// </summary>
        bool IsNetworkInterface(NetworkInterface ni)
        {
            return ni.Name == _curAdapterName;
        }
    }
}
