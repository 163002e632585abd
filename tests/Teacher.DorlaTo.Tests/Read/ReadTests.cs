/*
 * Tests the reader controls. Book writes n blank PNG pages into a per-test temp folder and loads
 * them into a BookCtrl that opens at page 2. Individual tests drive page turning, the thumbnail
 * strip, spreads, pen strokes and erasing, and the paged resource list and pager. Others cover
 * notes saved to a SQLite file, pen settings, toolbar placement and learning tool faces.
 * Non-public members are reached by reflection where a control offers no public way in. Dispose
 * resets the database path and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Global;
using DorlaTo.DataAccess.RawSql;
using DorlaTo.Common.DBHelper;
using DorlaTo.ICore;
using DorlaTo.LearningTools.AppCode;
using DorlaTo.LearningTools.Custom;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Read.Book;
using DorlaTo.Read.Controls.CustomPageControls;
using DorlaTo.Read.Module;
using DorlaTo.Read.ResourceManager;
using DorlaTo.Read.ToolBar;
using DorlaTo.Read.ToolBar.Services;
using DorlaTo.Read.ToolBar.View;
using DorlaTo.Read.View;
using Xunit;

namespace DorlaTo.Tests.Read
{
    [Collection("DorlaTo database")]
    public class ReadTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "dorlato_read_" + Guid.NewGuid().ToString("N"));

        public ReadTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            SqliteDBHelper.DataBaseFile = null;
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>A book of n decrypted pages p1.png .. pn.png (page i is i pixels wide).</summary>
        BookCtrl Book(int n)
        {
            // Page i is i pixels wide so each file differs from the others; every page is 10
            // pixels high.
            for (int i = 1; i <= n; i++)
                using (var bmp = new Bitmap(i, 10)) bmp.Save(Path.Combine(_dir, "p" + i + ".png"));
            var book = new BookCtrl { Size = new Size(800, 600) };
            // Loads pages named p1 to pn from the folder and opens at page 2.
            book.LoadPage(_dir, 2, n, "p");
            return book;
        }

        /// <summary>
        /// indexId is the page the resource belongs to; it defaults to page 1.
        /// </summary>
        static ResourceVo Res(string id, int page = 1) { return new ResourceVo { id = id, title = id, indexId = page }; }

        [Fact]
        public void ReaderTurnsPagesAndGoesToAThumbnailsPage()
        {
            var book = Book(5);
            var turns = new List<int[]>();
            // Each event is logged as new then old index, so a turn from 2 to 3 is recorded as {3,
            // 2}.
            book.PageIndexChangeEvent += (s, e) => turns.Add(new[] { e.NewIndex, e.OldIndex });
            Assert.Equal(2, book.GetCurrentPageIndex());
            book.NextPage();
            Assert.Equal(3, book.GetCurrentPageIndex());

            // The thumbnail strip reports the picked page; the reader goes there.
            var thumbs = new FrmThumb(Enumerable.Range(1, 5).Select(i => (Image)new Bitmap(4, 4)).ToList());
            thumbs.SelectedPage += (s, e) => book.SetCurrentPageIndex(e.Index);
            // Takes the thumbnail item, one level inside the strip's child controls, whose Index
            // property is 5.
            var item = thumbs.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).Single(c => c.GetType().GetProperty("Index") != null && (int)c.GetType().GetProperty("Index").GetValue(c) == 5);
            // Invoking OnClick raises the item's click, which the strip reports through
            // SelectedPage.
            item.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { EventArgs.Empty });
            Assert.Equal(5, book.GetCurrentPageIndex());
            Assert.Equal(new[] { 3, 2 }, turns[0]);
            Assert.Equal(new[] { 5, 3 }, turns[1]);
        }

        [Fact]
        public void PagesStayWithinTheBook()
        {
            var book = Book(5);
            int events = 0;
            book.PageIndexChangeEvent += (s, e) => events++;
            // Out-of-range indexes are clamped: 99 goes to the last page, 5, and 0 goes to page 1.
            book.SetCurrentPageIndex(99);
            Assert.Equal(5, book.GetCurrentPageIndex());
            book.NextPage();
            book.SetCurrentPageIndex(0);
            book.PrePage();
            Assert.Equal(1, book.GetCurrentPageIndex());
            // Two events: 2 to 5 and 5 to 1. NextPage on the last page and PrePage on the first
            // page change nothing and raise none.
            Assert.Equal(2, events);

            // Spreads: page 1 stands alone, then 2-3, 4-5; a right page shows its spread.
            book.ChangePageMode();
            Assert.Equal("book", book.GetPageMode());
            Assert.Equal(new[] { 1 }, book.ShownPages());
            book.NextPage();
            Assert.Equal(new[] { 2, 3 }, book.ShownPages());
            book.SetCurrentPageIndex(5);
            Assert.Equal(new[] { 4, 5 }, book.ShownPages());
            // From the 4-5 spread, PrePage goes back to the 2-3 spread, whose current index is its
            // left page, 2.
            book.PrePage();
            Assert.Equal(2, book.GetCurrentPageIndex());
        }

        [Fact]
        public void PenDrawsAndEraserRemovesStrokesOnThePage()
        {
            var book = Book(3);
            book.SetOprateState(BookOpreateState.BOOK_OPRATE_DRAW);
            book.SetDrawColor(Color.Blue);
            // An alpha of 0.5 becomes colour alpha 128 on the stroke, since 0.5 × 255 rounds to
            // 128.
            book.SetDrawAlpha(0.5f);
            book.SetDrawThickness(4);
            book.SetDrawState(BookDrawState.StraightLine);
            Rectangle page = book.PageRectangle(2);
            Point a = new Point(page.X + 10, page.Y + 10), b = new Point(page.X + 60, page.Y + 10), c = new Point(page.X + 60, page.Y + 80);
            // In StraightLine mode the three input points are reduced to a line of 2 points.
            book.AddStroke(2, new[] { a, b, c });
            var line = book.GetStrokes(2).Single();
            Assert.Equal(2, line.Points.Count);
            Assert.Equal(128, line.Color.A);
            Assert.Equal(4, line.Thickness);

            book.SetDrawState(BookDrawState.FreeLine);
            book.AddStroke(2, new[] { a, c });
            // A short stroke near the bottom-right corner that touches neither of the first two.
            book.AddStroke(2, new[] { new Point(page.Right - 5, page.Bottom - 5), new Point(page.Right - 20, page.Bottom - 20) });
            Assert.Equal(3, book.GetStrokes(2).Count);

            // A click takes the last stroke under it; an area every stroke it touches.
            book.SetOprateState(BookOpreateState.BOOK_OPRATE_ERASER);
            book.SetEraserState(BookEraserState.BOOK_ERASER_CLICK);
            // Point a lies on both the straight line and the free line. Only the last one added,
            // the free line, is removed, which leaves the straight line first.
            Assert.Equal(1, book.Erase(2, new Rectangle(a, Size.Empty)));
            Assert.Same(line, book.GetStrokes(2)[0]);
            book.SetEraserState(BookEraserState.BOOK_ERASER_AREA);
            // An area away from every stroke removes none; the whole page rectangle then removes
            // both remaining strokes.
            Assert.Equal(0, book.Erase(2, new Rectangle(page.X + 200, page.Y + 200, 5, 5)));
            Assert.Equal(2, book.Erase(2, page));
            Assert.Empty(book.GetStrokes(2));

            book.CancelOprateToolOprateMode();
            // Cancelling the tool mode returns the book to zoom.
            Assert.Equal(BookOpreateState.BOOK_OPRATE_ZOOM, book.OpreateState);
        }

        [Fact]
        public void ResourceListPagesAndSelectsWithinThePage()
        {
            var list = new LocalResourceManager(LocalManagerType.NORMAL, "r1", 1);
            list.Resources = Enumerable.Range(1, 45).Select(i => Res("res" + i)).ToList();
            // 45 resources make 3 pages of 20, 20 and 5, as page 3 holds res41 to res45.
            Assert.Equal(3, list.PageCount);
            // A page past the end is clamped to the last page, 3.
            list.CurrentPage = 9;
            Assert.Equal(3, list.CurrentPage);
            // Select all acts on the current page only, so just res41 to res45 become selected.
            list.SelectedAllResource(true);
            Assert.Equal(Enumerable.Range(41, 5).Select(i => "res" + i), list.GetSelectedResource().Select(r => r.id));
            // Each call passes a new ResourceVo with the same id. Removing all five page-3 items
            // leaves 40 items on 2 pages, moves the current page to 2, and drops their selection.
            list.Delete(Res("res45"));
            list.Delete(Res("res44"));
            list.Delete(Res("res43"));
            list.Delete(Res("res42"));
            list.Delete(Res("res41"));
            Assert.Equal(2, list.PageCount);
            Assert.Equal(2, list.CurrentPage);
            Assert.Empty(list.GetSelectedResource());

            var pager = new ReaderPageCtrl();
            var moves = new List<int>();
            pager.PageChange += (s, e) => moves.Add(e.Index);
            // SetPage moves the index to 3 without raising PageChange. GoTo(0) raises nothing,
            // while GoTo(1) and GoTo(2) each raise one event with their index.
            pager.SetPage(3, 9);
            Assert.Equal(3, pager.Index);
            pager.GoTo(0);
            pager.GoTo(1);
            pager.GoTo(2);
            Assert.Equal(new[] { 1, 2 }, moves);
        }

        [Fact]
        public void TeacherAddsANoteOfHerOwnToThePageShown()
        {
            SqliteDBHelper.DataBaseFile = Path.Combine(_dir, SqliteDBHelper.DataBaseName);
            GlobalVariant.Instance.User = new app_user { id = "u1", account = "teacher", name = "Teacher" };
            // A unique tab key keeps these registrations apart from other tests in the shared
            // BookReaderManager.
            string tab = "reader-" + Guid.NewGuid().ToString("N");
            var book = Book(4);
            var list = new LocalResourceManager(LocalManagerType.NORMAL, tab, 2);
            BookReaderManager.Instance.RegisterInterface<IBook>(tab, book);
            BookReaderManager.Instance.RegisterInterface<ILocalResourceManager>(tab, list);
            // Moves from page 2 to page 3, the page the note must be attached to.
            book.NextPage();
            try
            {
                var note = new FrmCommet(tab, null, CommetEnum.Default);
                // Save must store the note in the database and add it both to the book's page 3
                // resources and to the list registered under the same tab.
                note.Save();
                ResourceVo vo = note.Resource;
                Assert.Equal("cmt", vo.resType);
                Assert.Equal(3, vo.indexId);
                Assert.Equal(vo.id, new DalResource().QueryResource(vo.id).id);
                Assert.Contains(book.GetPageResources(3), r => r.id == vo.id);
                Assert.Contains(list.Resources, r => r.id == vo.id);
            }
            finally
            {
                // Unregistered in finally so the shared manager keeps no reference to this test's
                // book or list.
                BookReaderManager.Instance.UnRegisterInterface(tab);
            }
        }

        [Fact]
        public void PenSettingsReportTheColourTheyWereOpenedWith()
        {
            var pen = new FrmPenSetting(DorlaTo.Read.ColorType.BLUE, DorlaTo.Read.LineType.FREELINE, 4, 100);
            PenParamentChangedArgs changed = null;
            pen.PenParamentChanged += (s, e) => changed = e;
            var line3 = (Control)typeof(FrmPenSetting).GetField("line3", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pen);
            // A left mouse down on the private line3 control picks that weight, reported as 8. The
            // colour stays the BLUE the form was opened with.
            line3.GetType().GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(line3, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            Assert.Equal(8, changed.LineWeight);
            Assert.Equal(DorlaTo.Read.ColorType.BLUE, changed.ColorType);
            pen.Dispose();
        }

        [Fact]
        public void TheMarkToolbarSitsTheSameWhicheverWayTheAreaWasDragged()
        {
            var place = ComputeWinLocationHelper.GetInstance;
            var win = new Rectangle(0, 0, 800, 600);
            var bar = new Size(100, 40);
            // Dragging from (100,10) to (300,100) and from (300,10) to (100,100) covers the same
            // area, x 100–300 and y 10–100, so both drags must give one location.
            Assert.Equal(place.GetLocation(win, new Point(100, 10), new Point(300, 100), bar, null),
                place.GetLocation(win, new Point(300, 10), new Point(100, 100), bar, null));
        }

        [Fact]
        public void ALearningToolOpensInItsWindowOncePerFace()
        {
            var host = new Panel();
            var tools = new LearningFaceManager(host);
            tools.AddFace(EnumLearning.Chinese, LearningFace.ChineseFace);
            var face = Assert.IsType<UcChineseFace>(tools.CurrentTool);
            Assert.Equal(LearningFace.ChineseFace, face.FaceModel);
            // Asking again for the face already shown keeps the same instance.
            tools.ChangeFace(EnumLearning.Chinese, LearningFace.ChineseFace);
            Assert.Same(face, tools.CurrentTool);
            tools.ChangeFace(EnumLearning.Physical, (int)LearningFace.PhysicalModel);
            Assert.IsType<UcPhysicalModel>(tools.CurrentTool);
            // Switching to another face adds a second control and keeps the first, so the panel
            // holds 2.
            Assert.Equal(2, host.Controls.Count);
        }
    }
}
