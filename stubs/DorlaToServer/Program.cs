// Stand-in: the vendor's web services can't be had; this small server of our own answers the calls the
// client makes, on 127.0.0.1, with the port from server/server.config. It holds what it is sent in server/data/.
using System;
using System.IO;
using System.Threading;

namespace DorlaToServer
{
    public static class Program
    {
        /// <summary>
        /// Starts the server with the settings file beside the exe (or the one given as first argument)
        /// and runs until the process is ended.
        /// </summary>
        public static int Main(string[] args)
        {
            string settingsFile = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server", "server.config");
            var settings = ServerSettings.Load(settingsFile);
            var server = new StandInServer(settings);
            try
            {
                server.Start();
            }
            catch (Exception ex) when (ex is System.Net.HttpListenerException || ex is System.Net.Sockets.SocketException)
            {
                // Most often the port is taken, e.g. by a server that is running already.
                Console.Error.WriteLine("DorlaTo stand-in server: cannot listen on {0}: {1}", server.BaseAddress, ex.Message);
                return 1;
            }
            Console.WriteLine("DorlaTo stand-in server listening on {0}", server.BaseAddress);
            new ManualResetEvent(false).WaitOne();
            return 0;
        }
    }

    /// <summary>
    /// The server's settings: "key = value" lines, '#' starts a comment. Relative paths are taken from the
    /// settings file's folder.
    /// </summary>
    public class ServerSettings
    {
        public int Port = 18080;
        public string AccountsFile;
        public string DataDir;

        public static ServerSettings Load(string file)
        {
            var s = new ServerSettings();
            string dir = Path.GetDirectoryName(Path.GetFullPath(file));
            s.AccountsFile = Path.Combine(dir, "accounts.txt");
            s.DataDir = Path.Combine(dir, "data");
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.StartsWith("#") || eq < 0) continue;
                string key = line.Substring(0, eq).Trim().ToLowerInvariant();
                string value = line.Substring(eq + 1).Trim();
                if (key == "port") s.Port = int.Parse(value);
                else if (key == "accounts") s.AccountsFile = Path.Combine(dir, value);
                else if (key == "data") s.DataDir = Path.Combine(dir, value);
            }
            return s;
        }
    }
}
