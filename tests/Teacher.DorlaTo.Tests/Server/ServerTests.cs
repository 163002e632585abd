/*
 * Starts a StandInServer on a loopback port chosen at construction, with an accounts file and a
 * data folder under a new temp directory, and points the client's host settings at its BaseAddress
 * before WebClient is initialised; Dispose stops the server and deletes that directory.
 * TeacherSession swaps the global user, MyApp.Instance and MyApp.NetworkContext for a signed-in,
 * online teacher, and puts the saved ones back on Dispose. ServerTests uses the fixture to check
 * that LoginViewModel signs in against the server's accounts, and that the book catalogue comes
 * from the server's chapter rows in order.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.DBHelper;
using DorlaTo.Common.Global;
using DorlaTo.Core.VModel;
using DorlaTo.Model.Database;
using DorlaTo.ModelService.ServerDataService;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using DorlaToServer;
using Newtonsoft.Json.Linq;
using Xunit;
using WebClient = DorlaTo.Platform.Core.App.WebClient;

namespace DorlaTo.Tests.Server
{
    /// <summary>
    /// The stand-in server on a free port with its own accounts and data, and the client's settings pointed at it.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        public readonly StandInServer Server;
        /// <summary>
        /// A GUID without dashes gives each fixture its own folder, so two fixtures never share
        /// accounts or data.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "dorlato_server_" + Guid.NewGuid().ToString("N"));

        public ServerFixture()
        {
            Directory.CreateDirectory(_dir);
            // One account per line after the header line, with its fields in the order that header
            // names; the trial account's expiry is already past and the teacher's is far ahead,
            // which the sign-in test relies on.
            File.WriteAllText(Path.Combine(_dir, "accounts.txt"),
                "# account password user_type account_type expiry name\nteacher teacher123 27 0 2099-12-31 Teacher One\ntrial trial123 27 1 2020-01-31 Trial\n");
            // Port 0 lets the OS pick a free loopback port; the listener is stopped at once so the
            // server can bind the same number.
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            // The shipped settings, with a port, accounts and data of the test's own.
            var settings = ServerSettings.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server", "server.config"));
            settings.Port = port;
            settings.AccountsFile = Path.Combine(_dir, "accounts.txt");
            // The data folder lies inside _dir, so Dispose's recursive delete removes whatever the
            // server writes there.
            settings.DataDir = Path.Combine(_dir, "data");
            Server = new StandInServer(settings);
            Server.Start();
            // Four host keys all get the server's BaseAddress; they are written to the shared
            // settings instance and Dispose does not reset them.
            foreach (string key in new[] { "host", "resPlatformHost", "shanxiUrl", "Synchost" })
                ConfigAppSettingsHelper.GetInstance().SetStringValue(key, Server.BaseAddress);
            // The platform's LibLoader is built only for its side effects; WebClient.Intiailize
            // then runs with the host keys already pointing at the server.
            new DorlaTo.Platform.LibLoader();
            WebClient.Intiailize();
        }

        public void Dispose()
        {
            Server.Dispose();
            // An IOException, such as a file still held open, leaves the folder behind instead of
            // failing the run.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// The stand-in server's teacher signed in, with the app (its main window) and the network state (online) that
    /// the modules read; Dispose puts back what was there.
    /// </summary>
    public class TeacherSession : IDisposable
    {
        /// <summary>
        /// The fixture server's Store, for subclasses to seed or read.
        /// </summary>
        protected readonly Store Store;
        /// <summary>
        /// These three field initialisers run before the constructor body replaces the globals, so
        /// they hold the previous values that Dispose restores.
        /// </summary>
        private readonly app_user _user = GlobalVariant.Instance.User;
        private readonly IApp _app = MyApp.Instance;
        private readonly AppNetwork _network = MyApp.NetworkContext;

        public TeacherSession(ServerFixture fixture)
        {
            Store = fixture.Server.Store;
            // The id is the one the server gave the teacher's row in its users table, so this
            // user's requests match server rows; if the lookup returned null, the indexer would
            // throw here.
            string teacher = (string)Store.Get("users", "account", "teacher")["id"];
            GlobalVariant.Instance.User = new app_user { id = teacher, account = "teacher", name = "Teacher One", user_type = 27, org_id = "o1" };
            // MyApp's static properties are set through reflection, here and in Dispose.
            typeof(MyApp).GetProperty("Instance").SetValue(null, new TestShellApp());
            typeof(MyApp).GetProperty("NetworkContext").SetValue(null, new AppNetwork());
            MyApp.NetworkContext.SetNetworkState(1);
        }

        public virtual void Dispose()
        {
            // The test app is disposed while it is still MyApp.Instance, before the saved app goes
            // back.
            MyApp.Instance.Dispose();
            GlobalVariant.Instance.User = _user;
            typeof(MyApp).GetProperty("Instance").SetValue(null, _app);
            typeof(MyApp).GetProperty("NetworkContext").SetValue(null, _network);
        }
    }

    /// <summary>
    /// Classes in the Platform collection run one at a time, not in parallel, because they all
    /// change the same static state: MyApp's properties and GlobalVariant.
    /// </summary>
    [Collection("Platform")]
    public class ServerTests : IClassFixture<ServerFixture>
    {
        private readonly StandInServer _server;

        public ServerTests(ServerFixture fixture)
        {
            _server = fixture.Server;
        }

        [Fact]
        public void SignInChecksThePasswordAndTheClientRefusesAnExpiredAccount()
        {
            // A new folder for the local database file, so sign-in writes into no database another
            // test uses.
            string dir = Path.Combine(Path.GetTempPath(), "dorlato_login_" + Guid.NewGuid().ToString("N"));
            SqliteDBHelper.DataBaseFile = Path.Combine(dir, SqliteDBHelper.DataBaseName);
            var config = GlobalVariant.Instance.SystemConfig;
            // As LoginBoot does before the login view, when no system settings are stored.
            GlobalVariant.Instance.SystemConfig = new AppSystemConfig();
            try
            {
                // The data-access LibLoader is built inside try, so the finally still restores the
                // settings if it throws.
                new DorlaTo.DataAccess.LibLoader();
                var vm = new LoginViewModel();

                Assert.False(vm.Authentication("teacher", "wrong", false, false));
                Assert.Equal("密码错误，请重新输入", vm.ErrorMessage);

                // ErrorMessage is passed as the assertion's message, so a failed sign-in shows why
                // it was refused.
                Assert.True(vm.Authentication("teacher", "teacher123", false, false), vm.ErrorMessage);
                Assert.Equal("teacher", vm.LoginUser.account);
                // The expiry comes from the accounts file's date column, with no time part.
                Assert.Equal(new DateTime(2099, 12, 31), vm.LoginUser.deadline_end_date);
                // The client keeps the server's user id, not the account name.
                Assert.Equal((string)_server.Store.Get("users", "account", "teacher")["id"], vm.LoginUser.id);

                // The server answers the trial account's real expiry date; the client's own check refuses it.
                Assert.False(vm.Authentication("trial", "trial123", false, false));
                Assert.Equal("账号到期客户端无法登录.", vm.ErrorMessage);
            }
            finally
            {
                // The folders a new user gets beside the program.
                if (GlobalVariant.Instance.User != null)
                    foreach (string userDir in new[] { GlobalVariant.Instance.UserBookDir, GlobalVariant.Instance.UserMbookDir, GlobalVariant.Instance.UserResourceDir, GlobalVariant.Instance.UserTreasuresPath, GlobalVariant.Instance.UserDir })
                        if (Directory.Exists(userDir)) Directory.Delete(userDir, true);
                // User is cleared only after the folder cleanup, because the folder paths above
                // are read from GlobalVariant while the signed-in user is still set.
                GlobalVariant.Instance.User = null;
                GlobalVariant.Instance.SystemConfig = config;
                SqliteDBHelper.DataBaseFile = null;
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }

        [Fact]
        public void BookCatalogueComesFromWhatTheServerHolds()
        {
            // Two is added before One, so the expected One, Two shows the result is sorted, not in
            // insertion order; ORDER_NUM, PAGENUM, START_INDEX and END_INDEX all equal n, so any
            // of them yields that order.
            foreach (var ch in new[] { new { id = "ch2", name = "Two", n = 2 }, new { id = "ch1", name = "One", n = 1 } })
                _server.Store.Add("chapters", new JObject
                {
                    ["COM_ID"] = "book1", ["CHAPTER_ID"] = ch.id, ["CHAPTER_NAME"] = ch.name, ["CHAPTER_LEVEL"] = 1, ["ORDER_NUM"] = ch.n,
                    ["PAGENUM"] = ch.n, ["START_INDEX"] = ch.n, ["END_INDEX"] = ch.n, ["PARENT_ID"] = "",
                });

            var chapters = new Commidity_SvrManager().LoadBookCatelogFromSvr("book1");

            Assert.Equal(new[] { "One", "Two" }, chapters.Select(c => c.label).ToArray());
            // A book with no chapters on the server gives an empty result, not null or an
            // exception.
            Assert.Empty(new Commidity_SvrManager().LoadBookCatelogFromSvr("book2"));
        }
    }
}
