/*
 * Drives the web-page UI through the browser host and its forms against the fixture's HTTP server,
 * which each test seeds with JSON records. The constructor puts the process into a start-up-like
 * state: a per-test database file, a signed-in user, a browser manager, an app without a shell and
 * a network context. These are installed into MyApp's static properties by reflection, and then
 * the data, service, transfer and UI libraries are loaded. Dispose clears the user and the
 * database location and restores the app and network context captured beforehand. The tests poll
 * for pages that load asynchronously and then read their results back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common.DBHelper;
using DorlaTo.Common.Global;
using DorlaTo.ICore.UI;
using DorlaTo.Model.Database;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.ICore;
using DorlaTo.PersonalCenter.View;
using DorlaTo.Tests.Server;
using DorlaTo.ModelService.AppCenter;
using DorlaTo.ModelService.Service;
using DorlaTo.UI.cs.appCenter;
using DorlaTo.UI.cs.bookself;
using DorlaTo.UI.cs.common;
using DorlaToServer;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DorlaTo.Tests.UI
{
    /// <summary>
    /// The web-page UI of 006 as the program joins it: the browser host of DorlaTo.UI.LibLoader with the
    /// bookshelf page, the class-space page's share dialog and the app centre, against the stand-in server.
    /// </summary>
    [Collection("Platform"), Trait("Category", "OwnProcess")]
    public class UiTests : IClassFixture<ServerFixture>, IDisposable
    {
        private readonly StandInServer _server;
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "dorlato_ui_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initialisers run before the constructor body, so these hold MyApp's values from
        /// before the swaps below, and Dispose restores them.
        /// </summary>
        private readonly AppNetwork _network = MyApp.NetworkContext;
        private readonly IApp _app = MyApp.Instance;

        public UiTests(ServerFixture fixture)
        {
            _server = fixture.Server;
            // Only sets TEMP when it is undefined, using the runtime's temporary folder, so code
            // reading that variable gets a path.
            if (Environment.GetEnvironmentVariable("TEMP") == null)
                Environment.SetEnvironmentVariable("TEMP", Path.GetTempPath());
            // The database file lives in _dir, which Dispose deletes.
            SqliteDBHelper.DataBaseFile = Path.Combine(_dir, SqliteDBHelper.DataBaseName);
            GlobalVariant.Instance.User = new app_user { id = "ui1", account = "teacher", name = "老师", org_id = "org1" };
            // As the program's start-up does: the browser manager, an app (here without a main window), the network.
            typeof(MyApp).GetProperty("BrowserManager").SetValue(null, new BrowserManager(BrowserType.webkit));
            typeof(MyApp).GetProperty("Instance").SetValue(null, new NoShellApp());
            typeof(MyApp).GetProperty("NetworkContext").SetValue(null, new AppNetwork());
            MyApp.NetworkContext.SetNetworkState(1);
            new DorlaTo.DataAccess.LibLoader();
            new DorlaTo.ModelService.LibLoader();
            new DorlaTo.TransferTool.LibLoader();
            new DorlaTo.UI.LibLoader();
        }

        public void Dispose()
        {
            GlobalVariant.Instance.User = null;
            typeof(MyApp).GetProperty("NetworkContext").SetValue(null, _network);
            typeof(MyApp).GetProperty("Instance").SetValue(null, _app);
            SqliteDBHelper.DataBaseFile = null;
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// An IApp whose Shell is null and whose events drop every handler, so hosts start without
        /// a main window.
        /// </summary>
        private sealed class NoShellApp : IApp
        {
            public void Start() { }
            public void Exit() { }
            public IView Shell { get { return null; } }
            public string Name { get { return "ui tests"; } }
            public event Action Disposed { add { } remove { } }
            public event MethodCallback ShellLoadingEvent { add { } remove { } }
            public event MethodCallback ShellLoadedEvent { add { } remove { } }
            public event MethodCallback AppStartEvent { add { } remove { } }
            public event MethodCallback AppExitEvent { add { } remove { } }
            public event MethodCallback AppLoadCompleteEvent { add { } remove { } }
            public void LoadCompleted() { }
            public void Dispose() { }
        }

        [Fact]
        public void TheBrowserHostShowsTheBookshelfPageWithTheBooksTheUserDownloaded()
        {
            // One textbook downloaded by two users; only the current user's download, ui1, should
            // reach the shelf.
            _server.Store.Add("commodities", new JObject { ["com_id"] = "w1", ["com_name"] = "物理八年级", ["com_type"] = "1", ["publisher"] = "人民教育出版社" });
            _server.Store.Add("downloads", new JObject { ["userId"] = "ui1", ["orgId"] = "org1", ["com_id"] = "w1", ["download_time"] = "2026-01-02 08:00:00" });
            _server.Store.Add("downloads", new JObject { ["userId"] = "other", ["orgId"] = "org1", ["com_id"] = "w1", ["download_time"] = "2026-01-02 08:00:00" });

            // The main window initialises every host; the browser host registers its form as the browser UI.
            IHost host = MyApp.ServiceLocator.GetInstance<IHost>("moduleBrowser");
            // The locator hands out the same host each time, so the host the main window
            // initialises is the one under test.
            Assert.Same(host, MyApp.ServiceLocator.GetInstance<IHost>("moduleBrowser"));
            host.Initialize();
            // Initialize registers the host's form as the browser UI, so the two must be the same
            // object.
            var browser = (Form)MyApp.Facade.UILayer().BrowserUI;
            Assert.Same(host.View, browser);

            // As MainViewModel.GoToPage("bookshelfWebPage") does once the form is shown.
            browser.Show();
            ((IBrowserUI)browser).GoToPage("bookshelfWebPage");
            var page = (BookShelfWebPage)((IWebForm)browser).Page;
            // The page's script asks for the list once the page is loaded: the view model starts its services meanwhile.
            DorlaTo.Model.UIModel.BookBin[] books = null;
            // GetBookListByType returns null until the page's services are ready, so the test
            // polls up to 50 times at 100 ms.
            for (int i = 0; i < 50 && books == null; i++)
            {
                System.Threading.Thread.Sleep(100);
                books = page.GetBookListByType(1);
            }
            // Single fails if the other user's download also appears.
            var book = Assert.Single(books);
            Assert.Equal("w1", book.PlatformId);
            Assert.Equal("物理八年级", book.Name);

            // The shelf's e-blackboard mark (SetMBook) asks for the packages the user has bought: paid orders only.
            _server.Store.Add("commodities", new JObject { ["com_id"] = "m1", ["com_name"] = "多媒体语文", ["com_type"] = "2" });
            _server.Store.Add("orders", new JObject { ["userId"] = "ui1", ["comId"] = "m1", ["state"] = "unpaid" });
            // An unpaid order yields no package.
            Assert.Empty(new ShopService().GetUserPackageList("ui1").packageList);
            // Finds the id of the user's only order and marks it paid; Single throws if the user
            // has more than one order.
            _server.MarkOrderPaid((string)_server.Store.Find("orders", o => (string)o["userId"] == "ui1").Single()["id"]);
            // The bought package now appears, with COM_TYPE 2 taken from the commodity's com_type.
            Assert.Equal(2, new ShopService().GetUserPackageList("ui1").packageList.Single().COM_TYPE);

            // A closed browser leaves no browser UI behind; the host builds a new form.
            browser.Dispose();
            // Disposing the form clears the registered browser UI, and the host's View is no
            // longer the old form.
            Assert.Null(MyApp.Facade.UILayer().BrowserUI);
            Assert.NotSame(browser, host.View);
        }

        [Fact]
        public void TheClassSpaceShareTicksTheClassThePageSelected()
        {
            _server.Store.Add("classes", new JObject { ["class_id"] = "k1", ["class_name"] = "一班", ["s_creator_id"] = "ui1" });
            _server.Store.Add("classes", new JObject { ["class_id"] = "k2", ["class_name"] = "二班", ["s_creator_id"] = "ui1" });
            // _dir may not exist yet, so it is created before the lesson file is written.
            Directory.CreateDirectory(_dir);
            string file = Path.Combine(_dir, "教案.txt");
            File.WriteAllText(file, "第一课");

            using (var frm = new FrmShareFileNew(file))
            {
                // Uploading for 二班 must succeed and tick that class's box in the dialog.
                Assert.True(frm.UploadFile("二班"));
                // Class boxes are the check boxes whose Tag is a string, keyed by their text;
                // ToDictionary throws if two classes share a name.
                var boxes = Controls(frm).OfType<CheckBox>().Where(b => b.Tag is string).ToDictionary(b => b.Text, b => b.Checked);
                Assert.True(boxes["二班"]);
                Assert.False(boxes["一班"]);
            }
        }

        [Fact]
        public void TheAppCentreListsTheAppsTheServerAllowsTheUser()
        {
            _server.Store.Add("apps", new JObject { ["appId"] = "31", ["appName"] = "思维导图", ["appCategory"] = "工具", ["users"] = new JArray("ui1") });
            _server.Store.Add("apps", new JObject { ["appId"] = "32", ["appName"] = "答题器", ["appCategory"] = "工具", ["users"] = new JArray("other") });
            // The page's web template is not in the repo: a blank one of the test's own, so that the page loads.
            string template = new Uri(new AppCenterWebPage().Url).LocalPath;
            bool made = !File.Exists(template);
            Directory.CreateDirectory(Path.GetDirectoryName(template));
            if (made) File.WriteAllText(template, "<html></html>");
            try
            {
                bool styled = false;
                using (var frm = new FrmBrowserFull())
                {
                    // The callback sets styled, and the assertion after Show proves that showing
                    // the form applies the style.
                    frm.SetStlye(f => styled = true);
                    frm.Show();
                    Assert.True(styled);
                    frm.GoToPage("应用中心");
                    var page = (AppCenterWebPage)frm.Page;
                    // Application.DoEvents pumps the form's message queue so the page can finish
                    // loading while the test waits, for up to 50 rounds of 100 ms.
                    for (int i = 0; i < 50 && page.AppList == null; i++)
                    {
                        System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                    }
                    // Only app 31 lists ui1 among its users; app 32 belongs to another user.
                    Assert.Equal(new[] { "31" }, page.AppList.data.Select(a => a.AppId).ToArray());
                }
            }
            finally
            {
                if (made) File.Delete(template);
            }

            // A user the server lists no app for gets the empty list, which the page reports.
            GlobalVariant.Instance.User.id = "nobody";
            DorlaTo.Model.ServerModel.AppResult none = null;
            // The callback captures the result, and the assertions read it right after GetAppList,
            // so the test relies on the callback having run by then.
            AppCenterService.Instance.OnDataCompleted = r => none = r;
            AppCenterService.Instance.GetAppList();
            Assert.Equal("数据为空", none.info);
            Assert.Empty(none.data);
        }

        /// <summary>
        /// Depth first: each control is yielded before its descendants, so check boxes nested
        /// inside panels are found too.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Controls(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controls(x)));
        }
    }
}
