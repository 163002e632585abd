using System;
using System.Collections.Generic;
using log4net;

namespace DorlaTo.Core
{
    /// <summary>
    /// Watches the HTTP requests of the client's own processes through the Fiddler proxy: a request
    /// of a watched process that HttpHeaderCapturing accepts goes to ChangeRequestHeadering, which
    /// may rewrite its headers before it is sent.
    /// </summary>
    public class HttpMonitor
    {
        private static readonly HttpMonitor _instance = new HttpMonitor();
        private readonly ILog _logger = LogManager.GetLogger("moduleCore");
        private readonly List<int> _processIds = new List<int>();
        private bool _log;

        public static HttpMonitor Instance
        {
            get { return _instance; }
        }

        public event Func<Fiddler.Session, bool> HttpHeaderCapturing;

        public event Action<Fiddler.Session> ChangeRequestHeadering;

        public void AddProcessID(int processId)
        {
            lock (_processIds)
            {
                if (!_processIds.Contains(processId)) _processIds.Add(processId);
            }
        }

        /// <summary>Starts the proxy (any free port, not the system proxy); log writes each changed request.</summary>
        public void Startup(bool log)
        {
            _log = log;
            Fiddler.FiddlerApplication.BeforeRequest += FiddlerApplication_BeforeRequest;
            Fiddler.FiddlerApplication.Startup(0, false);
        }

        public void Shutdown()
        {
            Fiddler.FiddlerApplication.BeforeRequest -= FiddlerApplication_BeforeRequest;
            Fiddler.FiddlerApplication.Shutdown();
        }

        private void FiddlerApplication_BeforeRequest(Fiddler.Session session)
        {
            lock (_processIds)
            {
                if (!_processIds.Contains(session.LocalProcessID)) return;
            }
            if (HttpHeaderCapturing == null || !HttpHeaderCapturing(session)) return;
            if (ChangeRequestHeadering != null) ChangeRequestHeadering(session);
            if (_log) _logger.DebugFormat("http {0}: {1}", session.host, session.oRequest.headers["Cookie"]);
        }
    }
}
