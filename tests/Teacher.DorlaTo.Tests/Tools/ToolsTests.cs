/*
 * Exercises the toolbox, the app-permission check and the micro-class helpers end to end. All
 * three classes are in the Platform collection, so xUnit does not run them in parallel with one
 * another or with other classes in that collection. ToolBoxTests points the database and working
 * folder at a fresh temporary folder and plants empty executables for the built-in tools. It then
 * opens the toolbox through the main view model and runs a user tool. AppPermissionTests and
 * MicroClassTests query the fixture's HTTP server, checking both its answers and the behaviour
 * when nothing answers on port 1.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using AppPermission;
using DorlaTo.Common.DBHelper;
using DorlaTo.DataAccess.AdoDotNet;
using DorlaTo.Model.Database;
using DorlaTo.Tests.Server;
using DorlaTo.Tools.View;
using MicroClassApp.DBTool;
using MicroClassApp.Define;
using MicroClassApp.UITool;
using MicroClassApp.WebRequestHelp.HttpTool;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DorlaTo.Tests.Tools
{
    [Collection("Platform")]
    public class ToolBoxTests : IDisposable
    {
        /// <summary>
        /// Unique per test instance, so repeated runs never share a database or tool folder.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "dorlato_tools_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured before the constructor changes the working folder, so Dispose can restore it.
        /// </summary>
        readonly string _cwd = Environment.CurrentDirectory;
        readonly string _dic = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tool", "dic");
        readonly bool _madeDic;

        public ToolBoxTests()
        {
            Directory.CreateDirectory(_dir);
            // Each test gets its own database file inside _dir.
            SqliteDBHelper.DataBaseFile = Path.Combine(_dir, SqliteDBHelper.DataBaseName);
            // The system tools are read from Environment.SystemDirectory (empty under Mono: the working folder)
            // and the dictionary from the tool folder; any file gives an icon.
            Environment.CurrentDirectory = _dir;
            foreach (string name in new[] { "notepad.exe", "calc.exe", "mspaint.exe" })
                File.WriteAllText(Path.Combine(_dir, name), "");
            Directory.CreateDirectory(_dic);
            // True only when the dictionary executable was absent, so Dispose deletes just a file
            // this class created and leaves any existing one in place.
            _madeDic = !File.Exists(Path.Combine(_dic, "海词词典.exe"));
            if (_madeDic) File.WriteAllText(Path.Combine(_dic, "海词词典.exe"), "");
        }

        /// <summary>
        /// Undoes the constructor's global changes; an IOException while deleting the temporary
        /// folder is ignored so cleanup never fails the test.
        /// </summary>
        public void Dispose()
        {
            Environment.CurrentDirectory = _cwd;
            SqliteDBHelper.DataBaseFile = null;
            if (_madeDic) File.Delete(Path.Combine(_dic, "海词词典.exe"));
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        [Fact]
        public void TheMainWindowOpensTheToolboxWhichStartsATool()
        {
            string started = Path.Combine(_dir, "started");
            string script = Path.Combine(_dir, "mytool.sh");
            // The script only creates the marker file, so that file's existence proves the toolbox
            // really launched it.
            File.WriteAllText(script, "#!/bin/sh\ntouch '" + started + "'\n");
            // The script must be executable before the toolbox can start it; WaitForExit ensures
            // chmod has finished first.
            System.Diagnostics.Process.Start("chmod", "+x '" + script + "'").WaitForExit();
            // Stored as a user tool in the test database, which the toolbox lists after the
            // built-in tools.
            new UserConfigAdoRespository().AddTool(new AppUserTool { ID = "t1", Comment = "我的工具", Path = script });

            new DorlaTo.Platform.LibLoader();
            new DorlaTo.ToolBox.LibLoader();
            // The main window's 工具 button runs this command: the toolbox opens as a window of its own.
            var main = new DorlaTo.Core.VModel.MainViewModel();
            // The handler is called with null sender and arguments, and the toolbox form it opens
            // is then looked up under the key moduleTools.
            main.Tool_715_Click(null, null);
            var view = (FrmToolView)main.PopFormList["moduleTools"];
            try
            {
                var tools = view.ViewModel.Entitys;
                // The three system tools and the dictionary come first in fixed order, followed by
                // the user's tool from the database.
                Assert.Equal(new[] { "记事本", "计算器", "画图", "词典", "我的工具" }, tools.Select(t => t.Comment));
                // Built-in tools cannot be dragged, while the user-added tool at index 4 can.
                Assert.False(view.ViewModel.ItemDraging(tools[0]));
                Assert.True(view.ViewModel.ItemDraging(tools[4]));

                view.ViewModel.Process(tools[4]);
                // Launching is asynchronous, so the test polls up to 50 times at 100 ms, about
                // five seconds, for the marker.
                for (int i = 0; i < 50 && !File.Exists(started); i++) Thread.Sleep(100);
                Assert.True(File.Exists(started));
            }
            finally
            {
                // The form is disposed even when an assertion fails, so no window outlives the
                // test.
                view.Dispose();
            }
        }
    }

    [Collection("Platform")]
    public class AppPermissionTests : IClassFixture<ServerFixture>
    {
        readonly ServerFixture _fixture;

        public AppPermissionTests(ServerFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Builds the permission checker for one user against the given server, declaring a single
        /// app version.
        /// </summary>
        AppAccess AccessOf(string baseUrl, string userId)
        {
            var parameter = new AppListInitParameter
            {
                baseUrl = new Uri(baseUrl), appKey = "k1", userId = userId,
                appVerParameter = new[] { new AppVersion { appId = 22, version = "1.0" } }
            };
            return new AppAccess { AppList = new AppList(parameter) };
        }

        [Fact]
        public void AUserMayUseTheAppsTheServerListsForItOnly()
        {
            // An app with a users array is granted only to those users; one without it is open to
            // everyone, as the assertions for calc show.
            _fixture.Server.Store.Add("apps", new JObject { ["appId"] = "dic", ["appName"] = "词典", ["users"] = new JArray("u1") });
            _fixture.Server.Store.Add("apps", new JObject { ["appId"] = "calc", ["appName"] = "计算器" });

            var access = AccessOf(_fixture.Server.BaseAddress, "u1");
            Assert.True(access.CanAccess("dic"));
            Assert.True(access.CanAccess("calc"));
            // An app the server does not list is refused.
            Assert.False(access.CanAccess("ppt"));

            var other = AccessOf(_fixture.Server.BaseAddress, "u2");
            Assert.False(other.CanAccess("dic"));
            Assert.True(other.CanAccess("calc"));

            // No answer from the server: nothing may be used.
            Assert.False(AccessOf("http://127.0.0.1:1/", "u1").CanAccess("calc"));
        }
    }

    [Collection("Platform")]
    public class MicroClassTests : IClassFixture<ServerFixture>
    {
        readonly ServerFixture _fixture;

        public MicroClassTests(ServerFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void TheDatabaseToolKeepsRowsAndAnswersFailuresWithoutThrowing()
        {
            // A unique file name keeps runs apart; the finally block removes the file whatever the
            // outcome.
            string file = Path.Combine(Path.GetTempPath(), "microclass_" + Guid.NewGuid().ToString("N") + ".db3");
            try
            {
                SQLiteDBHelper.CreateDB(file);
                // Late bound: its parameter type (Mono.Data.Sqlite) is not one the tests reference.
                dynamic db = new SQLiteDBHelper(file);
                // CREATE TABLE reports 0 affected rows and the single INSERT reports 1.
                Assert.Equal(0, (int)db.ExecuteNonQuery("CREATE TABLE teach_Microclass_Data (Id integer PRIMARY KEY AUTOINCREMENT, VideoName text, IsDel integer)", null));
                Assert.Equal(1, (int)db.ExecuteNonQuery("INSERT INTO teach_Microclass_Data (VideoName, IsDel) VALUES ('第一课', 0)", null));
                Assert.Equal("第一课", ((DataTable)db.ExecuteDataTable("SELECT VideoName FROM teach_Microclass_Data", null)).Rows[0][0]);
                // GetSchema lists the tables, and exactly one row must name the new table.
                Assert.Single(((DataTable)db.GetSchema()).Rows.Cast<DataRow>(), r => (string)r["TABLE_NAME"] == "teach_Microclass_Data");

                // Bad SQL is answered with -1 from ExecuteNonQuery and null from ExecuteDataTable
                // instead of an exception.
                Assert.Equal(-1, (int)db.ExecuteNonQuery("INSERT INTO nowhere VALUES (1)", null));
                Assert.Null((DataTable)db.ExecuteDataTable("SELECT * FROM nowhere", null));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TheDriveDeviceComesFromTheServer()
        {
            // Both settings are static, so every later request goes to the fixture's server for
            // user u1.
            HttpHelper.BaseUrl = _fixture.Server.BaseAddress;
            ALLDefine.USER_ID = "u1";
            var tool = new UIHelpTool();
            tool.GetAliyunMsg();
            // The device URL is the server's base address plus files/, which shows the value came
            // from the server.
            Assert.Equal(_fixture.Server.BaseAddress + "files/", tool.InfoMsg.httpURL);

            HttpHelper.BaseUrl = "http://127.0.0.1:1/";
            // With nothing listening, GetHttp returns the string 0xFFFF rather than throwing.
            Assert.Equal("0xFFFF", HttpHelper.GetHttp("appRequest?serviceId=nd_getDevice"));
        }
    }
}
