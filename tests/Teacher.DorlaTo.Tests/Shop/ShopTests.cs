/*
 * Opens the shop pages registered under the hosts moduleShop and moduleShopBookDetail through
 * MyApp.ServiceLocator and drives them as a user would, against rows seeded into the fixture
 * server's Store. Each test's constructor seeds two books and three chapters if the store lacks
 * them, sets a user, swaps in an app with no main window and an online network context, and builds
 * the shop's LibLoader; Dispose clears the user and puts the app and network back. Search and
 * ShowLoaded open a page and wait for its data. ShopService is checked on its own: an unpaid order
 * blocks a download until the server marks it paid.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DorlaTo.Common.Global;
using DorlaTo.Model.Database;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using DorlaTo.Shop.Control;
using DorlaTo.Shop.Controls;
using DorlaTo.Shop.View;
using DorlaTo.Tests.Server;
using DorlaToServer;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DorlaTo.Tests.Shop
{
    /// <summary>
    /// The shop's pages as the main window opens them (the hosts "moduleShop" and "moduleShopBookDetail" that
    /// the shop's LibLoader registers), against the stand-in server holding a few books of the test's own.
    /// </summary>
    [Collection("Platform")]
    public class ShopTests : IClassFixture<ServerFixture>, IDisposable
    {
        private readonly StandInServer _server;

        public ShopTests(ServerFixture fixture)
        {
            _server = fixture.Server;
            // xUnit builds a new ShopTests per test but shares the one fixture, and so its Store,
            // across the class; checking for s1 keeps the seed rows from being added twice.
            if (_server.Store.Get("commodities", "com_id", "s1") == null)
            {
                Book("s1", "语文七年级上册", "1", 0);
                // s1 costs nothing and s2 costs 12.5; the unpaid-order test uses the priced one.
                Book("s2", "数学七年级上册", "2", 12.5);
                // Chapters go in out of order, k2 before k1, so the detail page must sort them;
                // PARENT_ID "0" puts k1 and k2 at the top level and k11 sits under k1.
                _server.Store.Add("chapters", new JObject { ["COM_ID"] = "s1", ["CHAPTER_ID"] = "k2", ["CHAPTER_NAME"] = "第二单元", ["ORDER_NUM"] = 2, ["PARENT_ID"] = "0" });
                _server.Store.Add("chapters", new JObject { ["COM_ID"] = "s1", ["CHAPTER_ID"] = "k1", ["CHAPTER_NAME"] = "第一单元", ["ORDER_NUM"] = 1, ["PARENT_ID"] = "0" });
                _server.Store.Add("chapters", new JObject { ["COM_ID"] = "s1", ["CHAPTER_ID"] = "k11", ["CHAPTER_NAME"] = "春", ["ORDER_NUM"] = 1, ["PARENT_ID"] = "k1" });
            }
            // The id "shopper" is the one the download test passes to ShopService and looks its
            // order up by.
            GlobalVariant.Instance.User = new app_user { id = "shopper", account = "teacher", org_id = "org1" };
            // As the program's start-up does: an app (here one without a main window) and the network
            // context; the shop searches only while online.
            _app = MyApp.Instance;
            _network = MyApp.NetworkContext;
            // Through reflection, as in TeacherSession; the previous values were saved just above
            // for Dispose.
            typeof(MyApp).GetProperty("Instance").SetValue(null, new NoShellApp());
            typeof(MyApp).GetProperty("NetworkContext").SetValue(null, new AppNetwork());
            MyApp.NetworkContext.SetNetworkState(1);
            // Built in every test's constructor, so it runs once per test instance.
            new DorlaTo.Shop.LibLoader();
        }

        /// <summary>
        /// Set in the constructor before the swap and read only by Dispose.
        /// </summary>
        private readonly IApp _app;
        private readonly AppNetwork _network;

        public void Dispose()
        {
            GlobalVariant.Instance.User = null;
            typeof(MyApp).GetProperty("Instance").SetValue(null, _app);
            typeof(MyApp).GetProperty("NetworkContext").SetValue(null, _network);
        }

        /// <summary>
        /// An IApp that does nothing: Shell is null, so there is no main window, and every event's
        /// add and remove are empty, so handlers are dropped and never raised.
        /// </summary>
        private sealed class NoShellApp : IApp
        {
            public void Start() { }
            public void Exit() { }
            public IView Shell { get { return null; } }
            public string Name { get { return "shop tests"; } }
            public event Action Disposed { add { } remove { } }
            public event MethodCallback ShellLoadingEvent { add { } remove { } }
            public event MethodCallback ShellLoadedEvent { add { } remove { } }
            public event MethodCallback AppStartEvent { add { } remove { } }
            public event MethodCallback AppExitEvent { add { } remove { } }
            public event MethodCallback AppLoadCompleteEvent { add { } remove { } }
            public void LoadCompleted() { }
            public void Dispose() { }
        }

        /// <summary>
        /// Adds an electronic-textbook commodity row; subject is the first two characters of the
        /// name, and ID_ENTITY is "p_" plus the id, which the download test expects back as PageID.
        /// The size 3145728 is 3 × 1024 × 1024 bytes, which the detail page shows as "3.0 MB".
        /// </summary>
        private void Book(string id, string name, string subjectId, double price)
        {
            _server.Store.Add("commodities", new JObject
            {
                ["com_id"] = id, ["com_name"] = name, ["com_type"] = "1", ["com_type_name"] = "电子课本", ["subject_id"] = subjectId, ["subject"] = name.Substring(0, 2),
                ["grade_level_id"] = "7", ["grade_level"] = "七年级", ["publisher_id"] = "3", ["publisher"] = "人民教育出版社", ["price"] = price,
                ["ID_ENTITY"] = "p_" + id, ["size"] = 3145728, ["remark"] = "<p>课本</p>", ["shelf_time"] = "2024-09-01",
            });
        }

        /// <summary>
        /// Looks up the host registered under name and returns its View as T; the as cast gives
        /// null for a view of another type instead of throwing.
        /// </summary>
        private static T Host<T>(string name) where T : class
        {
            return MyApp.ServiceLocator.GetInstance<IHost>(name).View as T;
        }

        /// <summary>
        /// Searches every descendant of parent, not just its direct children; First throws when
        /// nothing has that name, which fails the test at that point.
        /// </summary>
        private static T Find<T>(System.Windows.Forms.Control parent, string name) where T : System.Windows.Forms.Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        /// <summary>The shop page with a keyword typed into its search box, searched as the page does on opening.</summary>
        private static FrmCommidityInfoView Search(string keyword)
        {
            var view = Host<FrmCommidityInfoView>("moduleShop");
            view.Show();
            Find<KeyWrodSearchControl>(view, "keyWrodCtrl").Text = keyword;
            // The page is already shown when InitalData runs; the tests assert on the list as soon
            // as Search returns, so they need it filled by then.
            view.InitalData();
            return view;
        }

        [Fact]
        public void TheShopListsTheServersBooks()
        {
            // An empty keyword lists both seeded books.
            var view = Search("");
            try
            {
                var list = Find<BookListPanel>(view, "commidityList");
                // The ids are sorted before comparing, so the page's own order doesn't matter.
                Assert.Equal(new[] { "s1", "s2" }, list.Items.Select(i => i.Model.COM_ID).OrderBy(i => i).ToArray());
                Assert.True(list.Visible);
                // Two books fit on one page, so the pager's Total is 1.
                Assert.Equal(1, Find<TurnPage>(view, "pagectrl").Total);
                // A new search disposes every book it takes off the list.
                var shown = list.Items;
                view.InitalData();
                Assert.All(shown, i => Assert.True(i.IsDisposed));
            }
            finally { view.Close(); }
        }

        [Fact]
        public void AKeywordWithoutAMatchShowsTheEmptyPanel()
        {
            // Neither seeded book name contains this keyword.
            var view = Search("物理");
            try
            {
                Assert.Empty(Find<BookListPanel>(view, "commidityList").Items);
                Assert.True(Find<EmptyItemPanel>(view, "emptyPanel").Visible);
            }
            finally { view.Close(); }
        }

        [Fact]
        public void ABooksDetailShowsItsDataAndItsCatalogueInOrder()
        {
            var view = Host<FrmTeachShopbookDetail>("moduleShopBookDetail");
            try
            {
                // The page loads in the background and enables its download button when done.
                ShowLoaded(view, "s1");
                Assert.Equal("语文七年级上册", Find<Label>(view, "lblbookname").Text);
                Assert.Equal("3.0 MB", Find<Label>(view, "lblsize").Text);
                // The catalogue control sits inside pnlDetailcontent of the view's
                // _dorlaToDetailPanel; each Single fails unless exactly one match exists.
                var catalogue = view._dorlaToDetailPanel.Controls.Find("pnlDetailcontent", true).Single().Controls.OfType<LanriViaShopBookCatalog>().Single().Catalog;
                // Only root nodes are compared: k1 comes first although it was added after k2.
                Assert.Equal(new[] { "第一单元", "第二单元" }, catalogue.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                // k11's parent is k1, so it is the first child of the first root.
                Assert.Equal("春", catalogue.Nodes[0].Nodes[0].Text);
            }
            finally { view.Close(); }
        }

        /// <summary>
        /// Shows the page for id, then pumps messages every 20 ms until the download button is
        /// enabled or 15 seconds pass; it returns the button either way, so a caller that needs
        /// loading to have finished must check Enabled itself.
        /// </summary>
        static System.Windows.Forms.Control ShowLoaded(FrmTeachShopbookDetail view, string id)
        {
            view.ShowView(id);
            var download = Find<System.Windows.Forms.Control>(view, "pboxbtnDown");
            var watch = Stopwatch.StartNew();
            while (!download.Enabled && watch.ElapsedMilliseconds < 15000)
            {
                // The wait loop blocks the UI thread; DoEvents lets the background load's results
                // reach the page.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return download;
        }

        [Fact]
        public void TheDownloadButtonOfADetailThatFailedToLoadRaisesNothing()
        {
            var view = Host<FrmTeachShopbookDetail>("moduleShopBookDetail");
            try
            {
                // A product the server doesn't know: the page gives up loading and enables its buttons.
                var download = ShowLoaded(view, "gone");
                // Enabled shows the wait ended because loading gave up, not because the 15 seconds
                // ran out.
                Assert.True(download.Enabled);
                DownloadArg raised = null;
                view._dorlaToDetailPanel.DownloadClick += (s, e) => raised = e;
                // Control.OnClick is protected, so reflection calls it to raise Click without a
                // mouse or a visible window.
                typeof(System.Windows.Forms.Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(download, new object[] { EventArgs.Empty });
                // raised stays null only if DownloadClick never fired.
                Assert.Null(raised);
            }
            finally { view.Close(); }
        }

        [Fact]
        public void ABookStaysUndownloadedWhileItsOrderIsUnpaid()
        {
            var service = new ShopService();
            DownloadForShopEventArgs download = null;
            // The handler keeps the args; download stays null until a download actually starts.
            service.DownloadBookEvent += (s, e) => download = e;

            // The first request for the priced book fails with a message in DownMsg and leaves an
            // unpaid order on the server.
            Assert.False(service.DownloadCommidity("shopper", "s2", null));
            Assert.False(string.IsNullOrEmpty(service.DownMsg));
            // A second request fails too, and the Single lookup below shows it made no second
            // order.
            Assert.False(service.DownloadCommidity("shopper", "s2", null));
            var order = _server.Store.Find("orders", o => (string)o["userId"] == "shopper" && (string)o["comId"] == "s2").Single();
            Assert.Equal("unpaid", (string)order["state"]);
            Assert.Null(download);

            // Marking the order paid on the server is what lets the next request succeed.
            Assert.True(_server.MarkOrderPaid((string)order["id"]));
            Assert.True(service.DownloadCommidity("shopper", "s2", null));
            // PageID is the book's ID_ENTITY, "p_" plus s2.
            Assert.Equal("p_s2", download.PageID);
        }
    }
}
