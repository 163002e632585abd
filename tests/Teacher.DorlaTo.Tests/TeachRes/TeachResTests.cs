/*
 * Tests the teaching modules' resource pages against the fixture server, with a fresh SQLite
 * database file in a temp folder, a new user id per test and MyApp's statics replaced: a test app
 * with a main window, a command service, an online network context and a webkit browser manager.
 * The constructor builds the modules' LibLoaders, registers the test main view and starts a timer
 * that answers every modal dialog. Tests open the courseware designer, the new-courseware page and
 * the network drive page, feed page messages to their browsers through reflection, and read back
 * lists and server rows. Dispose removes the added book, closes the designer and restores the
 * saved statics.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.DBHelper;
using DorlaTo.Common.Global;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.Networkdrive;
using DorlaTo.Model.ResModel;
using DorlaTo.ModelService.CommidityQueueImp;
using DorlaTo.ModelService.ResAction;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.ICore;
using DorlaTo.Teach.Model;
using DorlaTo.Teach.NetDriver;
using DorlaTo.Teach.NewCour;
using DorlaTo.Teach.View;
using DorlaTo.Tests.Server;
using DorlaToServer;
using Newtonsoft.Json.Linq;
using Unity;
using Xunit;

namespace DorlaTo.Tests.TeachRes
{
    /// <summary>
    /// The resource panels of the courseware designer, the network drive page and the resources of a
    /// book from the new-courseware page, against the stand-in server.
    /// </summary>
    [Collection("DorlaTo database"), Trait("Category", "OwnProcess")]
    public class TeachResTests : IClassFixture<ServerFixture>, IDisposable
    {
        /// <summary>
        /// These initialisers run before the constructor swaps MyApp's statics, so they keep the
        /// previous values for Dispose.
        /// </summary>
        readonly StandInServer _server;
        readonly IApp _app = MyApp.Instance;
        readonly AppNetwork _network = MyApp.NetworkContext;
        readonly DorlaTo.Platform.ICore.IBrowserManager _browsers = MyApp.BrowserManager;
        readonly string _dir = Path.Combine(Path.GetTempPath(), "dorlato_teachres_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Answers modal forms every 100 ms (see the constructor); tests that need to see a dialog
        /// stop it first.
        /// </summary>
        readonly System.Windows.Forms.Timer _answer = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>
        /// With a handler attached, an exception left unhandled in a UI event goes to
        /// Application.ThreadException instead of the default error dialog; this handler ignores
        /// it.
        /// </summary>
        readonly System.Threading.ThreadExceptionEventHandler _logged = (s, e) => { };
        /// <summary>
        /// Set by tests and cleaned up in Dispose.
        /// </summary>
        FrmZenmeVex _designer;
        TeachMatlModel _book;
        string _chapter;

        public TeachResTests(ServerFixture fixture)
        {
            _server = fixture.Server;
            Application.ThreadException += _logged;
            // TEMP is filled from Path.GetTempPath only when it is unset, and an existing value is
            // left alone.
            if (Environment.GetEnvironmentVariable("TEMP") == null)
                Environment.SetEnvironmentVariable("TEMP", Path.GetTempPath());
            Directory.CreateDirectory(_dir);
            SqliteDBHelper.DataBaseFile = Path.Combine(_dir, SqliteDBHelper.DataBaseName);
            GlobalVariant.Instance.UserConfig = new AppUserConfig();
            // Eight hex digits of a new GUID make a user id of this test's own, so user folders
            // and server rows from other tests don't match it.
            GlobalVariant.Instance.User = new app_user { id = "t" + Guid.NewGuid().ToString("N").Substring(0, 8), account = "teacher", org_id = "o1" };
            typeof(MyApp).GetProperty("Instance").SetValue(null, new TestShellApp());
            typeof(MyApp).GetProperty("CommandService").SetValue(null, new DorlaTo.Platform.Core.Command.CommandService());
            typeof(MyApp).GetProperty("NetworkContext").SetValue(null, new AppNetwork());
            MyApp.NetworkContext.SetNetworkState(1);
            typeof(MyApp).GetProperty("BrowserManager").SetValue(null, new BrowserManager(BrowserType.webkit));
            // These LibLoaders are built only for their side effects, after MyApp's properties are
            // in place.
            new DorlaTo.DataAccess.LibLoader();
            new DorlaTo.ModelService.LibLoader();
            new DorlaTo.TransferTool.LibLoader();
            new DorlaTo.CommonCon.LibLoader();
            new DorlaTo.Core.LibLoader();
            new DorlaTo.Teach.LibLoader();
            // The test app's Shell is a TestMainView; it is registered both as the container's
            // IMainViewService and as the UI layer's IMainUI, so modules that ask for either get
            // it.
            var main = (TestMainView)MyApp.Instance.Shell;
            MyApp.ServiceLocator.GetInstance<IUnityContainer>().RegisterInstance<IMainViewService>(main);
            MyApp.Facade.UILayer().RegisterUIInerface<DorlaTo.ICore.UI.IMainUI>(main);
            _answer.Tick += (o, e) =>
            {
                // ToList copies the open modal forms first, because setting DialogResult ends a
                // modal form and can change OpenForms. MessageBoxDlg gets Yes and every other form
                // OK.
                foreach (var f in Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToList())
                    f.DialogResult = f is DorlaTo.Common.Controls.MessageBoxDlg ? DialogResult.Yes : DialogResult.OK;
            };
            _answer.Start();
            // the book lists, read from this test's database (the service reads them once, on its first use)
            Assert.NotNull(DorlaTo.ModelService.Service.CommityService.Instance);
            CommidityQueue.Instance.Init1();
        }

        public void Dispose()
        {
            // The timer goes first, so no dialog answering runs during cleanup.
            _answer.Dispose();
            Application.ThreadException -= _logged;
            // CommidityQueue.Instance is shared, so the test's book must be taken out of its list.
            if (_book != null)
                CommidityQueue.Instance.TeachMatlModelList.Remove(_book);
            if (_designer != null && !_designer.IsDisposed)
            {
                _designer.ProjectClosed = true;
                _designer.Dispose();
            }
            SqliteDBHelper.DataBaseFile = null;
            GlobalVariant.Instance.User = null;
            GlobalVariant.Instance.UserConfig = null;
            typeof(MyApp).GetProperty("Instance").SetValue(null, _app);
            typeof(MyApp).GetProperty("NetworkContext").SetValue(null, _network);
            typeof(MyApp).GetProperty("BrowserManager").SetValue(null, _browsers);
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Pumps messages every 20 ms until done returns true or 500 rounds pass, about 10 seconds
        /// plus the time DoEvents takes; it returns quietly on timeout, so the assertions after it
        /// decide.
        /// </summary>
        static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Depth first: each child is checked itself, then its subtree, before the next child;
        /// returns the first control of type T, or null.
        /// </summary>
        static T Find<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                var found = c as T ?? Find<T>(c);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>A page message, as the page's script sends it to its browser.</summary>
        static void PagePosts(Control page, string message)
        {
            // web_view is the page's private browser; invoking its non-public
            // OnWebPageMessageReceived with the text is how a message from the page's script
            // reaches the page.
            var browser = (BrowserBase)page.GetType().GetField("web_view", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
            typeof(BrowserBase).GetMethod("OnWebPageMessageReceived", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(browser, new object[] { message });
        }

        /// <summary>A textbook of the user's with one chapter, and a public resource of that chapter on the server.</summary>
        void TextbookWithAChapterResource(string title)
        {
            // Eight hex digits of a new GUID make the book, chapter and resource ids unique for
            // each call.
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            _book = new TeachMatlModel
            {
                commidity = new commidity { id = id, platform_id = "p" + id, com_name = "语文七年级上册", com_type = 1, user_platform_id = GlobalVariant.Instance.User.id, publisher_id = "3", grade_level_id = "7", subject_id = "1" },
            };
            CommidityQueue.Instance.TeachMatlModelList.Add(_book);
            _chapter = "c" + id;
            // A one-node catalogue whose name and pid are both the chapter id.
            string catalogue = "<catalog><node label='第一单元' name='" + _chapter + "' pid='" + _chapter + "' startIndex='1'/></catalog>";
            // The same catalogue is written to the book's chapter.xml under the user's resource
            // folder and to the file that the book's UserCurrentChapter names.
            foreach (string file in new[] { Path.Combine(GlobalVariant.Instance.UserResourceDir, "book_" + _book.commidity.platform_id, "chapter.xml"), _book.UserCurrentChapter })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, catalogue);
            }
            // The server resource is tied to the chapter through chapter_id and carries the book's
            // publisher, grade and subject ids, under the key names used here.
            _server.Store.Add("resources", new JObject
            {
                ["resource_id"] = id, ["title"] = title, ["res_type"] = "20", ["chapter_id"] = _chapter, ["publicsher_id"] = "3", ["grade_level_id"] = "7",
                ["subject_id"] = "1", ["format_name"] = "mp3", ["type_content"] = "音频",
            });
        }

        /// <summary>A click on a button of a docked window that slides in only under the mouse.</summary>
        static void Click(Button button)
        {
            typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
        }

        static string[] Titles(NetworkResourceManager list)
        {
            // Titles of the resources the list holds, in its order.
            return list.Resources.Select(r => r.title).ToArray();
        }

        [Fact]
        public void ResourceCentreListsTheServersResourcesOfAChapterAndTheNetworkWindowFindsThemByTitle()
        {
            // moduleTeach's view is the courseware designer.
            _designer = (FrmZenmeVex)MyApp.ServiceLocator.GetInstance<IHost>("moduleTeach").View;
            _designer.Show();
            // os is read as a readiness flag; if the type has no such field, the wait ends at
            // once.
            var ready = typeof(FrmZenmeVex).GetField("os", BindingFlags.Instance | BindingFlags.NonPublic);
            Pump(() => ready == null || (bool)ready.GetValue(_designer));
            ((IView)_designer).ShowView("");
            // Unlike the next test, the book exists before the resource centre opens, so it is
            // listed without a refresh.
            TextbookWithAChapterResource("春 朗读");

            // the handler that the 资源中心 button's command is bound to
            _designer.ViewModel.ResCenter_click(_designer, null);
            var window = (FrmResWindow)_designer.ViewModel.WindowManager.GetWindow(TeachWindowType.res);
            var panel = Find<UcRes>(window);
            Assert.NotNull(panel);
            var tree = Find<TreeView>(panel);
            // The first root is the book and its first child the chapter from the one-node
            // catalogue.
            TreeNode chapter = tree.Nodes[0].Nodes[0];
            Assert.Equal("第一单元", chapter.Text);
            // Selecting the chapter fills the panel's list with that chapter's resources from the
            // server.
            tree.SelectedNode = chapter;
            Assert.Equal(new[] { "春 朗读" }, Titles(Find<NetworkResourceManager>(panel)));

            // the resource centre's search button opens the network window, which searches the public library by title
            panel.GetType().GetMethod("searchResBtn_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { null, EventArgs.Empty });
            // The network window comes from the same WindowManager that opened it.
            var network = (FrmNetworkResWindow)_designer.ViewModel.WindowManager.GetWindow(TeachWindowType.networkres);
            network.Controls.Find("titleTxt", true)[0].Text = "春 朗读";
            Click((Button)network.Controls.Find("searchBtn", true)[0]);
            Assert.Equal(new[] { "春 朗读" }, Titles(Find<NetworkResourceManager>(network)));
            // A title that matches nothing empties the list, which shows the search goes by title
            // and is not just the chapter's listing again.
            network.Controls.Find("titleTxt", true)[0].Text = "秋";
            Click((Button)network.Controls.Find("searchBtn", true)[0]);
            Assert.Empty(Titles(Find<NetworkResourceManager>(network)));
        }

        [Fact]
        public void ResourceCentreOpenedBeforeAnyBookListsABookOnceAfterRefresh()
        {
            _designer = (FrmZenmeVex)MyApp.ServiceLocator.GetInstance<IHost>("moduleTeach").View;
            _designer.Show();
            var ready = typeof(FrmZenmeVex).GetField("os", BindingFlags.Instance | BindingFlags.NonPublic);
            Pump(() => ready == null || (bool)ready.GetValue(_designer));
            ((IView)_designer).ShowView("");

            // no book yet: the resource centre shows its notice; a book comes, and 刷新 lists it once
            _designer.ViewModel.ResCenter_click(_designer, null);
            var panel = Find<UcRes>(_designer.ViewModel.WindowManager.GetWindow(TeachWindowType.res));
            var tree = Find<TreeView>(panel);
            // the window slides in
            Pump(() => panel.Visible);
            // No book is in CommidityQueue yet, so the tree is empty.
            Assert.Empty(tree.Nodes);
            TextbookWithAChapterResource("春 朗读");
            // refreshbookBtn_Click is private, so reflection calls it as the refresh button would.
            panel.GetType().GetMethod("refreshbookBtn_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { null, EventArgs.Empty });
            // Exactly one root after the refresh: the book is listed once.
            Assert.Equal(new[] { "语文七年级上册" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            Assert.Equal(new[] { "春 朗读" }, Titles(Find<NetworkResourceManager>(panel)));
        }

        [Fact]
        public void ResourcesOfABookOpenFromTheNewCoursewarePageForTheChosenChapter()
        {
            TextbookWithAChapterResource("春 课文朗读");
            // the book choice shows the browser host's page (lib.ini loads UI)
            new DorlaTo.UI.LibLoader();
            var page = new UCNewCour();
            var host = new Form();
            host.Controls.Add(page);
            host.Show();
            // Waits until the page's browser field has been set after the control was shown.
            Pump(() => page.GetType().GetField("web_view", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page) != null);

            // the page's 选择教材 opens the book choice; the chosen book's chapters go to the page
            PagePosts(page, "{action:'SelectBook'}");
            // Single fails unless the book choice opened exactly one FrmSelectBook.
            var choice = Application.OpenForms.OfType<FrmSelectBook>().Single();
            // Setting the static SelectBookId and then closing the form acts as the user's choice
            // of this book.
            SelectModel.SelectBookId = _book.commidity.id;
            choice.Close();

            // 资源 on a chapter opens the resources of the book for that chapter (a dialog: looked at, then closed)
            string[] listed = null;
            // look polls every 50 ms for a visible FrmResFromBook; it stops itself before reading
            // the titles, so it reads them once, then closes the dialog.
            var look = new System.Windows.Forms.Timer { Interval = 50 };
            look.Tick += (o, e) =>
            {
                var dialog = Application.OpenForms.OfType<FrmResFromBook>().FirstOrDefault();
                if (dialog == null || !dialog.Visible) return;
                look.Stop();
                listed = Titles(Find<NetworkResourceManager>(dialog));
                dialog.Close();
            };
            look.Start();
            // _answer is stopped so it doesn't close the dialog with OK before look has read it.
            _answer.Stop();
            // The dialog is modal, and the test expects listed to be set by the time this call
            // returns.
            PagePosts(page, "{action:'SearchRresource',arguments:'" + _chapter + "'}");
            look.Dispose();
            host.Dispose();
            // the book choice borrowed the browser host's form: closed, as the main window would at its end
            ((Form)MyApp.Facade.UILayer().BrowserUI)?.Dispose();
            Assert.Equal(new[] { "春 课文朗读" }, listed);
        }

        [Fact]
        public void NetworkDrivePageListsTheUsersFilesDownloadsOneAndDeletesOne()
        {
            string me = GlobalVariant.Instance.User.id;
            // Files the server hands out for download live in Store.FilesDir; this one's name
            // starts with the user's id.
            Directory.CreateDirectory(_server.Store.FilesDir);
            File.WriteAllText(Path.Combine(_server.Store.FilesDir, me + "_a.txt"), "教案");
            // mine keeps the row Store.Add returns, whose id later checks the delete; the second
            // row has another creator and must not be listed.
            var mine = _server.Store.Add("netdisk_files", new JObject { ["title"] = "教案", ["filename"] = me + "_a.txt", ["SCreator"] = me, ["formatName"] = "txt", ["size"] = 6, ["SCreateTime"] = "2024-09-01 08:00:00.0" });
            _server.Store.Add("netdisk_files", new JObject { ["title"] = "别人的", ["filename"] = "other.txt", ["SCreator"] = "other", ["formatName"] = "txt", ["size"] = 1 });
            var page = new UcDriver();
            var host = new Form();
            host.Controls.Add(page);
            host.Show();
            Pump(() => page.GetType().GetField("web_view", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page) != null);
            var listing = page.GetType().GetField("ListRse", BindingFlags.Instance | BindingFlags.NonPublic);

            // "ready" is the page script's load message; after it the page's listing field holds
            // the server's result.
            PagePosts(page, "ready");
            var files = ((NetworkdriveListRet)listing.GetValue(page))._APP_RESULT_LIST2;
            NetworkdriveFile file = Assert.Single(files);
            Assert.Equal("教案", file.title);
            // The server's time text loses its trailing ".0".
            Assert.Equal("2024-09-01 08:00:00", file.modified_time);
            // 6 bytes, the UTF-8 length of the two-character text written above (3 bytes each),
            // shows as "6.0 B".
            Assert.Equal("6.0 B", file.ShowSize);

            // 下载: the file comes from the server and the server is told how it ended
            PagePosts(page, "{action:'downLoad',arguments:'" + file.file_id + "'}");
            // The download row appears only when the client reports how the download ended, so the
            // test pumps until it is there.
            Pump(() => _server.Store.Find("netdisk_downloads", d => (string)d["fileId"] == file.file_id).Any());
            // Single also shows the end was reported once, for this user.
            Assert.Single(_server.Store.Find("netdisk_downloads", d => (string)d["fileId"] == file.file_id && (string)d["userId"] == me));

            // 删除, confirmed: gone from the server and from the list
            PagePosts(page, "{action:'DelRes',arguments:'" + file.file_id + "'}");
            // The delete's confirmation is answered by _answer, which still runs in this test.
            Assert.Empty(_server.Store.Find("netdisk_files", f => (string)f["id"] == (string)mine["id"]));
            // The page's own list drops the file too.
            Assert.Empty(((NetworkdriveListRet)listing.GetValue(page))._APP_RESULT_LIST2);
            host.Dispose();
        }

        [Fact]
        public void ANetworkDriveFileNamedLikeNumberedCoursewaresIsDownloadedUnderTheNextNumber()
        {
            string me = GlobalVariant.Instance.User.id;
            _server.Store.Add("netdisk_files", new JObject { ["title"] = "教案", ["filename"] = me + "_a.txt", ["SCreator"] = me, ["formatName"] = "txt", ["size"] = 6, ["SCreateTime"] = "2024-09-01 08:00:00.0" });
            // Three local coursewares named 教案, 教案(1) and 教案(2), so the file's title clashes with
            // numbered names.
            var mine = new[] { "教案", "教案(1)", "教案(2)" }.Select((name, i) => new DorlaTo.Model.TeachModel.CoursewareModel
            {
                commidity = new commidity { id = "k" + i, com_name = name, com_type = 1000, md5 = "m", book_in_time = "2024-09-0" + (i + 1), modified_time = "2024-09-09" },
            }).ToList();
            // They join the shared CoursewareModelList and are removed again at the end of the
            // test.
            CommidityQueue.Instance.CoursewareModelList.AddRange(mine);
            var page = new UcDriver();
            var host = new Form();
            host.Controls.Add(page);
            host.Show();
            Pump(() => page.GetType().GetField("web_view", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page) != null);
            PagePosts(page, "ready");
            NetworkdriveFile file = Assert.Single(((NetworkdriveListRet)page.GetType().GetField("ListRse", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page))._APP_RESULT_LIST2);

            // 下载: the copy takes the number after the highest one
            PagePosts(page, "{action:'downLoad',arguments:'" + file.file_id + "'}");
            // With (1) and (2) taken, the highest number is 2, so the copy is named 教案(3); the
            // title is read on the listing's own file object, which the download renames.
            Assert.Equal("教案(3)", file.title);
            mine.ForEach(m => CommidityQueue.Instance.CoursewareModelList.Remove(m));
            host.Dispose();
        }

        [Fact]
        public void AReaderResourcePackExportOrImportWhoseWorkerFailsIsReportedAsAFailure()
        {
            // ReaderService is a singleton; its private fields are set through reflection before
            // each completion handler runs.
            var service = DorlaTo.Read.Service.ReaderService.Instance;
            var fields = BindingFlags.Instance | BindingFlags.NonPublic;
            var shown = new System.Collections.Generic.List<Type>();
            // _answer is stopped so record sees every modal form: record notes each form's type,
            // then answers it with OK.
            _answer.Stop();
            var record = new System.Windows.Forms.Timer { Interval = 50 };
            record.Tick += (o, e) =>
            {
                foreach (var f in Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToList())
                {
                    shown.Add(f.GetType());
                    f.DialogResult = DialogResult.OK;
                }
            };
            record.Start();
            bool refreshed = false;
            EventHandler imported = (o, e) => refreshed = true;
            service.ImportCompleted += imported;
            // Completion args with an IOException as Error and not cancelled, which is what a
            // BackgroundWorker passes when its work threw.
            var failed = new System.ComponentModel.RunWorkerCompletedEventArgs(null, new IOException("磁盘已满"), false);
            // The export handler, then the import handler; each gets a fresh notice dialog and an
            // importHandler that would set refreshed.
            foreach (string completed in new[] { "workexport_RunWorkerCompleted", "work_RunWorkerCompleted" })
            {
                typeof(DorlaTo.Read.Service.ReaderService).GetField("_importNoticeDlg", fields).SetValue(service, new DorlaTo.Read.Controls.ProcessNoticeDlg(new System.Drawing.Bitmap(1, 1), ""));
                typeof(DorlaTo.Read.Service.ReaderService).GetField("importHandler", fields).SetValue(service, (DorlaTo.Read.Service.ReaderService.ImportCompletedHandler)(() => refreshed = true));
                // Called directly with a null sender, the way a BackgroundWorker's
                // RunWorkerCompleted event would call it.
                typeof(DorlaTo.Read.Service.ReaderService).GetMethod(completed, fields).Invoke(service, new object[] { null, failed });
            }
            record.Dispose();
            service.ImportCompleted -= imported;

            // both say the failure, neither says 成功 nor refreshes the reader's list
            Assert.Equal(new[] { typeof(DorlaTo.Common.Controls.MessageBoxDlg), typeof(DorlaTo.Common.Controls.MessageBoxDlg) }, shown);
            // Neither the ImportCompleted event nor the importHandler ran.
            Assert.False(refreshed);
        }
    }
}
