using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.DBHelper;
using DorlaTo.Common.Global;
using DorlaTo.Core.VModel;
using DorlaTo.DataAccess.Network;
using DorlaTo.Model.Database;
using DorlaTo.ModelService.OAuth;
using DorlaTo.ModelService.ServerDataService;
using DorlaTo.Platform.Core.App;
using DorlaToServer;
using Newtonsoft.Json.Linq;
using Xunit;
using WebClient = DorlaTo.Platform.Core.App.WebClient;
using WebRequest = DorlaTo.Platform.Core.App.WebRequest;

namespace DorlaTo.Tests.Server
{
    /// <summary>
    /// The stand-in server on a free port with its own accounts and data, and the client's settings pointed at it.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        public readonly StandInServer Server;
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "dorlato_server_" + Guid.NewGuid().ToString("N"));

        public ServerFixture()
        {
            Directory.CreateDirectory(_dir);
            File.WriteAllText(Path.Combine(_dir, "accounts.txt"),
                "# account password user_type account_type expiry name\nteacher teacher123 27 0 2099-12-31 Teacher One\ntrial trial123 27 1 2020-01-31 Trial\n");
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            // The shipped settings (OAuth consumers), with a port, accounts and data of the test's own.
            var settings = ServerSettings.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server", "server.config"));
            settings.Port = port;
            settings.AccountsFile = Path.Combine(_dir, "accounts.txt");
            settings.DataDir = Path.Combine(_dir, "data");
            Server = new StandInServer(settings);
            Server.Start();
            foreach (string key in new[] { "host", "resPlatformHost", "shanxiUrl", "Synchost" })
                ConfigAppSettingsHelper.GetInstance().SetStringValue(key, Server.BaseAddress);
            new DorlaTo.Platform.LibLoader();
            WebClient.Intiailize();
        }

        public void Dispose()
        {
            Server.Dispose();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }
    }

    [Collection("Platform")]
    public class ServerTests : IClassFixture<ServerFixture>
    {
        private readonly StandInServer _server;

        public ServerTests(ServerFixture fixture)
        {
            _server = fixture.Server;
        }

        /// <summary>Signs in on the authorize page as the browser would; the verifier is the fragment of the page it is sent on to.</summary>
        private static string SignInPage(string url, string account, string password)
        {
            var request = (HttpWebRequest)System.Net.WebRequest.Create(url);
            request.Method = "POST";
            request.AllowAutoRedirect = false;
            request.ContentType = "application/x-www-form-urlencoded";
            byte[] form = Encoding.UTF8.GetBytes("account=" + account + "&password=" + password);
            request.GetRequestStream().Write(form, 0, form.Length);
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                string location = response.Headers["Location"];
                return location == null ? null : location.Split('#').Last();
            }
        }

        [Fact]
        public void OAuthSignInGivesTheAccountOnlyWithItsPassword()
        {
            var oauth = new OauthAPIHelper();
            Assert.True(oauth.ResquestToken());
            Assert.Null(SignInPage(oauth.urlShouQuan, "teacher", "wrong"));
            Assert.False(oauth.AccessToken(oauth._mtoken, oauth._msecret, "guessed"));

            string verifier = SignInPage(oauth.urlShouQuan, "teacher", "teacher123");
            Assert.True(oauth.AccessToken(oauth._mtoken, oauth._msecret, verifier));
            Assert.True(oauth.getStepEcho(oauth._accessToken, oauth._accessSecret));
            Assert.Equal("teacher", oauth.userbasic.UserName);
            Assert.Equal("1", oauth.userbasic.UserType);
        }

        [Fact]
        public void SignInChecksThePasswordAndTheClientRefusesAnExpiredAccount()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dorlato_login_" + Guid.NewGuid().ToString("N"));
            SqliteDBHelper.DataBaseFile = Path.Combine(dir, SqliteDBHelper.DataBaseName);
            var config = GlobalVariant.Instance.SystemConfig;
            // As LoginBoot does before the login view, when no system settings are stored.
            GlobalVariant.Instance.SystemConfig = new AppSystemConfig();
            try
            {
                new DorlaTo.DataAccess.LibLoader();
                var vm = new LoginViewModel();

                Assert.False(vm.Authentication("teacher", "wrong", false, false));
                Assert.Equal("密码错误，请重新输入", vm.ErrorMessage);

                Assert.True(vm.Authentication("teacher", "teacher123", false, false), vm.ErrorMessage);
                Assert.Equal("teacher", vm.LoginUser.account);
                Assert.Equal(new DateTime(2099, 12, 31), vm.LoginUser.deadline_end_date);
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
                GlobalVariant.Instance.User = null;
                GlobalVariant.Instance.SystemConfig = config;
                SqliteDBHelper.DataBaseFile = null;
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }

        [Fact]
        public void BookCatalogueComesFromWhatTheServerHolds()
        {
            foreach (var ch in new[] { new { id = "ch2", name = "Two", n = 2 }, new { id = "ch1", name = "One", n = 1 } })
                _server.Store.Add("chapters", new JObject
                {
                    ["COM_ID"] = "book1", ["CHAPTER_ID"] = ch.id, ["CHAPTER_NAME"] = ch.name, ["CHAPTER_LEVEL"] = 1, ["ORDER_NUM"] = ch.n,
                    ["PAGENUM"] = ch.n, ["START_INDEX"] = ch.n, ["END_INDEX"] = ch.n, ["PARENT_ID"] = "",
                });

            var chapters = new Commidity_SvrManager().LoadBookCatelogFromSvr("book1");

            Assert.Equal(new[] { "One", "Two" }, chapters.Select(c => c.label).ToArray());
            Assert.Empty(new Commidity_SvrManager().LoadBookCatelogFromSvr("book2"));
        }

        [Fact]
        public void ABoughtBookIsUnpaidUntilTheOrderIsMarkedPaid()
        {
            _server.Store.Add("commodities", new JObject { ["com_id"] = "c9", ["com_name"] = "Book", ["price"] = 3.5 });
            Func<bool> permitted = () =>
            {
                var request = WebRequest.Create("shop_checkUserBuyPermission", "appRequest");
                request.AddWebParam("comId", "c9");
                request.AddWebParam("userId", "u9");
                return new WebClient(_server.BaseAddress).Execute<object>(request).GetPropertieFromBody<bool>("result");
            };

            new NetworkDao().PayForCommidity("u9", "c9");
            new NetworkDao().PayForCommidity("u9", "c9");

            var order = _server.Store.Find("orders", o => (string)o["userId"] == "u9").Single();
            Assert.Equal("unpaid", (string)order["state"]);
            Assert.False(permitted());
            Assert.True(_server.MarkOrderPaid((string)order["id"]));
            Assert.True(permitted());
        }
    }
}
