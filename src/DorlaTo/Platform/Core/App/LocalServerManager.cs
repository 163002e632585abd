/*
 * Keeps a bundled node.js quiz server running in the background. StartServer kills any node
 * process that runs from the bundled node.exe and then starts RunServer on a task. RunServer waits
 * for the current process to exit and relaunches after one second, until ShutdownServer sets
 * exiting. The static fields server, exiting and starting are shared by these methods and are
 * changed under a lock on the type.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Diagnostics;
namespace DorlaTo.Platform.Core.App
{
	public class LocalServerManager
	{
        /// <summary>
        /// Read at each launch to build the quizData argument, so a change takes effect from the
        /// next start.
        /// </summary>
        private static string userDir = AppDomain.CurrentDomain.BaseDirectory;
        public static void SetUserDir(string dir)
        {
            userDir = dir;
        }

        private static readonly string nodeFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tool\\nodejs\\node.exe");

        private static Process server = null;
        /// <summary>
        /// exiting tells the loop to stop and is cleared by the loop when it does. starting makes a
        /// second loop return instead of launching a second server at the same time.
        /// </summary>
        private static bool exiting = false;
        private static bool starting = false;
        public static void StartServer()
        {
            KillExistingServer();
            System.Threading.Tasks.Task.Factory.StartNew(new Action(LocalServerManager.RunServer));
        }

        
        private static void KillExistingServer()
        {
             log4net.ILog _logger = log4net.LogManager.GetLogger("moduleCore");
            var nodeProcess = Process.GetProcessesByName("node");
            foreach (var process in nodeProcess)
            {
                try
                {
                    // Compares the full path, so node processes from other locations are left
                    // alone. Reading MainModule can throw for some processes, which the outer
                    // catch logs.
                    if (Object.Equals(process.MainModule.FileName, nodeFile))
                    {
                        try
                        {
                            process.Kill();
                            // Waits up to 3000 ms, after which the HasExited check logs a process
                            // that is still alive.
                            process.WaitForExit(3000);
                        }
                        catch (Exception ex)
                        {
                            _logger.ErrorFormat("node :{0}-{1}", ex.Message, ex.StackTrace);
                        }
                        if (!process.HasExited)
                            _logger.Warn("node :Warning: LocalServerManager: can't kill node process.");
                    }
                   
                }
                //process doesn't have main module.
                catch (Exception ex)
                {
                    _logger.ErrorFormat("{0}-{1}", ex.Message, ex.StackTrace);
                }
            }
        }

        private static void RunServer()
        {
            log4net.ILog _logger = log4net.LogManager.GetLogger("moduleCore");
            while (true)
            {
                var p = server;
                if (p != null)
                {
                    try
                    {
                        // Blocks this task until node ends. Exceptions from the wait are ignored.
                        p.WaitForExit();
                        
                    }
                    catch {}
                    if (!exiting)
                        _logger.Warn("Warning: LocalServerManager: node exited unexpectedly.");
                }
            // Example: ShutdownServer kills node, WaitForExit returns, and the loop finds exiting
            // true, clears it and returns, so a later StartServer begins cleanly.
            lock (typeof(LocalServerManager)) {
                if (exiting) {
                    exiting = false;
                    return;
                }
                if (starting)
                    return;
                starting = true;
            }
            // The one-second pause means a node that exits at once is relaunched at most about
            // once a second.
            System.Threading.Thread.Sleep(1000);
           
                p = new Process();
                try
                {
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.FileName = nodeFile;
                    // The script path and the quizData path are each wrapped in quotes so paths
                    // with spaces survive as single arguments.
                    p.StartInfo.Arguments = "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tool\\QuizServer\\app.js") + "\"";
                    p.StartInfo.Arguments += " \"" + Path.Combine(userDir, "quizData") + "\"";
                    p.StartInfo.CreateNoWindow = true;
                    p.Start();
                }
                catch (Exception exception)
                {
                    _logger.ErrorFormat("node :{0}-{1}", exception.Message, exception.StackTrace);
                    // On a failed start, server is stored as null. The next pass then skips the
                    // wait and tries again after one second, repeating until shutdown.
                    p.Dispose();
                    p = null;
                }
            lock (typeof(LocalServerManager))
                {
                    server = p;
                    starting = false;
                }
            }
        }

        public static void ShutdownServer()
        {
            lock (typeof(LocalServerManager)) {
                if (server != null && !server.HasExited)
                {
                    try
                    {
                        server.Kill();
                    }
                    catch (Exception exception)
                    {
                    }
                }
                exiting = true;
                starting = false;
                // Clearing server under the lock leaves the loop's local copy as the only
                // reference it waits on.
                server = null;
            }
        }
	}
}
