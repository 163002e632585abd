/*
 * Exercises the bookshelf module through the paths a user takes: the host the main window asks
 * for, the book-use list, opening a book, importing a package, and the shelf's search, list switch
 * and duplicate handling. Each instance points the SQLite helper at a database file under its own
 * temporary folder and registers the libraries' loaders. Dispose clears that path and removes the
 * folder. Tests that change the process-wide user or the book service save the user first and
 * restore both in a finally block. The xUnit collection attribute keeps these tests from running
 * in parallel with others that share the database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Bookshelf;
using DorlaTo.Common.DBHelper;
using DorlaTo.Common.Global;
using DorlaTo.ModelService.Service;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.ICore;
using Xunit;

namespace DorlaTo.Tests.Bookshelf
{
    /// <summary>
    /// The bookshelf module as the main window reaches it (on a database of its own), the book-use
    /// list, the import of a broken package and the shelf's list rules.
    /// </summary>
    [Collection("DorlaTo database")]
    public class BookshelfTests : IDisposable
    {
        /// <summary>
        /// A fresh folder name per test instance, so no two tests share a database file or imported
        /// package.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "dorlato_shelf_" + Guid.NewGuid().ToString("N"));

        public BookshelfTests()
        {
            // The database path is set before the loaders are constructed, so every DAO the tests
            // create writes to this instance's file.
            SqliteDBHelper.DataBaseFile = Path.Combine(_dir, SqliteDBHelper.DataBaseName);
            new DorlaTo.Platform.LibLoader();
            new DorlaTo.DataAccess.LibLoader();
            new DorlaTo.ModelService.LibLoader();
            new DorlaTo.TransferTool.LibLoader();
            new DorlaTo.Bookshelf.LibLoader();
        }

        /// <summary>
        /// Resets the global database path so no later test writes into this folder.
        /// </summary>
        public void Dispose()
        {
            SqliteDBHelper.DataBaseFile = null;
            // The delete is wrapped because some tests never create the folder, and
            // Directory.Delete then throws DirectoryNotFoundException, a subclass of IOException;
            // a file still held open is ignored for the same reason.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Builds a shelf book in memory, with no database row, for the UCBookshelf tests. Only id,
        /// name, subject and download time vary; the type, grade and empty modified and shelf times
        /// are the same for every book, so search and sort differ only on those four fields.
        /// </summary>
        static BookModel Book(string id, string name, string subject, string time)
        {
            return new TeachMatlModel { commidity = new commidity { id = id, com_name = name, com_type = 1, subject = subject, grade_level = "七年级", download_time = time, modified_time = "", shelf_time = "", data_status = 0 } };
        }

        [Fact]
        public void MainWindowOpensTheShelfWhichListsTheUsersBooks()
        {
            // GlobalVariant is a process-wide singleton, so the current user is saved here and put
            // back in the finally block.
            var user = GlobalVariant.Instance.User;
            GlobalVariant.Instance.User = new app_user { id = "u1", account = "teacher" };
            var dao = MyApp.Facade.DaoLayer().CreateCommidityDao();
            // Two rows of the same type and time, one owned by u1 and one by u2; only u1's book
            // may reach the shelf.
            dao.AddCommidity(new commidity { id = "b1", com_name = "数学", com_type = 1, user_platform_id = "u1", download_time = "2026-01-01 08:00:00", data_status = 0 });
            dao.AddCommidity(new commidity { id = "b2", com_name = "别人的书", com_type = 1, user_platform_id = "u2", download_time = "2026-01-01 08:00:00", data_status = 0 });
            // The book service instance is dropped after the rows are written, so the shelf builds
            // a new one from these rows. The finally block drops it again, so no later test sees
            // these books.
            CommityService.DiposeInstance();
            try
            {
                // The main window asks for the host by name and shows its view.
                IHost host = MyApp.ServiceLocator.GetInstance<IHost>("moduleShelf");
                Assert.Equal("moduleShelf", host.Name);
                // A second lookup by the same name must return the same host object.
                Assert.Same(host, MyApp.ServiceLocator.GetInstance<IHost>("moduleShelf"));
                using (var view = (Form)host.View)
                {
                    view.Show();
                    var center = view.Controls.OfType<UCLessonCenter>().Single();
                    // Controls.Find searches all children and may return more than one panel with
                    // this name, so the tiles of every match are gathered.
                    var tiles = center.Controls.Find("flpBooks", true).SelectMany(p => p.Controls.OfType<UcShowBook>());
                    // Distinct makes the check about which books appear, not how many tiles hold
                    // them: u2's b2 must be missing.
                    Assert.Equal(new[] { "b1" }, tiles.Select(t => t.Book.commidity.id).Distinct().ToArray());
                }
            }
            finally
            {
                CommityService.DiposeInstance();
                GlobalVariant.Instance.User = user;
            }
        }

        [Fact]
        public void BookUseListShowsTheUsersTextbooksButNotTheImportEntry()
        {
            var user = GlobalVariant.Instance.User;
            GlobalVariant.Instance.User = new app_user { id = "u1", account = "teacher" };
            var dao = MyApp.Facade.DaoLayer().CreateCommidityDao();
            // The list's title for this row joins name and publisher with a middle dot, giving
            // 数学·人教.
            dao.AddCommidity(new commidity { id = "b1", com_name = "数学", publisher = "人教", com_type = 1, user_platform_id = "u1", data_status = 0 });
            // A book of the same user and type as b1, but the row list built below leaves it out.
            dao.AddCommidity(new commidity { id = "b2", com_name = "导入书籍", com_type = 1, user_platform_id = "u1", data_status = 0 });
            CommityService.DiposeInstance();
            try
            {
                var list = new DorlaTo.Bookshelf.View.DorlaToList();
                list.GetMemoryBookData();
                var rows = list.Controls.Find("fp", true).Single().Controls.OfType<DorlaTo.Bookshelf.View.UcCourseItem>().Select(r => r.Title).ToArray();
                // The fixed first row comes before the user's one textbook, and b2 is not among
                // the rows.
                Assert.Equal(new[] { "电子教材", "数学·人教" }, rows);
            }
            finally
            {
                CommityService.DiposeInstance();
                GlobalVariant.Instance.User = user;
            }
        }

        [Fact]
        public void ABookThatCannotOpenYetIsNotOpenedFromTheListOrTheShelf()
        {
            var user = GlobalVariant.Instance.User;
            GlobalVariant.Instance.User = new app_user { id = "u1", account = "teacher" };
            MyApp.Facade.DaoLayer().CreateCommidityDao().AddCommidity(new commidity { id = "b1", com_name = "数学", com_type = 1, user_platform_id = "u1", download_time = "2026-01-01 08:00:00", data_status = 0 });
            // A book row with the same id as the commodity, so the service can load b1.
            MyApp.Facade.DaoLayer().CreateCommidityBookDao().AddCommidityBook(new commidity_book { id = "b1" });
            CommityService.DiposeInstance();
            var opened = new List<string>();
            try
            {
                // Single holds because u1 owns exactly one book in this database.
                var book = CommityService.Instance.TeachMatlModelList.Single();
                // A book whose files are being downloaded again cannot be opened until that ends.
                book.ReDownLoading = true;
                // Records every book the service is asked to open; the test passes only if nothing
                // is recorded.
                CommityService.Instance.OpenCommityHandler += (o, e) => opened.Add(e.Book.commidity.id);
                // Refusing to open shows a modal message box, which would block the test. The
                // timer ticks on the UI thread inside the modal loop every 50 ms and answers OK to
                // each modal MessageBoxDlg, so both clicks return.
                using (var answer = new Timer { Interval = 50 })
                using (var form = new Form())
                {
                    answer.Tick += (o, e) =>
                    {
                        foreach (var f in Application.OpenForms.OfType<DorlaTo.Common.Controls.MessageBoxDlg>().Where(f => f.Modal).ToList())
                            f.DialogResult = DialogResult.OK;
                    };
                    answer.Start();
                    var list = new DorlaTo.Bookshelf.View.DorlaToList();
                    var tile = new UcShowBook();
                    form.Controls.Add(list);
                    form.Controls.Add(tile);
                    form.Show();
                    tile.InitialData(book);
                    // The first route: the Read item of the tile image's context menu.
                    tile.Controls.Find("pbxBookimag", true).Single().ContextMenuStrip.Items["ToolStripMenuItemRead"].PerformClick();
                    // A click on a book closes the form the list sits in, so the list comes last.
                    list.GetMemoryBookData();
                    var row = list.Controls.Find("fp", true).Single().Controls.OfType<DorlaTo.Bookshelf.View.UcCourseItem>().Single(r => r.Tag == book);
                    // OnClick is protected on Control, so it is invoked by reflection to click the
                    // list row bound to this book.
                    typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(row, new object[] { EventArgs.Empty });
                }
                // Neither the menu nor the list row opened the re-downloading book.
                Assert.Empty(opened);
            }
            finally
            {
                CommityService.DiposeInstance();
                GlobalVariant.Instance.User = user;
            }
        }

        [Fact]
        public void APackageThatFailsToImportAddsNoBook()
        {
            var user = GlobalVariant.Instance.User;
            GlobalVariant.Instance.User = new app_user { id = "u1", account = "teacher" };
            CommityService.DiposeInstance();
            try
            {
                Directory.CreateDirectory(_dir);
                // The file has a book package extension but holds plain text.
                string package = Path.Combine(_dir, "broken.epub");
                File.WriteAllText(package, "not a book package");
                // A package without the signature is refused before anything is unpacked.
                Assert.Throws<InvalidDataException>(() => CommityService.Instance.ImportFile(package, null));
                // After the refused import, the service's list for u1 is still empty.
                Assert.Empty(CommityService.Instance.TeachMatlModelList);
            }
            finally
            {
                CommityService.DiposeInstance();
                GlobalVariant.Instance.User = user;
            }
        }

        [Fact]
        public void TheShelfsOwnBarSearchesByKeywordAndSwitchesToTheList()
        {
            using (var form = new Form())
            {
                var shelf = new UCBookshelf();
                form.Controls.Add(shelf);
                form.Show();
                // Two of the three books have 数学 in their name: b1 and b3.
                shelf.InitialData(new List<BookModel> { Book("b1", "数学", "数学", "2026-01-01 08:00:00"), Book("b2", "语文", "语文", "2026-01-02 08:00:00"), Book("b3", "数学练习", "数学", "2026-01-03 08:00:00") }, 1);

                // What a user reaches on the shelf: the keyword box and the search button of its bar.
                shelf.Controls.Find("tbxSearchKey", true).Single().Text = "数学";
                ((Button)shelf.Controls.Find("pbxSearch", true).Single()).PerformClick();
                var tiles = shelf.Controls.Find("flpBooks", true).Single().Controls.OfType<UcShowBook>();
                // Only the matches stay visible. b3 comes before b1; it was added last and has the
                // later download time.
                Assert.Equal(new[] { "b3", "b1" }, tiles.Where(t => t.Visible).Select(t => t.Book.commidity.id).ToArray());

                ((Button)shelf.Controls.Find("pbxList", true).Single()).PerformClick();
                var rows = shelf.Controls.Find("flpBookDetail", true).Single();
                Assert.True(rows.Visible);
                Assert.Equal(new[] { "b3", "b1" }, rows.Controls.OfType<DorlaToDetailInList>().Where(r => r.Visible).Select(r => r.Book.commidity.id).ToArray());
            }
        }

        [Fact]
        public void ShelfShowsEachBookOnceAndSearchKeepsOnlyMatches()
        {
            using (var form = new Form())
            {
                var shelf = new UCBookshelf();
                form.Controls.Add(shelf);
                form.Show();
                shelf.InitialData(new List<BookModel> { Book("b1", "数学", "数学", "2026-01-01 08:00:00"), Book("b2", "语文", "语文", "2026-01-02 08:00:00") }, 1);
                // A book already on the shelf is shown again in its tile, not twice.
                shelf.AddData(Book("b1", "数学", "数学", "2026-01-01 08:00:00"));
                shelf.AddData(Book("b3", "数学练习", "数学", "2026-01-03 08:00:00"));

                var list = shelf.Controls.Find("flpBookDetail", true).Single();
                var rows = list.Controls.OfType<DorlaToDetailInList>().ToList();
                // Row order is not part of this check, so the ids are sorted before comparing.
                Assert.Equal(new[] { "b1", "b2", "b3" }, rows.Select(r => r.Book.commidity.id).OrderBy(x => x).ToArray());
                // One tile per book, so the duplicate b1 added no tile.
                Assert.Equal(3, shelf.Controls.Find("flpBooks", true).Single().Controls.OfType<UcShowBook>().Count());

                // Each detail row sits in a panel inside the list view, two parents up.
                var listView = rows[0].Parent.Parent as UCListBooks;
                listView.Visible = true;
                // Keyword 数学: b1 and b3 contain it in their names, b2 does not.
                listView.SearchSort("数学", "学科", "年级", "名称");
                Assert.Equal(new[] { "b1", "b3" }, rows.Where(r => r.Visible).Select(r => r.Book.commidity.id).OrderBy(x => x).ToArray());
                // The keyword box's prompt text is passed in place of a keyword, with subject 语文,
                // so only b2, the one 语文 book, stays visible.
                listView.SearchSort("请输入关键字", "语文", "年级", "下载时间");
                Assert.Equal(new[] { "b2" }, rows.Where(r => r.Visible).Select(r => r.Book.commidity.id).ToArray());
            }
        }

        [Fact]
        public void MicroClassPagesBuildWithAnUncachedThumbnailAndWithAChapterWithoutUnits()
        {
            var user = GlobalVariant.Instance.User;
            GlobalVariant.Instance.User = new app_user { id = "u1", account = "teacher" };
            try
            {
                // The chapter path is derived from AppPath and the commodity's ids and user, so
                // everything these pages read lies under the test folder.
                var book = new ExcResourceModel { AppPath = _dir };
                book.commidity.id = "w1";
                book.commidity.platform_id = "w1";
                book.commidity.user_platform_id = "u1";
                // The pages read chapter.xml (and the thumbs folder) beside the last backslash of
                // the book's chapter path.
                string folder = book.UserCurrentChapter.Substring(0, book.UserCurrentChapter.LastIndexOf("\\"));
                Directory.CreateDirectory(folder);
                // A lesson whose web thumbnail has no local copy yet.
                File.WriteAllText(folder + "\\chapter.xml", "<root><node name=\"n1\" label=\"第一单元\"><node name=\"n2\" label=\"第一课\" UID=\"v1\" time=\"60\" thumb=\"http://127.0.0.1:9/v1.jpg\"/></node></root>");
                using (var page = new DorlaTo.Bookshelf.MicroClassroomTeacher.UCWeiKeTangMain(new CurrentCommidity { ExcResourceModel = book }) { Size = new System.Drawing.Size(1012, 700) })
                {
                    page.InitanlControl(FormWindowState.Normal, new ToolTip());
                    // The one lesson becomes exactly one cell, even though its thumbnail could not
                    // be fetched.
                    Assert.Single(page.Controls.Find("UCCell", true));
                }

                // A micro-class book (198) whose chapter has no units shows an empty pane.
                book.commidity.content_type = 198;
                File.WriteAllText(folder + "\\chapter.xml", "<root><node name=\"n1\" label=\"第一章\" pid=\"p1\"/></root>");
                using (var pane = new DorlaTo.Bookshelf.BDWX.UCBDWXMain(new CurrentCommidity { ExcResourceModel = book }) { Size = new System.Drawing.Size(1012, 700) })
                {
                    pane.InitanlControl(FormWindowState.Normal, new ToolTip());
                    // The video pane has no children when the chapter holds no units.
                    Assert.Empty(pane.Controls.Find("pnlcontentVideo", true).Single().Controls);
                }
            }
            finally
            {
                GlobalVariant.Instance.User = user;
            }
        }
    }
}
