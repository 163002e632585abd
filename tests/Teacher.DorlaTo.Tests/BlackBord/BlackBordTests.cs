/*
 * Drives the blackboard window FrmBlackbord through its private handlers, fields and mouse
 * overrides by reflection, then checks strokes, pens, the eraser, pages, the board list, saving
 * and reopening, the picture loading of the tool bar and the stored-board services. Open shows a
 * window and runs its page-turn timer to the end, and each test needs that before it draws. Stroke
 * presses, moves and releases the mouse on the current page panel and returns the last shape
 * recorded. Several tests point static paths of BlackDataService or SqliteDBHelper at temporary
 * folders and put them back in finally blocks, because those values are shared by every test and
 * the assembly runs its tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorlaTo.BlackBord;
using DorlaTo.BlackBord.controls;
using DorlaTo.BlackBord.Draw;
using DorlaTo.BlackBord.Services;
using DorlaTo.BlackBord.views;
using DorlaTo.Common.DBHelper;
using DorlaTo.Model.BlackBordMode;
using DorlaTo.ModelService.BlackBordService;
using Xunit;

namespace DorlaTo.Tests.BlackBord
{
    /// <summary>
    /// The blackboard's jobs, driven through the board window's own handlers.
    /// </summary>
    public class BlackBordTests
    {
        /// <summary>
        /// The flags reach private and static members as well as public ones, so the handlers and
        /// fields that the form keeps private can be found by name.
        /// </summary>
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// The method is looked up by name only, so a type with overloads of that name makes
        /// GetMethod throw AmbiguousMatchException, and a missing name ends in a
        /// NullReferenceException. The result is the method's return value, boxed, or null for a
        /// void method. An exception thrown inside the method arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, All).Invoke(target, args);
        }

        /// <summary>
        /// Only fields are read, not properties. GetType().GetField does not return private fields
        /// declared in a base class, so the name must be a field of the target's exact runtime
        /// type.
        /// </summary>
        private static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, All).GetValue(target);
        }

        /// <summary>
        /// The field is found the same way as in Get. The value must be assignable to the field's
        /// type, or SetValue throws ArgumentException.
        /// </summary>
        private static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, All).SetValue(target, value);
        }

        /// <summary>
        /// DoEvents pumps the pending messages so the form's load handlers run. FinishTurn then
        /// completes any page turn the timer is running, so _currentpnl is in place before a test
        /// draws on it.
        /// </summary>
        private static FrmBlackbord Open()
        {
            FrmBlackbord frm = new FrmBlackbord();
            frm.Show();
            Application.DoEvents();
            FinishTurn(frm);
            return frm;
        }

        /// <summary>
        /// Runs the page turn to its end.
        /// </summary>
        private static void FinishTurn(FrmBlackbord frm)
        {
            // The tick handler is called directly instead of waiting for the timer, up to 200
            // times, and the loop stops once the handler has disabled the timer. The assertion
            // fails the test if the turn is still running after 200 ticks.
            Timer timer = Get<Timer>(frm, "_MyTimerBlackbord");
            for (int i = 0; i < 200 && timer.Enabled; i++)
            {
                Call(frm, "_MyTimerBlackbord_Tick", null, EventArgs.Empty);
            }
            Assert.False(timer.Enabled);
        }

        /// <summary>
        /// The protected method is taken from Control, and Invoke dispatches virtually, so the
        /// panel's own override runs. The event is a single left-button click at p, in the
        /// control's client coordinates.
        /// </summary>
        private static void Mouse(Control c, string what, Point p)
        {
            typeof(Control).GetMethod(what, All).Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
        }

        /// <summary>
        /// The mouse is pressed at the first point, moved through the rest and released at the
        /// last, so a single point gives no moves. The last shape in the panel's list is taken as
        /// the stroke just drawn.
        /// </summary>
        private static Shape Stroke(FrmBlackbord frm, params Point[] points)
        {
            TransPanel pnl = Get<TransPanel>(frm, "_currentpnl");
            Mouse(pnl, "OnMouseDown", points[0]);
            foreach (Point p in points.Skip(1))
            {
                Mouse(pnl, "OnMouseMove", p);
            }
            Mouse(pnl, "OnMouseUp", points.Last());
            return pnl.DrawObj.ListShape.Last();
        }

        /// <summary>
        /// The middle point (40, 20) lies on the drawn line, and the pixel checks below sample it.
        /// </summary>
        private static readonly Point[] Line = { new Point(10, 10), new Point(40, 20), new Point(80, 30) };

        [Fact]
        public void Start_reads_the_arguments_of_the_reader_and_the_draw_tool()
        {
            // ReadArgs belongs to the internal Program class and is reached by name through the
            // form's assembly. Three argument shapes are checked. In the first, a user id is
            // followed by -p with a path, and the remaining words are joined with a space into the
            // title. In the second, -n gives the new-file folder and -m gives a number that
            // becomes the main window handle. In the third, a single link argument gives its uid
            // query value as the user id.
            MethodInfo read = typeof(FrmBlackbord).Assembly.GetType("DorlaTo.BlackBord.Program").GetMethod("ReadArgs", All);
            try
            {
                read.Invoke(null, new object[] { new[] { "7", "-p", "/tmp/a b.dbb", "Unit", "one" } });
                Assert.Equal("7", BlackDataService.usetid);
                Assert.Equal("/tmp/a b.dbb", BlackDataService.ReadZipFilepath);
                Assert.Equal("Unit one", BlackDataService.BBTitle);
                read.Invoke(null, new object[] { new[] { "7", "-n", "/tmp/dbb\\", "-m", "1234" } });
                Assert.Equal("/tmp/dbb\\", BlackDataService.NewFilepath);
                Assert.Equal(new IntPtr(1234), BlackDataService.MainHandle);
                read.Invoke(null, new object[] { new[] { "microclass://teachtools.example?uid=9" } });
                Assert.Equal("9", BlackDataService.usetid);
            }
            finally
            {
                // The statics are reset so that later tests, which open the form, read no file
                // path, title or handle from this test; usetid is left as the last call set it.
                BlackDataService.ReadZipFilepath = null;
                BlackDataService.NewFilepath = null;
                BlackDataService.BBTitle = null;
                BlackDataService.MainHandle = IntPtr.Zero;
            }
        }

        [Fact]
        public void Pen_settings_and_the_second_pen_draw_in_their_colours()
        {
            using (FrmBlackbord frm = Open())
            {
                // The test expects the first and last fields of the Tag to win over the
                // constructor values: the stroke drawn after the select event has the RGB colour
                // 255,253,85 and width 9.
                FrmPenSet set = new FrmPenSet(0, "white", "red", 6, 6) { Tag = "yellow&0&9" };
                Call(frm, "_frmpenset_SelectPenEvent", set, EventArgs.Empty);
                Shape s = Stroke(frm, Line);
                Assert.Equal(Color.FromArgb(255, 253, 85).ToArgb(), s.Color.ToArgb());
                Assert.Equal(9F, s.Width);
                // After the second-pen button, the next stroke is expected to be 255,85,85 with
                // width 6, the second colour and size given to the pen settings constructor.
                Call(frm, "btnpenNew_Click", null, EventArgs.Empty);
                s = Stroke(frm, Line);
                Assert.Equal(Color.FromArgb(255, 85, 85).ToArgb(), s.Color.ToArgb());
                Assert.Equal(6F, s.Width);
            }
        }

        [Fact]
        public void Eraser_picked_in_the_brush_picker_erases_the_stroke_pressed_through_its_window()
        {
            using (FrmBlackbord frm = Open())
            {
                TransPanel pnl = Get<TransPanel>(frm, "_currentpnl");
                Stroke(frm, Line);
                // A fresh stroke leaves light gray at its middle point in the panel's memory
                // bitmap; the later erase check compares against this pixel.
                Assert.Equal(Color.LightGray.ToArgb(), pnl.DrawObj.MemoryShape.GetPixel(40, 20).ToArgb());
                // The picker is built with "small", but its Tag "middle" is what the eraser stroke
                // ends up recording as _typebrush. The picker is also stored in the form's own
                // field before the handler is called.
                FrmBrush brush = new FrmBrush("small") { Tag = "middle" };
                Set(frm, "_frmbrush", brush);
                Call(frm, "_frmbrush_SelectBrushEvent", brush, EventArgs.Empty);
                // The eraser window lies under the pointer: the press lands on it.
                Cursor.Position = pnl.PointToScreen(new Point(40, 20));
                // The press and release go to the picture box of the panel's cursor window, not to
                // the panel. The event point is empty; the test expects the erase to land where
                // the screen cursor was placed.
                Mouse(pnl._cursorFrm.pboxcursor, "OnMouseDown", Point.Empty);
                Mouse(pnl._cursorFrm.pboxcursor, "OnMouseUp", Point.Empty);
                Shape s = pnl.DrawObj.ListShape.Last();
                Assert.True(s.IsEraser);
                Assert.Equal("middle", s._typebrush);
                // The sampled pixel no longer holds the stroke's light gray but 58,114,93, the
                // colour the test expects at an erased spot.
                Assert.Equal(Color.FromArgb(58, 114, 93).ToArgb(), pnl.DrawObj.MemoryShape.GetPixel(40, 20).ToArgb());
            }
        }

        [Fact]
        public void Clear_empties_the_page_and_marks_the_board_changed()
        {
            using (FrmBlackbord frm = Open())
            {
                Stroke(frm, Line);
                // The clear handler is called with a null sender and null arguments. The page's
                // shape list must end empty, and the board model must be flagged as changed.
                Call(frm, "_frmTool_ClearEvent", null, null);
                Assert.Empty(Get<TransPanel>(frm, "_currentpnl").DrawObj.ListShape);
                Assert.True(Get<BlackBordModel>(frm, "_currenModel").IsChange);
            }
        }

        [Fact]
        public void Next_page_adds_a_page_and_previous_goes_back_to_its_strokes()
        {
            using (FrmBlackbord frm = Open())
            {
                TransPanel first = Get<TransPanel>(frm, "_currentpnl");
                Stroke(frm, Line);
                // This handler moves to a new page and starts a turn, so FinishTurn runs the turn
                // out before the new panel is read. The new panel must sit at (0, 0), and the
                // title must end with "(2/2)": the page number over the page count.
                Call(frm, "pictureButtonEx6_Click", null, EventArgs.Empty);
                FinishTurn(frm);
                TransPanel second = Get<TransPanel>(frm, "_currentpnl");
                Assert.NotSame(first, second);
                Assert.Equal(Point.Empty, second.Location);
                Assert.EndsWith("(2/2)", Get<Label>(frm, "lblbordTile").Text);
                Assert.Empty(second.DrawObj.ListShape);
                Stroke(frm, Line);
                // This handler goes back a page. The first panel object itself becomes current
                // again, and each of the two panels keeps only its own stroke.
                Call(frm, "pictureButtonEx5_Click", null, EventArgs.Empty);
                FinishTurn(frm);
                Assert.Same(first, Get<TransPanel>(frm, "_currentpnl"));
                Assert.EndsWith("(1/2)", Get<Label>(frm, "lblbordTile").Text);
                Assert.Single(first.DrawObj.ListShape);
                Assert.Single(second.DrawObj.ListShape);
            }
        }

        [Fact]
        public void Thumbnail_strip_adds_a_page_and_deletes_one()
        {
            using (FrmBlackbord frm = Open())
            {
                // Opening the thumbnail strip creates _thumFrm, which is read right after.
                Call(frm, "btnThum_Click", frm, EventArgs.Empty);
                ThumFrm thum = Get<ThumFrm>(frm, "_thumFrm");
                // Adding a page through the strip gives a second panel, stored under key 1 in
                // _dicbordPanelList.
                Call(frm, "_thumFrm_AddEvent", thum, EventArgs.Empty);
                FinishTurn(frm);
                SortedDictionary<int, TransPanel> pages = Get<SortedDictionary<int, TransPanel>>(frm, "_dicbordPanelList");
                Assert.Equal(2, pages.Count);
                TransPanel second = pages[1];
                // The strip's Tag is set to the page to delete, page 0 here. The remaining panel
                // is then expected to be renumbered to Tag 0 and to become the current page.
                thum.Tag = 0;
                Call(frm, "_thumFrm_DeleteEvent", thum, EventArgs.Empty);
                Assert.Same(second, Assert.Single(pages.Values));
                Assert.Equal(0, second.Tag);
                Assert.Same(second, Get<TransPanel>(frm, "_currentpnl"));
            }
        }

        /// <summary>
        /// Builds a saved board whose page 0 holds the given number of red, width-6 copies of Line;
        /// index decides where the board falls in the list.
        /// </summary>
        private static BlackBordModel Board(string id, string name, int index, int strokes)
        {
            BlackBordModel m = new BlackBordModel { ID = id, name = name, Index = index, _SaveDate = "2026-12-13", IsSave = true };
            List<Shape> page = new List<Shape>();
            for (int i = 0; i < strokes; i++)
            {
                Shape0 s = new Shape0 { Width = 6, Color = Color.Red, _typebrush = "small" };
                s._points.AddRange(Line);
                page.Add(s);
            }
            m.Dicpagelist.Add(0, page);
            return m;
        }

        [Fact]
        public void Board_list_shows_the_newest_first_and_switches_to_the_chosen_board()
        {
            using (FrmBlackbord frm = Open())
            {
                // The form's board dictionary is emptied and refilled with three boards. A list
                // window is also put into the form's field, so CreateBanShuList fills a window the
                // test can read.
                Dictionary<string, BlackBordModel> boards = Get<Dictionary<string, BlackBordModel>>(frm, "_dicbordList");
                boards.Clear();
                boards.Add("b1", Board("b1", "one", 1, 2));
                boards.Add("b2", Board("b2", "two", 2, 0));
                boards.Add("b3", Board("b3", "three", 3, 0));
                FrmBordList list = new FrmBordList();
                Set(frm, "_frmBordList", list);
                Call(frm, "CreateBanShuList");
                // Rows are sorted by their Top to get their order on screen. The expected order
                // b3, b2, b1 follows the index from highest to lowest, since all three boards have
                // the same date.
                List<UcbordListItem> rows = list.pnlcontet.Controls.Cast<UcbordListItem>().OrderBy(r => r.Top).ToList();
                Assert.Equal(new[] { "b3", "b2", "b1" }, rows.Select(r => (string)r.Tag));

                // Choosing the bottom row, b1, makes it the current board. Its two strokes load
                // onto the current panel, and its name begins the title.
                Call(frm, "item_selectedevent", rows[2], EventArgs.Empty);
                FinishTurn(frm);
                Assert.Equal("b1", Get<BlackBordModel>(frm, "_currenModel").ID);
                Assert.Equal(2, Get<TransPanel>(frm, "_currentpnl").DrawObj.ListShape.Count);
                Assert.StartsWith("one", Get<Label>(frm, "lblbordTile").Text);
                list.Dispose();
            }
        }

        [Fact]
        public void Board_list_shows_the_boards_kept_in_the_old_folder_beside_the_program()
        {
            // A fresh GUID makes the folder unique, so nothing left from another run is found.
            string root = Path.Combine(Path.GetTempPath(), "bbtest" + Guid.NewGuid().ToString("N"));
            BlackDataService service = BlackDataService.Instance;
            // The shared service's two private folder fields are saved here and restored in
            // finally.
            string oldDir = Get<string>(service, "dicpathOld");
            string userDir = Get<string>(service, "dicpath1");
            // The program runs from bin; the boards live in db beside it, one folder a user.
            Set(service, "dicpathOld", root + @"\bin\BlackBord\");
            // The user folder points into the empty temporary tree, so the single board found can
            // only come from the old folder.
            Set(service, "dicpath1", root + @"\db\BlackBord\7\");
            try
            {
                // The old folder holds year and month subfolders with a dated DataBlackBord.xml
                // inside, and GetBlackList must return the one board it describes.
                Directory.CreateDirectory(root + @"\bin\BlackBord\2020\5");
                File.WriteAllText(root + @"\bin\BlackBord\2020\5\2020-05-06DataBlackBord.xml",
                    "<ROOT><black ID=\"old1\" name=\"Old\" index=\"1\" DateTime=\"2020-05-06\"><page index=\"0\" /></black></ROOT>");
                Assert.Equal("old1", Assert.Single(service.GetBlackList()).ID);
            }
            finally
            {
                Set(service, "dicpathOld", oldDir);
                Set(service, "dicpath1", userDir);
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void Saved_board_opens_again_with_its_strokes()
        {
            // The folder path ends with a separator, in the same form as the -n folder argument.
            string dir = Path.Combine(Path.GetTempPath(), "bbtest" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            BlackDataService.NewFilepath = dir;
            try
            {
                string id;
                using (FrmBlackbord frm = Open())
                {
                    Stroke(frm, Line);
                    Call(frm, "ShapeStatue");
                    BlackBordModel model = Get<BlackBordModel>(frm, "_currenModel");
                    model.name = "Lesson";
                    id = model.ID;
                    // BSave must report success. It sets NewFileName, which must still point at an
                    // existing file after the window is disposed.
                    Assert.True((bool)Call(frm, "BSave"));
                }
                Assert.True(File.Exists(BlackDataService.NewFileName));

                // The second window opens the saved package by pointing ReadZipFilepath at it. The
                // board must come back with its ID and name, and its one stroke with the same
                // points, the light gray colour and width 6.
                BlackDataService.ReadZipFilepath = BlackDataService.NewFileName;
                BlackDataService.BBTitle = "Lesson";
                using (FrmBlackbord frm = Open())
                {
                    BlackBordModel model = Get<BlackBordModel>(frm, "_currenModel");
                    Assert.Equal(id, model.ID);
                    Assert.Equal("Lesson", model.name);
                    Shape s = Assert.Single(Get<TransPanel>(frm, "_currentpnl").DrawObj.ListShape);
                    Assert.Equal(Line, s._points);
                    Assert.Equal(Color.LightGray.ToArgb(), s.Color.ToArgb());
                    Assert.Equal(6F, s.Width);
                }
            }
            finally
            {
                // NewFileName is reset as well as the other statics, because BSave set it.
                BlackDataService.ReadZipFilepath = null;
                BlackDataService.NewFilepath = null;
                BlackDataService.NewFileName = null;
                BlackDataService.BBTitle = null;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Save_that_cannot_pack_the_board_reports_the_failure()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bbtest" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            BlackDataService.NewFilepath = dir;
            string staged = null;
            try
            {
                using (FrmBlackbord frm = Open())
                {
                    Stroke(frm, Line);
                    Call(frm, "ShapeStatue");
                    BlackBordModel model = Get<BlackBordModel>(frm, "_currenModel");
                    // The package is named after the board, and no folder "1" lies where it is packed.
                    model.name = "1/2";
                    // The failed save is expected to leave two files in the user folder, named
                    // from this prefix made of the user folder and the board ID. The finally block
                    // deletes them.
                    staged = Get<string>(BlackDataService.Instance, "dicpath1") + model.ID;
                    // BSave must return false, and the model must stay unsaved.
                    Assert.False((bool)Call(frm, "BSave"));
                    Assert.False(model.IsSave);
                }
            }
            finally
            {
                BlackDataService.NewFilepath = null;
                BlackDataService.NewFileName = null;
                if (staged != null)
                {
                    File.Delete(staged + "_DataBlackBord.xml");
                    File.Delete(staged + "&0.data");
                }
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Tool_bar_shows_the_save_and_list_pictures_on_their_buttons()
        {
            // Each picture gets a colour of its own, in the folder the pictures are loaded from.
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "img", "blackbord");
            // Each one-pixel picture has its own colour, so a button's image can be identified by
            // reading its pixel at (0, 0).
            var colours = new Dictionary<string, Color>
            {
                { "delete_up", Color.Red }, { "delete_over", Color.Orange },
                { "save_up", Color.Green }, { "save_selected", Color.Lime },
                { "list_up", Color.Blue }, { "list_selected", Color.Cyan },
            };
            // made records whether the folder already existed. Finally then removes only the six
            // pictures, and removes the folder only when this test created it.
            bool made = !Directory.Exists(dir);
            Directory.CreateDirectory(dir);
            try
            {
                foreach (var c in colours)
                {
                    using (Bitmap b = new Bitmap(1, 1))
                    {
                        b.SetPixel(0, 0, c.Value);
                        b.Save(Path.Combine(dir, c.Key + ".png"), System.Drawing.Imaging.ImageFormat.Png);
                    }
                }
                // The pictures must be in place before FrmTool is constructed. Save and list are
                // expected to take their _up image as normal and their _selected image as hover,
                // and clear to take delete_up.
                using (FrmTool tool = new FrmTool())
                {
                    Func<Image, int> colour = i => ((Bitmap)i).GetPixel(0, 0).ToArgb();
                    var save = Get<DorlaTo.Common.Controls.CustomButton.ImageButton>(tool, "btnSave");
                    var list = Get<DorlaTo.Common.Controls.CustomButton.ImageButton>(tool, "btnList");
                    var clear = Get<DorlaTo.Common.Controls.CustomButton.ImageButton>(tool, "btnClear");
                    Assert.Equal(Color.Green.ToArgb(), colour(save.NormalImage));
                    Assert.Equal(Color.Lime.ToArgb(), colour(save.HoverImage));
                    Assert.Equal(Color.Blue.ToArgb(), colour(list.NormalImage));
                    Assert.Equal(Color.Cyan.ToArgb(), colour(list.HoverImage));
                    Assert.Equal(Color.Red.ToArgb(), colour(clear.NormalImage));
                }
            }
            finally
            {
                foreach (string name in colours.Keys)
                {
                    File.Delete(Path.Combine(dir, name + ".png"));
                }
                if (made)
                {
                    Directory.Delete(dir, true);
                }
            }
        }

        /// <summary>
        /// Builds a board with one page and one shape of the given number of points; point i has
        /// index i and sits at (i, 2i). Every id is derived from the board id.
        /// </summary>
        private static BlackBordObjectModel StoredBoard(string id, int points)
        {
            BlackBordShapeModel shape = new BlackBordShapeModel { id = id + "s", Width = 6, R = 255, ListPoint = new List<BlackBordPointModel>() };
            for (int i = 0; i < points; i++)
            {
                shape.ListPoint.Add(new BlackBordPointModel { id = id + "p" + i, index = i, point = new Point(i, 2 * i) });
            }
            BlackBordPageModel page = new BlackBordPageModel { id = id + "g", ListShape = new List<BlackBordShapeModel> { shape } };
            return new BlackBordObjectModel { id = id, name = "Lesson", index = 1, ListPage = new List<BlackBordPageModel> { page } };
        }

        [Fact]
        public void Stored_board_keeps_every_point_of_a_long_stroke()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bbtest" + Guid.NewGuid().ToString("N"));
            // The database file is pointed into a new folder for each test, and the finally block
            // deletes that folder.
            SqliteDBHelper.DataBaseFile = Path.Combine(dir, SqliteDBHelper.DataBaseName);
            try
            {
                BlackBordServies service = new BlackBordServies();
                // 600 points are saved. The point with index 599 must read back at (599, 1198),
                // since its y is 2 × 599.
                Assert.True(service.SaveBlackbordObject(StoredBoard("b1", 600)));
                List<BlackBordPointModel> points = service.GetObjectListbyID("b1").ListPage[0].ListShape[0].ListPoint;
                Assert.Equal(600, points.Count);
                Assert.Equal(new Point(599, 1198), points.Single(p => p.index == 599).point);
            }
            finally
            {
                SqliteDBHelper.DataBaseFile = null;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Board_update_that_cannot_be_written_keeps_the_stored_board()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bbtest" + Guid.NewGuid().ToString("N"));
            SqliteDBHelper.DataBaseFile = Path.Combine(dir, SqliteDBHelper.DataBaseName);
            try
            {
                BlackBordServies service = new BlackBordServies();
                Assert.True(service.SaveBlackbordObject(StoredBoard("b2", 3)));
                // The changed board adds a stroke without points, whose points cannot be written.
                BlackBordObjectModel changed = StoredBoard("b2", 5);
                // The added shape has an empty point list. Updateobject must return false, and the
                // stored board must still have its single shape with 3 points, so nothing of the
                // failed update remains.
                changed.ListPage[0].ListShape.Add(new BlackBordShapeModel { id = "b2t", ListPoint = new List<BlackBordPointModel>() });
                Assert.False(service.Updateobject(changed));
                BlackBordShapeModel stored = Assert.Single(service.GetObjectListbyID("b2").ListPage[0].ListShape);
                Assert.Equal(3, stored.ListPoint.Count);
            }
            finally
            {
                SqliteDBHelper.DataBaseFile = null;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Strokes_draw_a_segment_per_point_and_erasers_a_disc_of_their_size()
        {
            // DrawShape takes two graphics, and the test draws into both at once: g onto the
            // screen bitmap and gm onto the memory bitmap.
            using (Bitmap screen = new Bitmap(200, 200))
            using (Bitmap mem = new Bitmap(200, 200))
            using (Graphics g = Graphics.FromImage(screen))
            using (Graphics gm = Graphics.FromImage(mem))
            {
                Shape0 pen = new Shape0 { Width = 4, Color = Color.Blue };
                pen.AddPoint(new Point(10, 10));
                pen.DrawShape(g, gm);
                // A stroke with one point draws nothing. A new bitmap starts fully transparent, so
                // the alpha there stays 0.
                Assert.Equal(0, screen.GetPixel(10, 10).A);
                pen.AddPoint(new Point(50, 10));
                pen.DrawShape(g, gm);
                // The second point adds the segment from (10, 10) to (50, 10), whose midpoint (30,
                // 10) turns blue in both bitmaps.
                Assert.Equal(Color.Blue.ToArgb(), screen.GetPixel(30, 10).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), mem.GetPixel(30, 10).ToArgb());

                // The eraser of width 55 and type middle paints a disc around its single point.
                // The disc reaches 46 pixels to the right of (100, 100) but not 53, and it does
                // not reach (136, 136), which is about 50.9 pixels away diagonally. Its radius is
                // therefore well over half the width (27.5).
                Shape0 eraser = new Shape0 { Width = 55, Color = Color.Red, IsEraser = true, _typebrush = "middle" };
                eraser.AddPoint(new Point(100, 100));
                eraser.DrawShape(g, gm);
                Assert.Equal(Color.Red.ToArgb(), screen.GetPixel(100, 100).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), screen.GetPixel(146, 100).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), screen.GetPixel(153, 100).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), screen.GetPixel(136, 136).ToArgb());
            }
        }
    }
}
