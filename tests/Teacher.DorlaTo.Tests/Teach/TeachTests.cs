/*
 * End-to-end tests of the courseware designer and the courseware list, run the way the main window
 * hosts them. The constructor builds a fresh environment for every test: a temporary SQLite
 * database, a test user, a TestShellApp as MyApp.Instance, a new CommandService, the layers'
 * LibLoaders, the test main view registered as main view service and UI, and a timer that answers
 * any modal dialog. Dispose disposes the designer and restores the shared globals. The helpers
 * Open, Invoke, Click, Find, FindAll, Tiles and RunWorker show hosts, send StandardCommands
 * through the command service and pump the message loop in bounded polls while workers finish. The
 * tests then check the TeachContext, the designer's page forms, the templates and what the
 * database holds after save, export, import and reopen.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.DBHelper;
using DorlaTo.Common.Global;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.Database;
using DorlaTo.Model.TeachModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.ICore;
using DorlaTo.Teach.View;
using Unity;
using Xunit;

namespace DorlaTo.Tests.Teach
{
    /// <summary>
    /// The courseware designer as the main window opens it: the LibLoaders as lib.ini makes them,
    /// the hosts by name as MainViewModel.OpenHost gets them, the designer's buttons as commands.
    /// </summary>
    // In a test process of its own: state that earlier test classes leave in Mono's WinForms
    // (pending quit messages, the marshalling thread) ends the designer's dialogs.
    [Collection("DorlaTo database"), Trait("Category", "OwnProcess")]
    public class TeachTests : IDisposable
    {
        /// <summary>
        /// The application instance in place before the test, put back in Dispose.
        /// </summary>
        readonly IApp _app = MyApp.Instance;
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own folder and
        /// database file.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "dorlato_teach_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The designer the current test opened. Tests reassign it when they reopen, and Dispose
        /// disposes whichever one is left.
        /// </summary>
        FrmZenmeVex _designer;
        /// <summary>
        /// A WinForms timer, so its ticks run on the UI thread even while a modal dialog's own loop
        /// is blocking the test code.
        /// </summary>
        readonly Timer _answer = new Timer { Interval = 100 };
        // As the start program does: a window's error is logged, the application is not quit.
        readonly System.Threading.ThreadExceptionEventHandler _logged = (s, e) => { };

        /// <summary>
        /// Sets up shared state in a fixed order: the database path and user first, then the app,
        /// the command service and the LibLoaders, and finally the main view registrations that the
        /// designer resolves.
        /// </summary>
        public TeachTests()
        {
            Application.ThreadException += _logged;
            Directory.CreateDirectory(_dir);
            // Points the database helper at a file inside this test's folder.
            SqliteDBHelper.DataBaseFile = Path.Combine(_dir, SqliteDBHelper.DataBaseName);
            GlobalVariant.Instance.UserConfig = new AppUserConfig();
            // A short random id, "t" plus 8 hex digits, so rows written by different tests never
            // share a user.
            GlobalVariant.Instance.User = new app_user { id = "t" + Guid.NewGuid().ToString("N").Substring(0, 8), account = "teacher" };
            // MyApp.Instance is replaced with a test shell whose Shell is a TestMainView; the cast
            // further down relies on that. The original is restored in Dispose.
            typeof(MyApp).GetProperty("Instance").SetValue(null, new TestShellApp());
            // the app sets the command service when it starts (AppBase); a new one a test, so that
            // an earlier test's designer no longer takes the commands
            typeof(MyApp).GetProperty("CommandService").SetValue(null, new DorlaTo.Platform.Core.Command.CommandService());
            // Each LibLoader is constructed only for what its constructor registers. The objects
            // themselves are discarded.
            new DorlaTo.DataAccess.LibLoader();
            new DorlaTo.ModelService.LibLoader();
            new DorlaTo.CommonCon.LibLoader();
            new DorlaTo.Core.LibLoader();
            new DorlaTo.Teach.LibLoader();
            var main = (TestMainView)MyApp.Instance.Shell;
            // The designer resolves the main view service from the Unity container, so the test
            // main view is registered there.
            MyApp.ServiceLocator.GetInstance<IUnityContainer>().RegisterInstance<IMainViewService>(main);
            MyApp.Facade.UILayer().RegisterUIInerface<DorlaTo.ICore.UI.IMainUI>(main);
            // a dialog that comes up is answered with its accept button (OK when it has none)
            _answer.Tick += (o, e) =>
            {
                // ToList takes a snapshot, because setting DialogResult closes the form and
                // changes OpenForms during the loop.
                foreach (var f in Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToList())
                {
                    // For example, an accept button whose DialogResult is Yes gives Yes. If there
                    // is no accept button, or its result is None, the dialog gets OK.
                    f.DialogResult = f.AcceptButton != null && f.AcceptButton.DialogResult != DialogResult.None ? f.AcceptButton.DialogResult : DialogResult.OK;
                }
            };
            _answer.Start();
        }

        /// <summary>
        /// Undoes the constructor: the timer and the exception handler first, then the designer,
        /// the globals and the temporary folder.
        /// </summary>
        public void Dispose()
        {
            _answer.Dispose();
            Application.ThreadException -= _logged;
            if (_designer != null && !_designer.IsDisposed)
            {
                _designer.ProjectClosed = true;
                _designer.Dispose();
            }
            SqliteDBHelper.DataBaseFile = null;
            GlobalVariant.Instance.User = null;
            GlobalVariant.Instance.UserConfig = null;
            typeof(MyApp).GetProperty("Instance").SetValue(null, _app);
            // A delete that fails with IOException is ignored, so that cleanup cannot fail the
            // test.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Resolves the host registered under the given name and shows its form. It then polls the
        /// form's private "os" flag up to 200 times 50 ms (10 s), pumping messages, before calling
        /// ShowView with param. Forms without that field skip the wait. Throughout this file, "" as
        /// param opens a new courseware and an id reopens a saved one.
        /// </summary>
        static IView Open(string host, object param = null)
        {
            var view = MyApp.ServiceLocator.GetInstance<IHost>(host).View;
            var form = (Form)view;
            form.Show();
            // the designer loads its control types and commands on a worker, as in the program
            var ready = form.GetType().GetField("os", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            // The cast assumes "os" is a bool. If 10 s pass without it turning true, ShowView runs
            // anyway.
            for (int i = 0; ready != null && i < 200 && !(bool)ready.GetValue(form); i++)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }
            view.ShowView(param);
            Application.DoEvents();
            return view;
        }

        /// <summary>
        /// Goes through whichever CommandService is current, which is the one the constructor
        /// installed for this test.
        /// </summary>
        static object Invoke(System.ComponentModel.Design.CommandID id, object param = null)
        {
            return MyApp.CommandService.GlobalInvoke(id, param);
        }

        /// <summary>
        /// Read fresh on every use, because tests swap in a new TeachContext before reopening.
        /// </summary>
        ITeachContext Context
        {
            get { return MyApp.Facade.BusLayer().TeachBus.TeachContext; }
        }

        [Fact]
        public void NewCoursewareGetsPagesAndATableAndOpensAgainAsSaved()
        {
            _designer = (FrmZenmeVex)Open("moduleTeach", "");
            // A new courseware starts with one page. Adding a page gives two, and the new second
            // page becomes the active one.
            Assert.Equal(1, Context.ActivieNode.PageTotal);

            Invoke(StandardCommands.EditorPage.New);
            Assert.Equal(2, Context.ActivieNode.PageTotal);
            Assert.Same(Context.ActivieNode.PageImpl.PageList[1], Context.AcitivePage);

            // a table goes onto the page through the designer (CommonCon's table element): the mouse
            // marks 2 rows by 3 columns on the size grid (its cells are 20 wide with a margin of 1)
            // and a click on a cell takes it
            _answer.Stop();
            // _answer is stopped first so it cannot accept the size grid with its default. This
            // timer waits for the grid to be modal, stops itself, and then marks and clicks a
            // size.
            var pick = new Timer { Interval = 100 };
            pick.Tick += (o, e) =>
            {
                var grid = Application.OpenForms.OfType<DorlaTo.CommonCon.TableEx.FrmTableDefineGrid>().FirstOrDefault(f => f.Modal);
                if (grid == null) return;
                pick.Stop();
                // Find returns null if the grid has no UcTabGrid, and the indexer would then throw
                // inside the tick.
                var cells = Find<DorlaTo.CommonCon.TableEx.UcTabGrid>(grid).Controls[0];
                // OnMouseMove is protected, so it is reached through reflection. The point (63,41)
                // is chosen so that the marked size is the 2 by 3 the assert checks.
                typeof(Control).GetMethod("OnMouseMove", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(cells, new object[] { new MouseEventArgs(MouseButtons.None, 0, 63, 41, 0) });
                Click(cells.Controls[0]);
            };
            pick.Start();
            // Blocks in the modal grid until the pick timer clicks a cell, then places the table
            // on the active page.
            Invoke(StandardCommands.EditorObject.Table);
            pick.Dispose();
            _answer.Start();
            var table = (DorlaTo.Model.TeachModel.Object.TableObject)Context.AcitivePage.Objects.Single();
            Assert.Equal(new[] { 2, 3 }, new[] { table.TabRow, table.TabCol });
            TeachObjectBase placed = table;
            // Finds the page control whose model is the placed table. Single fails if zero or
            // several controls match.
            var control = (ITeachControl)_designer.ViewModel.DesginerManager.GetCurrentFrmPage().TeachPage.Controls.OfType<ITeachControl>().Single(c => c.Model == placed);
            control.View.Location = new Point(60, 30);
            // ScaleX and ScaleY are read after the move. They must be positive and must come back
            // within 3 decimal places after reopening.
            float x = control.Model.ScaleX, y = control.Model.ScaleY;
            Assert.True(x > 0 && y > 0);

            ProjectModel project = Context.ActivieProject;
            project.Name = "牛顿第一定律";
            Invoke(StandardCommands.EditorProject.Save);
            // The project's id is read after Save, and the reopen below uses it.
            string id = project.Teach_project.id;

            // opened again by id, as the list's OpenCommity navigates to the designer, in a designer
            // that starts from an empty context
            _designer.ProjectClosed = true;
            _designer.Dispose();
            // A fresh context means that what is asserted next comes from storage, not from the
            // previous designer's memory.
            MyApp.Facade.BusLayer().TeachBus.TeachContext = new DorlaTo.Teach.Models.TeachContext();
            _designer = (FrmZenmeVex)Open("moduleTeach", id);
            Assert.Equal(id, Context.ActivieProject.Teach_project.id);
            Assert.Equal("牛顿第一定律", Context.ActivieProject.Name);
            Assert.Equal(2, Context.ActivieNode.PageTotal);
            var objects = Context.ActivieNode.PageImpl.PageList[1].Objects;
            Assert.Single(objects);
            Assert.Equal(x, objects[0].ScaleX, 3);
            Assert.Equal(y, objects[0].ScaleY, 3);
            // the stored table is read on a worker
            var saved = (DorlaTo.Model.TeachModel.Object.TableObject)objects[0];
            // Polls up to 200 times 25 ms (5 s) for TableModel, pumping messages, before its row
            // and column are checked.
            for (int i = 0; i < 200 && saved.TableModel == null; i++)
            {
                System.Threading.Thread.Sleep(25);
                Application.DoEvents();
            }
            Assert.Equal(new[] { 2, 3 }, new[] { saved.TableModel.Basic.row, saved.TableModel.Basic.col });
        }

        /// <summary>
        /// Depth-first search that returns the first descendant of type T. It does not search
        /// inside a match, and returns null when there is none.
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

        [Fact]
        public void CoursewareIsPlayedPageByPageAndDrawnOnWhilePlaying()
        {
            _designer = (FrmZenmeVex)Open("moduleTeach", "");
            Invoke(StandardCommands.EditorPage.New);
            Invoke(StandardCommands.EditorPage.New);
            // Selects the first of the three pages, so the preview starts from page 1.
            Invoke(StandardCommands.EditorPage.Selected, new DorlaTo.Common.ICore.PageChangedEventArgs(1, 3));
            Assert.Equal(1, Context.AcitivePage.PageNumber);

            // Entering preview switches the context to Course state and shows the course form on
            // the selected page.
            Invoke(StandardCommands.EditorPage.PagePreviewEnter);
            FrmCourse course = _designer.ViewModel.CourseDesginer;
            Assert.Equal(CoursewareState.Course, Context.State);
            Assert.Equal(1, course.PageNumber);
            var navigate = Find<DorlaTo.Teach.Controls.UcCourseNavigate>(course);
            navigate.btnNext.PerformClicked();
            navigate.btnNext.PerformClicked();
            // From page 1, two Next clicks reach the last page, 3. A third click is expected to
            // stay on 3, and Prev goes back to 2.
            Assert.Equal(3, course.PageNumber);
            navigate.btnNext.PerformClicked();
            Assert.Equal(3, course.PageNumber);
            navigate.btnPrev.PerformClicked();
            Assert.Equal(2, course.PageNumber);

            // the pen of the preview's toolbar draws on the page
            course.SetPaintState(true);
            // The first call turns painting on. This one chooses a red pen 5 wide.
            course.SetPaintState(new DorlaTo.Teach.Paint.Shape1 { Color = Color.Red, Width = 5 });
            Assert.True(course.IsDrawing);
            var draw = course.PaintPanel.DrawObj;
            var panel = course.PaintPanel;
            // A horizontal stroke along y = 20 from x = 20 to x = 80, as a press, 13 moves in
            // steps of 5, and a release.
            draw.MouseDown(panel, new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
            for (int x = 20; x <= 80; x += 5)
                draw.MouseMove(panel, new MouseEventArgs(MouseButtons.Left, 0, x, 20, 0));
            draw.MouseUp(panel, new MouseEventArgs(MouseButtons.Left, 1, 80, 20, 0));
            Bitmap ink = draw.MemoryShape;
            // Scans the row y = 20 of the drawing's bitmap for one reddish pixel. The loose bounds
            // allow for blended edges.
            Assert.Contains(Enumerable.Range(0, ink.Width), x => { Color c = ink.GetPixel(x, 20); return c.R > 200 && c.G < 80 && c.A > 0; });

            // Leaving preview returns to Teach state with the designer on the page the preview was
            // showing, page 2.
            Invoke(StandardCommands.EditorPage.PagePreviewCancel);
            Assert.Equal(CoursewareState.Teach, Context.State);
            Assert.Equal(2, Context.AcitivePage.PageNumber);
        }

        [Fact]
        public void APageClosedFromItsRightClickMenuGoesAndThePagesAfterItAreRenumbered()
        {
            _designer = (FrmZenmeVex)Open("moduleTeach", "");
            Invoke(StandardCommands.EditorPage.New);
            Invoke(StandardCommands.EditorPage.New);
            // A snapshot of the three page models, so identities can be compared after the delete.
            var pages = Context.ActivieNode.PageImpl.PageList.ToList();
            // the pager's left arrow turns from page 3 to page 2
            var pager = Find<DorlaTo.Common.Controls.UcPager>(_designer);
            // Click raises Click through OnClick, without a real mouse event.
            Click(pager.btnLeft);
            Assert.Same(pages[1], Context.AcitivePage);

            // a right-click on the page's empty space (FrmPage's WM_CONTEXTMENU) opens its menu: 删除页面
            Invoke(StandardCommands.EditorPage.RightContext, new DorlaTo.Teach.VModel.CommandParamters());
            // Single fails unless exactly one context menu window is open.
            var menu = Application.OpenForms.OfType<DorlaTo.Teach.Controls.FrmContextBase>().Single();
            Click(FindAll<Label>(menu).Single(l => l.Text == "删除页面"));
            Assert.True(menu.IsDisposed);
            Assert.Equal(2, Context.ActivieNode.PageTotal);
            // The second page is removed. The remaining pages keep their identity and order and
            // are renumbered 1 and 2, and the pager's total follows.
            Assert.Equal(new[] { pages[0], pages[2] }, Context.ActivieNode.PageImpl.PageList.ToArray());
            Assert.Equal(new[] { 1, 2 }, Context.ActivieNode.PageImpl.PageList.Select(p => p.PageNumber).ToArray());
            Assert.Equal(2, pager.PageTotal);
        }

        /// <summary>An object on a page that counts its unloads.</summary>
        class Unloads : DorlaTo.CommonCon.TeachControl
        {
            /// <summary>
            /// Public so the test can read how many times UnLoadControl ran.
            /// </summary>
            public int Unloaded;
            public override void UnLoadControl() { Unloaded++; }
        }

        [Fact]
        public void TheObjectsOfAClosedPageAreUnloaded()
        {
            _designer = (FrmZenmeVex)Open("moduleTeach", "");
            Invoke(StandardCommands.EditorPage.New);
            Invoke(StandardCommands.EditorObject.Table);
            FrmPage form = _designer.ViewModel.DesginerManager.GetCurrentFrmPage();
            // Attaches the table model placed on page 2 to a counting control and adds it to that
            // page's controls, so the close is expected to unload it.
            var unloads = new Unloads { Model = Context.AcitivePage.Objects.Single() };
            form.TeachPage.Controls.Add(unloads);
            // Closes page 2. The page form must be disposed and its object unloaded exactly once.
            Invoke(StandardCommands.EditorPage.Closed, new DorlaTo.Common.ICore.PageChangedEventArgs(2, 2));
            Assert.True(form.IsDisposed);
            Assert.Equal(1, unloads.Unloaded);
        }

        [Fact]
        public void TheDesignersCommandsLeaveTheServiceWhenItsCommandManagerIsDisposed()
        {
            _designer = (FrmZenmeVex)Open("moduleTeach", "");
            // The designer's commands are present in the service while it is open. Disposing its
            // command manager alone must remove them.
            Assert.NotNull(MyApp.CommandService.FindCommand(StandardCommands.EditorPage.New));
            _designer.ViewModel.CommanderManager.Dispose();
            Assert.Null(MyApp.CommandService.FindCommand(StandardCommands.EditorPage.New));
        }

        [Fact]
        public void AStrokeOrderItemOfTheChineseSubjectToolIsPlacedWhereThePageIsClicked()
        {
            // the subject tools' catalogue as shipped (config/Learning/NewLearningSetting.xml)
            _designer = (FrmZenmeVex)Open("moduleTeach", "");
            // 学科工具 opens the subject tools; the 语文 tab shows the Chinese group's items
            Invoke(StandardCommands.EditorPage.Subject);
            // it slides in as under the mouse
            var window = (WeifenLuo.WinFormsUI.Docking.DockContent)_designer.ViewModel.WindowManager.GetWindow(DorlaTo.Teach.Model.TeachWindowType.learningtools);
            // Setting the auto-hide content slides the subject tools window out, so the test can
            // reach its tab buttons.
            window.DockPanel.ActiveAutoHideContent = window;
            var tools = Find<DorlaTo.LearningTools.UC.UcTool>(window);
            // Picks the 语文 tab, then the single item captioned 力, and clicks that item's only
            // PictureBox.
            Click(FindAll<Button>(tools).Single(b => b.Text == "语文"));
            var item = FindAll<DorlaTo.LearningTools.Custom.UcImageItem>(tools).Single(i => i.Text == "力");
            Click(FindAll<PictureBox>(item).Single());

            // the item arms the insert; a click on the page places the stroke order element there
            FrmPage form = _designer.ViewModel.DesginerManager.GetCurrentFrmPage();
            // After the item click the overlay waits in the added state for a click that places
            // the element.
            Assert.True(form.UIOverLay.IsAddedState);
            // A left press at (40,30) on the overlay places the element. Its view must end up
            // exactly at that point.
            typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form.UIOverLay, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 40, 30, 0) });
            TeachObjectBase placed = Context.AcitivePage.Objects.Single();
            Assert.Equal(TeachControlMetas.TEACHCONTROL_TYPE_Strock.TypeID, placed.ObjTypeID);
            var view = form.TeachPage.Controls.OfType<ITeachControl>().Single(c => c.Model == placed).View;
            Assert.Equal(new Point(40, 30), view.Location);
            // it shows the item's character
            Assert.Equal("力", ((DorlaTo.CommonCon.Strock.UcHanziStroke)view).HanziText);
        }

        [Fact]
        public void EscEndsAnArmedInsertDeleteRemovesAnObjectAndATableIsPlacedFromItsGrid()
        {
            _designer = (FrmZenmeVex)Open("moduleTeach", "");
            PageModel page = Context.AcitivePage;
            FrmPage form = _designer.ViewModel.DesginerManager.GetCurrentFrmPage();

            // the picture button arms an insert: the next click on the page would place it; Esc takes that back
            Invoke(StandardCommands.EditorFile.Picture);
            Assert.True(form.UIOverLay.IsAddedState);
            // ProcessCmd takes the key command as a string. "esc" leaves the added state without
            // placing anything.
            form.ProcessCmd("esc");
            Assert.False(form.UIOverLay.IsAddedState);

            // the table button asks for its size (answered with the grid's default) and places a CommonCon table
            Invoke(StandardCommands.EditorObject.Table);
            // _answer accepts the size grid, so the table is placed with the grid's default size.
            var table = page.Objects.Single();
            Assert.Equal(TeachControlMetas.TEACHCONTROL_TYPE_Table.TypeID, table.ObjTypeID);
            var view = form.TeachPage.Controls.OfType<DorlaTo.CommonCon.TableEx.UcTable>().Single();
            // The new table's view is selected, so "delete" acts on it: its model leaves the page
            // and its view is disposed.
            Assert.Same(view, form.UIOverLay.SelectedControl);
            form.ProcessCmd("delete");
            Assert.Empty(page.Objects);
            Assert.True(view.IsDisposed);
        }

        [Fact]
        public void CoursewareEditorOpensWithANewCoursewareInTheList()
        {
            // The editor needs a browser manager. A webkit one is put in for this test and the
            // previous one is restored in finally.
            var browsers = MyApp.BrowserManager;
            typeof(MyApp).GetProperty("BrowserManager").SetValue(null, new DorlaTo.Platform.Core.Browser.BrowserManager(DorlaTo.Platform.Core.Browser.BrowserType.webkit));
            try
            {
                // Counted before opening, so the assert can require exactly one new courseware in
                // the shared list.
                int before = DorlaTo.ModelService.Service.CommityService.Instance.CoursewareModelList.Count;
                var editor = (FrmCourseware)Open("moduleCourseware");
                var model = editor.ViewModel.Model;
                Assert.NotNull(model);
                Assert.Contains(model, DorlaTo.ModelService.Service.CommityService.Instance.CoursewareModelList);
                Assert.Equal(before + 1, DorlaTo.ModelService.Service.CommityService.Instance.CoursewareModelList.Count);
                // The new courseware's resource folder must exist on disk once the editor is open.
                Assert.True(Directory.Exists(editor.ViewModel.ResFiles));
                editor.Dispose();
            }
            finally
            {
                typeof(MyApp).GetProperty("BrowserManager").SetValue(null, browsers);
            }
        }

        /// <summary>Runs an export or import dialog as the program shows it, until its worker has ended.</summary>
        static void RunWorker(FrmExportImportPro dialog)
        {
            var worker = (System.ComponentModel.BackgroundWorker)typeof(FrmExportImportPro).GetField("BgWorker", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog);
            bool done = false;
            worker.RunWorkerCompleted += (o, e) => done = true;
            dialog.Show();
            for (int i = 0; i < 600 && !done; i++)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }
            Assert.True(done);
            Assert.False((bool)typeof(FrmExportImportPro).GetField("errored", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog));
            dialog.Close();
        }

        [Fact]
        public void ASavedCoursewareIsExportedAndImportedBackIntoTheList()
        {
            _designer = (FrmZenmeVex)Open("moduleTeach", "");
            Invoke(StandardCommands.EditorPage.New);
            Invoke(StandardCommands.EditorObject.Table);
            ProjectModel project = Context.ActivieProject;
            project.Name = "Lesson Alpha";
            Invoke(StandardCommands.EditorProject.Save);
            var list = DorlaTo.ModelService.Service.CommityService.Instance.ProjectModelList;
            // Only after Save does the shared project list contain this courseware's commodity id.
            Assert.Contains(list, p => p.commidity.id == project.commidity.id);

            // the designer's export button: a .ucl package, made without any browser page
            string file = Path.Combine(_dir, "Lesson Alpha.ucl");
            // the package is put together in the system's temporary folder (TEMP, as Windows sets it)
            if (Environment.GetEnvironmentVariable("TEMP") == null) Environment.SetEnvironmentVariable("TEMP", Path.GetTempPath());
            var export = new FrmExportImportPro();
            // Export only receives its target here. RunWorker below shows the dialog and waits for
            // the package to be written.
            export.ExportProject(project, file);
            RunWorker(export);
            Assert.True(File.Exists(file));
            // changed and saved after the export: the import brings back what the package holds
            Invoke(StandardCommands.EditorPage.New);
            Invoke(StandardCommands.EditorProject.Save);
            // as at the next start, the list's courseware comes from the database
            DorlaTo.ModelService.CommidityQueueImp.CommidityQueue.Instance.Init1();
            list = DorlaTo.ModelService.Service.CommityService.Instance.ProjectModelList;

            // the list's import button takes it back in
            ProjectModel imported = null;
            // The callback captures the imported model so it can be reopened by id afterwards.
            var import = new FrmExportImportPro { OpenedProjectModel = p => imported = p };
            import.ImportProject(file);
            RunWorker(import);
            Assert.NotNull(imported);
            Assert.Contains(imported, list);
            _designer.ProjectClosed = true;
            _designer.Dispose();
            MyApp.Facade.BusLayer().TeachBus.TeachContext = new DorlaTo.Teach.Models.TeachContext();
            _designer = (FrmZenmeVex)Open("moduleTeach", imported.commidity.id);
            Assert.Equal("Lesson Alpha", Context.ActivieProject.Name);
            Assert.Equal(2, Context.ActivieNode.PageTotal);
            Assert.Single(Context.ActivieNode.PageImpl.PageList[1].Objects);
            // and the database keeps no page of the replaced courseware
            Assert.Equal(2, MyApp.Facade.DaoLayer().CreateTeachPageDao().GetPagesByCriteria(p => true).Count());
        }

        /// <summary>
        /// Raises Click through the protected OnClick, which works for labels, panels and picture
        /// boxes as well as buttons.
        /// </summary>
        static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>The courseware tiles the list shows once its worker has put them up.</summary>
        static string[] Tiles(Control list, int count)
        {
            string[] ids = null;
            for (int i = 0; i < 100; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(30);
                ids = FindAll<DorlaTo.Teach.ZenmeVexList.View.UCShowKeJian>(list).Where(t => !t.IsDisposed).Select(t => t.Book.commidity.id).ToArray();
                if (ids.Length == count) break;
            }
            return ids;
        }

        /// <summary>
        /// Lazily yields every descendant of type T, depth-first. Unlike Find, it also searches
        /// inside controls that match.
        /// </summary>
        static System.Collections.Generic.IEnumerable<T> FindAll<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T t in FindAll<T>(c)) yield return t;
            }
        }

        [Fact]
        public void ASavedCoursewareIsListedFoundBySearchAndOpenedFromTheList()
        {
            _designer = (FrmZenmeVex)Open("moduleTeach", "");
            Invoke(StandardCommands.EditorPage.New);
            ProjectModel project = Context.ActivieProject;
            project.Name = "Lesson Alpha";
            Invoke(StandardCommands.EditorProject.Save);
            string id = project.commidity.id;
            _designer.ProjectClosed = true;
            _designer.Dispose();
            MyApp.Facade.BusLayer().TeachBus.TeachContext = new DorlaTo.Teach.Models.TeachContext();
            // a courseware of the web editor (FrmCourseware) has the same type but no designer project
            var web = new DorlaTo.ModelService.BaseAction.CoursewareModelAction();
            // A courseware of the same type but without a designer project. The list must still
            // show only the designer's courseware.
            var webModel = web.CreateInstance("Lesson Alpha web");
            web.AddDB(webModel);
            // as at the next start, the commodity queue comes from the database
            DorlaTo.ModelService.CommidityQueueImp.CommidityQueue.Instance.Init1();
            Assert.Contains(DorlaTo.ModelService.Service.CommityService.Instance.CoursewareModelList, c => c.commidity.id == webModel.commidity.id);

            var list = (Control)Open("moduleCoursewareList");
            var search = Find<DorlaTo.Teach.ZenmeVexList.View.UCZenmeVexSearch>(list);
            // Only the designer courseware is listed. "Beta" matches nothing, and "Alpha" finds
            // the designer one but not "Lesson Alpha web".
            Assert.Equal(new[] { id }, Tiles(list, 1));
            search.txtSearchText.Text = "Beta";
            Click(search.btnSearchEnable);
            Assert.Empty(Tiles(list, 0));
            search.txtSearchText.Text = "Alpha";
            Click(search.btnSearchEnable);
            Assert.Equal(new[] { id }, Tiles(list, 1));

            // a double click on the tile opens it in the designer, as the main window navigates
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.Teach, "课件编辑器", (s, e) => _designer = (FrmZenmeVex)Open("moduleTeach", e.CommandContext.CommandParameter));
            FindAll<DorlaTo.Teach.ZenmeVexList.View.UCShowKeJian>(list).Single(t => !t.IsDisposed).pbxBookimag_DoubleClick(null, null);
            Assert.Equal(id, Context.ActivieProject.commidity.id);
            Assert.Equal("Lesson Alpha", Context.ActivieProject.Name);
            Assert.Equal(2, Context.ActivieNode.PageTotal);

            // another courseware opened over unsaved changes: 取消 in the save prompt keeps this one
            Invoke(StandardCommands.EditorPage.New);
            _answer.Stop();
            var cancel = new Timer { Interval = 100 };
            // Answers every modal dialog with Cancel while the other courseware is opened, so the
            // current project and its three pages stay.
            cancel.Tick += (o, e) => Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToList().ForEach(f => f.DialogResult = DialogResult.Cancel);
            cancel.Start();
            _designer.ViewModel.ProjectOpen_Click(webModel.commidity.id);
            cancel.Dispose();
            _answer.Start();
            // The null-conditional turns a missing project into a failed assert rather than a
            // NullReferenceException.
            Assert.Equal(id, Context.ActivieProject?.commidity.id);
            Assert.Equal(3, Context.ActivieNode.PageTotal);
        }

        [Fact]
        public void ACoursewareTakesItsPagesLookFromATemplateAndKeepsIt()
        {
            // a template in the user's library, as 自定义模板 (FrmColorDialog) stores one
            var template = new TemplateModel { Name = "yellow", CustomTemplate = true };
            template.Initialize();
            // Both of the template's page models get the same back colour.
            template.Page0Model.BackColor = template.Page1Model.BackColor = Color.Yellow;
            template.Serialize(GlobalVariant.Instance.TemplateDir);
            // Reloads the template list so the one just serialized shows up in the strip.
            DorlaTo.Teach.VModel.TemplateViewModel.LoadData();

            _designer = (FrmZenmeVex)Open("moduleTeach", "");
            Invoke(StandardCommands.EditorPage.New);
            Invoke(StandardCommands.EditorPage.Template);
            var strip = Application.OpenForms.OfType<FrmTemplate>().Single();
            // a click on the template's thumbnail applies it
            var thumb = FindAll<DorlaTo.Common.Controls.UcPageThumb>(strip).First(t => t.PageNumber == 1);
            // OnMouseClick is protected. A left click at the thumbnail's centre applies that
            // template to every page of the courseware.
            typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(thumb, new object[] { new MouseEventArgs(MouseButtons.Left, 1, thumb.Width / 2, thumb.Height / 2, 0) });
            var pages = _designer.ViewModel.DesginerManager.GetAllFrmPages().ToList();
            // Colours are compared by ToArgb because Color equality also compares names, so a
            // named Yellow would not equal the same colour read back as a value.
            Assert.All(pages, p => Assert.Equal(Color.Yellow.ToArgb(), p.Model.BackColor.ToArgb()));
            Assert.All(pages, p => Assert.Equal(Color.Yellow.ToArgb(), p.TeachPage.BackColor.ToArgb()));
            strip.Close();

            ProjectModel project = Context.ActivieProject;
            project.Name = "Lesson Yellow";
            Invoke(StandardCommands.EditorProject.Save);
            _designer.ProjectClosed = true;
            _designer.Dispose();
            MyApp.Facade.BusLayer().TeachBus.TeachContext = new DorlaTo.Teach.Models.TeachContext();
            _designer = (FrmZenmeVex)Open("moduleTeach", project.commidity.id);
            // After reopening, the courseware remembers its template by name, and every page still
            // has the template's colour.
            Assert.Equal("yellow", _designer.ViewModel.CurrentTemplate.Name);
            Assert.All(Context.ActivieNode.PageImpl.PageList, p => Assert.Equal(Color.Yellow.ToArgb(), p.BackColor.ToArgb()));
        }

        [Fact]
        public void TheSelectedFirstTemplateIsDeletedWithItsCloseIcon()
        {
            foreach (string name in new[] { "red", "blue" })
            {
                var template = new TemplateModel { Name = name, CustomTemplate = true };
                template.Initialize();
                template.Serialize(GlobalVariant.Instance.TemplateDir);
            }
            DorlaTo.Teach.VModel.TemplateViewModel.LoadData();
            _designer = (FrmZenmeVex)Open("moduleTeach", "");
            Invoke(StandardCommands.EditorPage.Template);
            var strip = Application.OpenForms.OfType<FrmTemplate>().Single();
            // The entry at index 1 is remembered as the one expected to survive deleting the
            // selected first template.
            string kept = strip.ViewModel.DataSource[1].Name;
            var thumb = FindAll<DorlaTo.Common.Controls.UcPageThumb>(strip).First(t => t.PageNumber == 1);
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            typeof(Control).GetMethod("OnMouseClick", flags).Invoke(thumb, new object[] { new MouseEventArgs(MouseButtons.Left, 1, thumb.Width / 2, thumb.Height / 2, 0) });
            Assert.True(thumb.IsSelectStated);
            // the pointer leaves the thumbnail for its close icon, and a click on the icon deletes it
            typeof(Control).GetMethod("OnMouseLeave", flags).Invoke(thumb, new object[] { EventArgs.Empty });
            Click((Control)typeof(FrmTemplate).GetField("_closePanel", flags).GetValue(strip));
            // Only the remembered template remains, and the thumbnails with a positive page number
            // are renumbered to a single 1.
            Assert.Equal(new[] { kept }, strip.ViewModel.DataSource.Select(t => t.Name).ToArray());
            Assert.Equal(new[] { 1 }, FindAll<DorlaTo.Common.Controls.UcPageThumb>(strip).Where(t => t.PageNumber > 0).Select(t => t.PageNumber).ToArray());
            strip.Close();
        }

        [Fact]
        public void ATemplateThumbnailLooksAsBeforeOnceThePointerHasLeftIt()
        {
            var template = new TemplateModel { Name = "red", CustomTemplate = true };
            template.Initialize();
            template.Serialize(GlobalVariant.Instance.TemplateDir);
            DorlaTo.Teach.VModel.TemplateViewModel.LoadData();
            _designer = (FrmZenmeVex)Open("moduleTeach", "");
            Invoke(StandardCommands.EditorPage.Template);
            var strip = Application.OpenForms.OfType<FrmTemplate>().Single();
            var thumb = FindAll<DorlaTo.Common.Controls.UcPageThumb>(strip).First(t => t.PageNumber == 1);
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            // each drawing goes over the last one, as on the screen
            var shown = new Bitmap(thumb.Width, thumb.Height);
            var bounds = new Rectangle(Point.Empty, thumb.Size);
            // Draws the thumbnail before, during and after a hover into the same bitmap.
            thumb.DrawToBitmap(shown, bounds);
            Color before = shown.GetPixel(1, 1);
            typeof(Control).GetMethod("OnMouseEnter", flags).Invoke(thumb, new object[] { EventArgs.Empty });
            thumb.DrawToBitmap(shown, bounds);
            typeof(Control).GetMethod("OnMouseLeave", flags).Invoke(thumb, new object[] { EventArgs.Empty });
            thumb.DrawToBitmap(shown, bounds);
            // After the pointer leaves, pixel (1,1) must be back to its colour from before the
            // hover.
            Assert.Equal(before.ToArgb(), shown.GetPixel(1, 1).ToArgb());
            strip.Close();
        }
    }
}
