// Stand-in: FiddlerCore, the HTTP proxy engine (not available here). It carries the session and
// header types and the application events that the project's handlers are written for; with no
// proxy running, no session ever passes, so nothing raises BeforeRequest.
using System;
using System.Collections.Generic;

namespace Fiddler
{
    public delegate void SessionStateHandler(Session oSession);

    public class HTTPRequestHeaders
    {
        private readonly Dictionary<string, string> _headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The value of a header, "" when the request has none.</summary>
        public string this[string name]
        {
            get { string v; return _headers.TryGetValue(name, out v) ? v : ""; }
            set { _headers[name] = value; }
        }
    }

    public class ClientChatter
    {
        public ClientChatter()
        {
            headers = new HTTPRequestHeaders();
        }

        public HTTPRequestHeaders headers { get; set; }
    }

    public class Session
    {
        public Session()
        {
            oRequest = new ClientChatter();
        }

        public string host { get; set; }
        public ClientChatter oRequest { get; private set; }
        public int LocalProcessID { get; set; }
    }

    public static class FiddlerApplication
    {
        public static event SessionStateHandler BeforeRequest;

        public static bool IsStarted { get; private set; }

        public static void Startup(int port, bool registerAsSystemProxy)
        {
            IsStarted = true;
        }

        public static void Shutdown()
        {
            IsStarted = false;
        }
    }
}
