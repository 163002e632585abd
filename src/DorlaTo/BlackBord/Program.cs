using System;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using DorlaTo.BlackBord.Services;

namespace DorlaTo.BlackBord
{
    /// <summary>
    /// Start of Teacher.DorlaTo.BlackBord.exe.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            FrmBlackbord.ts1 = new TimeSpan(DateTime.Now.Ticks);
            ReadArgs(args);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmBlackbord());
        }

        /// <summary>
        /// Reads the arguments as the callers pass them: the user id first, then
        /// "-n folder\" (where a new board file goes), "-m handle" (the window told about the
        /// saved file), "-p file title" (a board file to open, and its title); the draw tool
        /// passes "microclass://...?uid=id" instead.
        /// </summary>
        internal static void ReadArgs(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                string arg = args[i];
                if (arg == "-n" && i + 1 < args.Length)
                {
                    BlackDataService.NewFilepath = args[++i];
                }
                else if (arg == "-m" && i + 1 < args.Length)
                {
                    BlackDataService.MainHandle = new IntPtr(Convert.ToInt64(args[++i]));
                }
                else if (arg == "-p" && i + 1 < args.Length)
                {
                    BlackDataService.ReadZipFilepath = args[++i];
                    // The title may come unquoted, as several words.
                    List<string> title = new List<string>();
                    while (i + 1 < args.Length && !args[i + 1].StartsWith("-"))
                    {
                        title.Add(args[++i]);
                    }
                    if (title.Count > 0)
                    {
                        BlackDataService.BBTitle = string.Join(" ", title);
                    }
                }
                else if (arg.StartsWith("microclass://", StringComparison.OrdinalIgnoreCase))
                {
                    BlackDataService.usetid = HttpUtility.ParseQueryString(new Uri(arg).Query)["uid"];
                }
                else if (i == 0)
                {
                    BlackDataService.usetid = arg;
                }
            }
        }
    }
}
