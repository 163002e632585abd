/*
 * Drives the reader UI the way the bookshelf opens it. Each test gets a temporary database folder,
 * a random user, a TestShellApp swapped into MyApp.Instance, every loader, the shell registered as
 * IMainViewService, and a fresh CommityService. OpenReader opens a shelf book and waits, pumping
 * window messages, until its five pages and the chapter window exist. Other helpers drop files on
 * the page, find controls recursively and click buttons by text, calling protected handlers by
 * reflection where no public path exists. Tests then check page turning, resource panels, the pen
 * and eraser modes, resources taken from dropped files, the audio player, the resource viewer and
 * the experiment room. Dispose deletes the user folder and puts every static value it changed
 * back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common.DBHelper;
using DorlaTo.Common.Global;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.ICore;
using DorlaTo.Read.Book;
using DorlaTo.Read.Controls;
using DorlaTo.Read.View;
using Unity;
using Xunit;

namespace DorlaTo.Tests.Read
{
    /// <summary>
    /// The reader as the bookshelf opens it: the textbook opened by CommityService, the host
    /// "moduleReader" from the LibLoader as lib.ini makes it, its view on screen.
    /// </summary>
    [Collection("DorlaTo database"), Trait("Category", "OwnProcess")]
    public class ReaderTests : IDisposable
    {
        /// <summary>
        /// These static values are saved when the instance is built and restored in Dispose.
        /// </summary>
        readonly IApp _app = MyApp.Instance;
        readonly string _dir = Path.Combine(Path.GetTempPath(), "dorlato_reader_" + Guid.NewGuid().ToString("N"));
        readonly app_user _user = GlobalVariant.Instance.User;
        readonly string _player = GlobalVariant.Instance.PlayerName;

        public ReaderTests()
        {
            Directory.CreateDirectory(_dir);
            SqliteDBHelper.DataBaseFile = Path.Combine(_dir, SqliteDBHelper.DataBaseName);
            // The id is "r" plus 8 hex digits. Dispose deletes this user's folder under the
            // program's base directory.
            GlobalVariant.Instance.User = new app_user { id = "r" + Guid.NewGuid().ToString("N").Substring(0, 8), account = "teacher" };
            // no Flash players in the tests (another test's login may have named one)
            GlobalVariant.Instance.PlayerName = null;
            // TEMP is set only when the environment lacks it.
            if (Environment.GetEnvironmentVariable("TEMP") == null) Environment.SetEnvironmentVariable("TEMP", Path.GetTempPath());
            // MyApp.Instance is set by reflection here and set back from _app in Dispose.
            typeof(MyApp).GetProperty("Instance").SetValue(null, new TestShellApp());
            new DorlaTo.Platform.LibLoader();
            new DorlaTo.DataAccess.LibLoader();
            new DorlaTo.ModelService.LibLoader();
            new DorlaTo.TransferTool.LibLoader();
            new DorlaTo.Read.LibLoader();
            // The cast requires the test shell to implement IMainViewService.
            MyApp.ServiceLocator.GetInstance<IUnityContainer>().RegisterInstance<IMainViewService>((IMainViewService)MyApp.Instance.Shell);
            // Drops any book left open by an earlier test, so OpenCommity starts clean. Dispose
            // does the same.
            CommityService.DiposeInstance();
        }

        public void Dispose()
        {
            CommityService.DiposeInstance();
            SqliteDBHelper.DataBaseFile = null;
            // This must run before the user is restored, because the path uses the current user's
            // id.
            try { Directory.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "user", GlobalVariant.Instance.User.id), true); } catch (IOException) { }
            GlobalVariant.Instance.User = _user;
            GlobalVariant.Instance.PlayerName = _player;
            typeof(MyApp).GetProperty("Instance").SetValue(null, _app);
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Polls up to 200 times at 25 ms, about 5 seconds, pumping messages so the UI can finish
        /// loading. It returns the last get(), which can still be null, and callers assert on that.
        /// </summary>
        static T Wait<T>(Func<T> get) where T : class
        {
            for (int i = 0; i < 200 && get() == null; i++)
            {
                System.Threading.Thread.Sleep(25);
                Application.DoEvents();
            }
            return get();
        }

        /// <summary>The reader of the book, its pages loaded.</summary>
        static FrmReadeView OpenReader(TeachMatlModel book, out BookCtrl pages)
        {
            // The same two steps the bookshelf takes: open the commodity, then show the
            // "moduleReader" host's view.
            CommityService.Instance.OpenCommity(book);
            var view = (FrmReadeView)MyApp.ServiceLocator.GetInstance<IHost>("moduleReader").View;
            view.Show();
            BookCtrl ctrl = view.Controls.OfType<BookCtrl>().Single();
            // The count 5 matches TestShelf.ShelfBook(5), which every caller uses.
            Assert.NotNull(Wait(() => ctrl.PageCount == 5 ? ctrl : null));
            // the bars are made when the book is loaded, the contents a moment later
            var chapter = typeof(FrmReadeView).GetField("_frmChapter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            Assert.NotNull(Wait(() => chapter.GetValue(view)));
            pages = ctrl;
            return view;
        }

        /// <summary>A book on the shelf, opened, with a 30x20 picture pic1.png among its resources.</summary>
        static TeachMatlModel ShelfBookWithPicture(out DorlaTo.Model.ResModel.Vo.ResourceVo picture)
        {
            // The book is opened first to learn its multimedia book's ids, which the resource
            // folder path is built from.
            TeachMatlModel book = TestShelf.ShelfBook(5);
            CommityService.Instance.OpenCommity(book);
            commidity mbook = CommityService.Instance.CurrentCommidity.MultimediaBookModel.commidity;
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "user", GlobalVariant.Instance.User.id, "resource", "mbook_" + mbook.platform_id, "resource");
            Directory.CreateDirectory(dir);
            // The picture's 30x20 size is what the viewer test checks for.
            using (var bmp = new Bitmap(30, 20)) bmp.Save(Path.Combine(dir, "pic1.png"));
            // The resource belongs to page 1 (indexId 1). It is not stored here. Callers either
            // insert it into the database or pass it straight to ShowResource.
            picture = new DorlaTo.Model.ResModel.Vo.ResourceVo { id = "pic1", title = "my picture", resType = "png", resFormat = "resource", formatName = "resource", filename = "pic1.png", indexId = 1, commidityId = mbook.id, commidityPlatformId = mbook.platform_id, userPlatformId = GlobalVariant.Instance.User.id };
            return book;
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            // Depth-first, with each control listed before its own children.
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
        }

        /// <summary>A file dropped in the middle of the current page.</summary>
        static void Drop(BookCtrl pages, string file)
        {
            // The centre of the current page is turned into screen coordinates, because
            // DragEventArgs carries screen coordinates.
            Rectangle r = pages.PageRectangle(pages.GetCurrentPageIndex());
            Point at = pages.PointToScreen(new Point(r.Left + r.Width / 2, r.Top + r.Height / 2));
            var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy);
            // OnDragDrop is protected, so it is called by reflection. This skips a real
            // drag-and-drop.
            typeof(Control).GetMethod("OnDragDrop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(pages, new object[] { drop });
        }

        static void Click(Control bar, string text)
        {
            // Takes the first button whose text matches, anywhere under the bar, then pumps
            // messages so the click's effects land.
            All(bar).OfType<Button>().First(b => b.Text == text).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void ABookFromTheShelfOpensInTheReaderAndItsPagesTurn()
        {
            TeachMatlModel book = TestShelf.ShelfBook(5);
            // the bookshelf: CommityService.OpenCommity, then PerformClick("moduleReader")
            Assert.Equal("moduleReader", MyApp.ServiceLocator.GetInstance<IHost>("moduleReader").Name);
            BookCtrl pages;
            using (var view = OpenReader(book, out pages))
            {
                int first = pages.GetCurrentPageIndex();
                // NextPage moves one page on, and the view reports only that page as shown.
                pages.NextPage();
                Assert.Equal(first + 1, pages.GetCurrentPageIndex());
                Assert.Equal(new[] { first + 1 }, view.Pages);

                // the book's tool strip: 缩略图; the strip starts at the book's first content page (2)
                pages.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().First(t => t.Text == "缩略图").PerformClick();
                Form strip = Wait(() => Application.OpenForms.OfType<FrmThumb>().FirstOrDefault());
                var third = All(strip).OfType<DorlaTo.Read.Controls.CustomThumbItem.ThumbItem>().Single(t => t.Index == 3);
                // ThumbItem reacts in OnClick, which is protected, so it is invoked directly.
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(third, new object[] { EventArgs.Empty });
                Assert.Equal(4, pages.GetCurrentPageIndex());

                // 目录 shows the chapters again after its window's close box
                FrmChapter contents = Application.OpenForms.OfType<FrmChapter>().Single();
                // Closing hides the contents window without disposing it, so 目录 can show the same
                // window again.
                contents.Close();
                Assert.False(contents.Visible);
                pages.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().First(t => t.Text == "目录").PerformClick();
                Assert.True(contents.Visible && !contents.IsDisposed);
            }
        }

        [Fact]
        public void TheResourceButtonCyclesThroughTheResourcePanelsAndBackToTheFirst()
        {
            TeachMatlModel book = TestShelf.ShelfBook(5);
            var browsers = MyApp.BrowserManager;
            // the panels show their pages in the embedded browser
            typeof(MyApp).GetProperty("BrowserManager").SetValue(null, new DorlaTo.Platform.Core.Browser.BrowserManager(DorlaTo.Platform.Core.Browser.BrowserType.webkit));
            BookCtrl pages;
            try
            {
                using (var view = OpenReader(book, out pages))
                {
                    // the book opens with 系统资源; 资源 steps to 我的资源, 同伴分享, then 系统资源 again
                    var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                    var panel = typeof(FrmReadeView).GetField("resource", flags);
                    var ready = typeof(FrmResourceCenter).GetField("isInit", flags);
                    var shown = new System.Collections.Generic.List<Type>();
                    // The first pass records the panel the book opens with, without a click. The
                    // next three passes each click 资源 once, giving four panels in all.
                    for (int i = 0; i < 4; i++)
                    {
                        if (i > 0) pages.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().First(t => t.Text == "资源").PerformClick();
                        // its page is set up once the panel has loaded
                        object shownPanel = Wait(() => (bool)ready.GetValue(panel.GetValue(view)) ? panel.GetValue(view) : null);
                        shown.Add(shownPanel.GetType());
                    }
                    Assert.Equal(new[] { typeof(FrmSysResource), typeof(FrmMyResource), typeof(FrmShareResource), typeof(FrmSysResource) }, shown);
                }
            }
            finally
            {
                typeof(MyApp).GetProperty("BrowserManager").SetValue(null, browsers);
            }
        }

        [Fact]
        public void TeachingBarsPenAndEraserAndThePagesOwnResources()
        {
            TeachMatlModel book = TestShelf.ShelfBook(5);
            string mbookId = null;
            BookCtrl pages;
            CommityService.Instance.OpenCommity(book);
            mbookId = CommityService.Instance.CurrentCommidity.MultimediaBookModel.commidity.id;
            // A note resource for page 1 is stored before the reader opens, so the reader has to
            // load it from the database.
            new DorlaTo.DataAccess.RawSql.DalResource().InsertResourceData(new DorlaTo.Model.ResModel.Vo.ResourceVo { id = "n1", title = "my note", resType = "cmt", resFormat = "resource", indexId = 1, commidityId = mbookId, userPlatformId = GlobalVariant.Instance.User.id });
            using (var view = OpenReader(book, out pages))
            {
                // the page's own resources are put on it when it is shown
                Assert.Equal("n1", pages.GetPageResources(1).Single().id);

                var preparation = view.Controls.OfType<BottomPreparationToolBar>().Single();
                Assert.True(preparation.Visible);
                // Teach preview swaps the preparation bar for the teaching bar.
                Click(preparation, "授课预览");
                var teaching = view.Controls.OfType<BottomToolBar>().Single();
                Assert.True(teaching.Visible);
                Click(teaching, "画笔");
                Assert.Equal(BookOpreateState.BOOK_OPRATE_DRAW, pages.OpreateState);
                Click(teaching, "橡皮");
                Assert.Equal(BookOpreateState.BOOK_OPRATE_ERASER, pages.OpreateState);
                Assert.Equal(BottomToolBarMode.Eraser, teaching.OprateMode);
                // Going back to preparation restores zoom mode and the preparation bar.
                Click(teaching, "返回备课");
                Assert.Equal(BookOpreateState.BOOK_OPRATE_ZOOM, pages.OpreateState);
                Assert.True(preparation.Visible);
            }
        }

        [Fact]
        public void AFileDroppedOnThePageBecomesAResourceOfHerOwn()
        {
            TeachMatlModel book = TestShelf.ShelfBook(5);
            string file = Path.Combine(_dir, "lesson.txt");
            File.WriteAllText(file, "my lesson");
            BookCtrl pages;
            using (var view = OpenReader(book, out pages))
            {
                int page = pages.GetCurrentPageIndex();
                // The file is dropped on whichever page is current, and that page's index is what
                // the database row must carry.
                Drop(pages, file);

                // copied into the book's resources, on the page, in the database and in her list
                var added = Wait(() => pages.GetPageResources(page).FirstOrDefault(v => v.title == "lesson.txt"));
                Assert.NotNull(added);
                Assert.Equal(page, new DorlaTo.DataAccess.RawSql.DalResource().QueryResource(added.id).index_id);
                // The local resource manager is looked up by the view's hash code as a string, and
                // its list must hold the new resource.
                var mine = DorlaTo.Read.Module.BookReaderManager.Instance.GetInterface<DorlaTo.Read.ResourceManager.ILocalResourceManager>(
                    view.GetHashCode().ToString(), DorlaTo.Read.ToolBar.Services.FileDefineService.ReaderResSvr);
                Assert.Contains(((DorlaTo.Read.ResourceManager.LocalResourceManager)mine).Resources, v => v.id == added.id);
            }
        }

        [Fact]
        public void ASoundDroppedOnThePagePlaysItsLengthOnDoubleClick()
        {
            TeachMatlModel book = TestShelf.ShelfBook(5);
            // one second of 8 kHz, 8-bit mono PCM
            string wav = Path.Combine(_dir, "bell.wav");
            // Header fields in order: RIFF size 36 + 8000, a 16-byte fmt chunk, PCM (1), one
            // channel, 8000 Hz, byte rate 8000 (8000 Hz × 1 channel × 1 byte), block align 1, 8
            // bits, then an 8000-byte data chunk. 8000 bytes at 8000 bytes per second is one
            // second, hence "00:00:01".
            using (var w = new BinaryWriter(File.Create(wav)))
            {
                w.Write("RIFF".ToCharArray()); w.Write(36 + 8000); w.Write("WAVEfmt ".ToCharArray()); w.Write(16); w.Write((short)1); w.Write((short)1);
                w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8); w.Write("data".ToCharArray()); w.Write(8000); w.Write(new byte[8000]);
            }
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            BookCtrl pages;
            using (var view = OpenReader(book, out pages))
            {
                int page = pages.GetCurrentPageIndex();
                Drop(pages, wav);
                var added = Wait(() => pages.GetPageResources(page).FirstOrDefault(v => v.title == "bell.wav"));

                // the player opens modal: read its length and close it
                string[] shown = null;
                // A WinForms timer ticks on the UI thread. The modal player's own message loop
                // keeps it running, and it keeps firing until the player exists.
                var close = new Timer { Interval = 100 };
                close.Tick += (o, e) =>
                {
                    Form player = Application.OpenForms.OfType<WeifenLuo.WinFormsUI.AudioVideoCtl.FrmVlcAudioPlayer>().FirstOrDefault();
                    if (player == null) return;
                    // Stopped first so that no later tick reads a player that is closing.
                    close.Stop();
                    shown = All(player).OfType<Label>().Select(l => l.Text).ToArray();
                    player.Close();
                };
                close.Start();
                Rectangle icon = (Rectangle)typeof(BookCtrl).GetMethod("ResourceRectangle", flags).Invoke(pages, new object[] { added });
                // The call blocks while the modal player is open and returns after the timer
                // closes it, so shown is filled by the time the assert runs.
                typeof(Control).GetMethod("OnMouseDoubleClick", flags).Invoke(pages, new object[] { new MouseEventArgs(MouseButtons.Left, 2, icon.X + 2, icon.Y + 2, 0) });
                close.Dispose();
                Assert.Contains("00:00:01", shown);
            }
        }

        [Fact]
        public void HerPictureOnThePageOpensInTheResourceViewerAndClosesBackToTheBook()
        {
            TeachMatlModel book = ShelfBookWithPicture(out var picture);
            new DorlaTo.DataAccess.RawSql.DalResource().InsertResourceData(picture);
            BookCtrl pages;
            using (var view = OpenReader(book, out pages))
            {
                // right-click on it, 打开
                Rectangle r = pages.PageRectangle(1);
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                // A right-click just inside page 1's top-left corner, where the stored page-1
                // picture is expected.
                typeof(Control).GetMethod("OnMouseClick", flags).Invoke(pages, new object[] { new MouseEventArgs(MouseButtons.Right, 1, r.X + 4, r.Y + 4, 0) });
                var menu = (ContextMenuStrip)typeof(FrmReadeView).GetField("contextreader", flags).GetValue(view);
                // OnItemClicked is protected, so the 打开 item's click is raised through it.
                typeof(ToolStrip).GetMethod("OnItemClicked", flags).Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "打开")) });

                Form viewer = Application.OpenForms.OfType<FrmResourceView1>().Single();
                Assert.True(viewer.Visible);
                // The picture must show at its file's 30x20 size.
                Assert.Contains(All(viewer).OfType<PictureBox>(), p => p.Visible && p.Image != null && p.Image.Size == new Size(30, 20));
                typeof(Control).GetMethod("OnClick", flags).Invoke(All(viewer).Single(c => c.Name == "leftCloseBtn"), new object[] { EventArgs.Empty });
                // The close button hides the viewer rather than closing the form.
                Assert.False(viewer.Visible);
            }
        }

        [Fact]
        public void TheResourceViewerClosedByHandOpensAgainForTheNextResource()
        {
            TeachMatlModel book = ShelfBookWithPicture(out var picture);
            BookCtrl pages;
            using (var view = OpenReader(book, out pages))
            {
                // The picture is shown without being stored in the database.
                view.ShowResource(picture, true);
                // Alt+F4 on the viewer, then the picture once more
                Application.OpenForms.OfType<FrmResourceView1>().Single().Close();
                view.ShowResource(picture, true);
                // After a hand close, showing the next resource must leave exactly one viewer
                // open, and it must be visible.
                Assert.True(Application.OpenForms.OfType<FrmResourceView1>().Single().Visible);
            }
        }

        [Fact]
        public void InTeachModeTheTeachMapComesBackToTheBookWhenTheResourcePageIsClosed()
        {
            TeachMatlModel book = TestShelf.ShelfBook(5);
            CommityService.Instance.OpenCommity(book);
            commidity mbook = CommityService.Instance.CurrentCommidity.MultimediaBookModel.commidity;
            var card = new DorlaTo.Model.ResModel.Vo.ResourceVo { id = "card1", title = "my card", resType = "tpc", resFormat = "resource", formatName = "resource", filename = "card1.tpc", indexId = 1, commidityId = mbook.id, commidityPlatformId = mbook.platform_id, userPlatformId = GlobalVariant.Instance.User.id };
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            BookCtrl pages;
            using (var view = OpenReader(book, out pages))
            {
                Directory.CreateDirectory(GlobalVariant.Instance.UserCurrentResDir);
                // UserCurrentResDir is joined by plain string concatenation, so it must end in a
                // separator.
                File.WriteAllText(GlobalVariant.Instance.UserCurrentResDir + "card1.tpc", "1+1=?");
                Click(view.Controls.OfType<BottomPreparationToolBar>().Single(), "授课预览");
                // a network card from the teach map, its page closed with Alt+F4
                view.ShowResource(card);
                Application.OpenForms.OfType<FrmResourceView1>().Single().Close();
                // Once the card's page is closed, the teach map must sit in the reader view again.
                Assert.Same(view, ((Control)typeof(FrmReadeView).GetField("frmTeachMap", flags).GetValue(view)).Parent);
            }
        }

        [Fact]
        public void APhysicsBooksSubjectButtonOpensTheExperimentRoomWithItsExperiments()
        {
            var network = MyApp.NetworkContext;
            using (var server = new DorlaTo.Tests.Server.ServerFixture())
            {
                // A new AppNetwork set to state 1 (online) lets the room query the test server.
                // The old one is restored in the finally block.
                typeof(MyApp).GetProperty("NetworkContext").SetValue(null, new AppNetwork());
                MyApp.NetworkContext.SetNetworkState(1);
                // Two experiments under different comIds. The search should list only the one
                // whose comId belongs to the opened book.
                server.Server.Store.Add("experiments", Newtonsoft.Json.Linq.JObject.Parse("{comId:'tb1',name:'凸透镜成像',filename:'lens.unity3d',keywords:'透镜',resource_id:'e1'}"));
                server.Server.Store.Add("experiments", Newtonsoft.Json.Linq.JObject.Parse("{comId:'tb2',name:'测量速度',filename:'speed.unity3d',keywords:'速度',resource_id:'e2'}"));
                // The second argument gives the shelf book subject "106", which decides the
                // subject button's room.
                TeachMatlModel book = TestShelf.ShelfBook(5, "106");
                BookCtrl pages;
                try
                {
                    using (var view = OpenReader(book, out pages))
                    {
                        Click(view.Controls.OfType<BottomPreparationToolBar>().Single(), "学科功能");
                        Form room = Wait(() => Application.OpenForms.OfType<FrmTestRoom>().FirstOrDefault());
                        Assert.Equal("物理仿真实验室", room.Text);
                        // the room's search lists the experiments of this book only
                        Click(room, "搜索");
                        var rows = All(room).OfType<Label>().Select(l => l.Text).ToList();
                        Assert.Contains("凸透镜成像", rows);
                        Assert.DoesNotContain("测量速度", rows);
                        room.Close();
                    }
                }
                finally
                {
                    typeof(MyApp).GetProperty("NetworkContext").SetValue(null, network);
                }
            }
        }
    }
}
