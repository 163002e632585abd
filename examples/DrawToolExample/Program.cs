// Example of the draw tool library (src/DrawTool): what its toolbar does, from a console.
// 1. It starts a tool by its name in the tool table (ToolInfos): 黑板, the default, starts the blackboard program.
// 2. It sends a screen recording's pipe message ("<file>*<time>*<seconds>") to the pipe server (PipeOperate),
//    which adds the recording to the lesson catalogue that DbConfig.xml names, and prints the new row.
// Start: DrawToolExample.exe [tool name] [recording file]
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using DrawTool.BaseClass;
using DrawTool.BLL;
using log4net.Appender;
using log4net.Core;
using Mono.Data.Sqlite;

namespace DrawToolExample
{
    internal static class Program
    {
        // The library logs what fails (a tool that does not start, a message that is not stored).
        private static MemoryAppender log = new MemoryAppender();

        private static void Main(string[] args)
        {
            log4net.Config.BasicConfigurator.Configure(log);
            AllDefine.UserId = "teacher";
            string name = args.Length > 0 ? args[0] : "黑板";
            string video = args.Length > 1 ? Path.GetFullPath(args[1]) : Path.Combine(GlobalInfos.ClassroomRecordPath, "lesson.avi");

            // The toolbar's buttons that start a program (AppsOperate).
            ExecuteOperate toolbar = new ExecuteOperate();
            Dictionary<ToolsItemType, Action> buttons = new Dictionary<ToolsItemType, Action>
            {
                { ToolsItemType.Blackboard, toolbar.btnBlackBoard_Click }, { ToolsItemType.Clip, toolbar.btnClip_Click },
                { ToolsItemType.Record, toolbar.BtnRecord_Click }, { ToolsItemType.Searchlight, toolbar.BtnSearchlight_Click },
                { ToolsItemType.Curtain, toolbar.BtnCurtain_Click }, { ToolsItemType.Countdown, toolbar.BtnCountdown_Click },
            };
            ToolInfos tools = new ToolInfos();
            tools.LoadData();
            ToolsItemType item = tools.Items.First(t => t.Value == name).Key;
            buttons[item]();
            Console.WriteLine("{0} ({1}): {2}", name, item, Errors() ?? "started " + AppsOperate.getInstance().type);

            string db = "Data Source=" + Path.Combine(GlobalInfos.ExePath, XDocument.Load(Path.Combine(GlobalInfos.ExePath, "DbConfig.xml")).Root.Element("db").Attribute("path").Value);
            string before = NewestRow(db);
            new Thread(new PipeOperate().PipeServer) { IsBackground = true }.Start();
            string message = video + "*" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "*125";
            using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", "PathMsg", PipeDirection.Out))
            {
                pipe.Connect(5000);
                byte[] bytes = Encoding.Default.GetBytes(message);
                pipe.Write(bytes, 0, bytes.Length);
            }
            Console.WriteLine("recording: " + message);
            // DbOperate waits 10 seconds for the recorder to finish the file before it adds the row.
            string row = before, error = null;
            for (int i = 0; i < 60 && row == before && error == null; i++)
            {
                Thread.Sleep(500);
                row = NewestRow(db);
                error = Errors();
            }
            Console.WriteLine(row != before ? "catalogue row: " + row : "no catalogue row: " + (error ?? "none after 30 seconds"));
        }

        private static string Errors()
        {
            LoggingEvent[] errors = log.PopAllEvents().Where(e => e.Level >= Level.Error).ToArray();
            return errors.Length == 0 ? null : string.Join("; ", errors.Select(e => e.RenderedMessage));
        }

        // The catalogue's newest row, as column=value pairs.
        private static string NewestRow(string db)
        {
            using (SqliteConnection connection = new SqliteConnection(db))
            {
                connection.Open();
                SqliteDataReader row = new SqliteCommand("select * from teach_Microclass_Data order by Id desc limit 1", connection).ExecuteReader();
                return row.Read() ? string.Join(", ", Enumerable.Range(0, row.FieldCount).Select(i => row.GetName(i) + "=" + row[i])) : "";
            }
        }
    }
}
