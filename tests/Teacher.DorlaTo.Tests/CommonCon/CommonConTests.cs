/*
 * Creates every courseware control type through the factory that the designer uses, with stub UI
 * and context objects in place of the designer. Each control is taken through the steps the
 * designer performs. The table, stroke and picture controls are saved to their files and loaded
 * back. A separate check confirms that the Office view leaves a running Word process alone. The
 * constructor sets the database, user, UI interface and context before the factory loads its type
 * metadata, and Dispose undoes each step. The collection attribute keeps these tests apart from
 * others that share the database.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common.DBHelper;
using DorlaTo.Common.Global;
using DorlaTo.CommonCon.Error;
using DorlaTo.CommonCon.ImageEx;
using DorlaTo.CommonCon.Strock;
using DorlaTo.CommonCon.TableEx;
using DorlaTo.ICore.ITeach;
using DorlaTo.ICore.UI;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.Model.TeachModel.Object;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace DorlaTo.Tests.CommonCon
{
    /// <summary>
    /// The control types of 021 as the courseware designer uses them: through the control type
    /// factory that reads the types CommonCon's LibLoader registers.
    /// </summary>
    [Collection("DorlaTo database")]
    public class CommonConTests : IDisposable
    {
        /// <summary>
        /// A designer UI that does nothing: event subscriptions are dropped and no image is ever
        /// cached, so controls that ask for one get null.
        /// </summary>
        class TeachUI : ITeachUI
        {
            public event Action CommandLoadCompleteEvent { add { } remove { } }
            public event Action ImageLoadCompleteEvent { add { } remove { } }
            public void ShowDockContent(DockContent content, DockState state) { }
            public void SetPageState(bool isEditState) { }
            public Image GetImageFromCache(string fileName, bool isBackGroudImage = false) { return null; }
        }

        /// <summary>
        /// A context with no active project, node, page or object; only State and the template
        /// callback can be set.
        /// </summary>
        class TeachContext : ITeachContext
        {
            public ProjectModel ActivieProject { get { return null; } }
            public NodeModel ActivieNode { get { return null; } }
            public PageModel AcitivePage { get { return null; } }
            public TeachObjectBase ActivieObject { get { return null; } }
            public void Dispose() { }
            public CoursewareState State { get; set; }
            public Action<TemplateModel> ApplyTemplateCallBack { get; set; }
            public event Action<CoursewareState> StatChanged { add { } remove { } }
            public event Action<ProjectModel, ProjectModel, CoursewareState> ProjectChanged { add { } remove { } }
            public event Action<NodeModel, NodeModel, CoursewareState> NodeChanged { add { } remove { } }
            public event Action<PageModel, PageModel, CoursewareState> PageChanged { add { } remove { } }
            public event Action<TeachObjectBase, TeachObjectBase, CoursewareState> ObjectChanged { add { } remove { } }
        }

        /// <summary>
        /// Holds the database file and each resource file the tests write, so saves and loads meet
        /// on disk.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "dorlato_cc_" + Guid.NewGuid().ToString("N"));
        readonly ITeachControlTypeFactory _factory;
        readonly PageModel _page;
        /// <summary>
        /// The same instance is registered in the constructor and unregistered in Dispose;
        /// unregistering takes the object that was registered.
        /// </summary>
        readonly TeachUI _ui = new TeachUI();

        public CommonConTests()
        {
            Directory.CreateDirectory(_dir);
            SqliteDBHelper.DataBaseFile = Path.Combine(_dir, SqliteDBHelper.DataBaseName);
            GlobalVariant.Instance.User = new app_user { id = "u1", account = "teacher" };
            new DorlaTo.DataAccess.LibLoader();
            new DorlaTo.ModelService.LibLoader();
            new DorlaTo.CommonCon.LibLoader();
            // Registered before the metadata is loaded, so controls created by the factory can
            // reach this UI.
            MyApp.Facade.UILayer().RegisterUIInerface<ITeachUI>(_ui);
            MyApp.Facade.BusLayer().TeachBus.TeachContext = new TeachContext();
            _factory = MyApp.Facade.BusLayer().TeachBus.TeachControlTypeFactory;
            // Reads the types the loaders registered; Dispose unloads them again.
            _factory.LoadAllTeachControlTypeMetaData();
            var node = new NodeModel { ProjectModelValue = new ProjectModel() };
            // Models are made on a page that reaches a project through its node, as on the
            // designer's pages.
            _page = new PageModel { NodeModelValue = node };
        }

        public void Dispose()
        {
            _factory.UnLoadAllTeachControlTypeMetaData();
            MyApp.Facade.UILayer().UnRegisterUIInerface<ITeachUI>(_ui);
            MyApp.Facade.BusLayer().TeachBus.TeachContext = null;
            SqliteDBHelper.DataBaseFile = null;
            GlobalVariant.Instance.User = null;
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// The resource file is named from id and extension under the test folder; for example, t1
        /// with tab gives t1.tab, and the same arguments later name the same file for loading.
        /// </summary>
        ResourceModel Resource(string id, string ext)
        {
            return new ResourceModel(new resource { id = id, res_type = ext, path = Path.Combine(_dir, id + "." + ext) }, "s");
        }

        /// <summary>
        /// The steps in the order the designer uses them: create the control for the model's file,
        /// bind the model, create the view's handle, then load. LoadControl comes after
        /// DataBinding, so the model is in place when loading starts.
        /// </summary>
        ITeachControl Place(string typeId, TeachObjectBase model, params object[] param)
        {
            ITeachControl control = _factory.ControlInstanceNew(typeId, model.ResourceFileName, param);
            control.Model = model;
            control.DataBinding();
            control.View.CreateControl();
            control.LoadControl();
            return control;
        }

        [Fact]
        public void EachControlTypeMakesItsControlAndModelOnAPage()
        {
            var types = _factory.GetAllTeachControlType();
            // The loaders register exactly 13 types; a type added or removed changes this count.
            Assert.Equal(13, types.Length);
            foreach (var type in types)
            {
                string id = type.TeachControlMetaValue.TypeID;
                // Each model gets a file with its type's default extension, named after the type
                // id.
                var model = _factory.ModelInstanceNew(id, Resource("m" + id, type.TeachControlMetaValue.DefExtName), _page);
                Assert.IsType(type.ModelType, model);
                var control = _factory.ControlInstanceNew(id, model.ResourceFileName);
                // A type that is not available (Flash missing) shows the error control instead.
                Assert.IsType(type.Enable.Item1 ? type.ControlType : typeof(UcError), control.View);
                // Even the error control reports the type it was asked for.
                Assert.Same(type, control.ControlType);
                control.Model = model;
                control.DataBinding();
                // The subject tool is a page in the browser kernel, which these tests don't start.
                if (!(type is DorlaTo.CommonCon.NLerningTool.LearningControlType))
                {
                    control.LoadControl();
                    control.SaveData();
                }
                // The designer shows these beside a selected control (the error control has none).
                Assert.Same(type.ContextWindow, type.ContextWindow);
                if (type.ToolWindow != null && type.Enable.Item1) type.ToolWindow.Show(control);
                if (type.PreviewToolWindow != null && type.Enable.Item1) type.PreviewToolWindow.Show(control);
                // Each view is disposed inside the loop, so the 13 controls do not stay open
                // together.
                control.View.Dispose();
            }
        }

        /// <summary>
        /// The table view holds exactly one grid among its direct children.
        /// </summary>
        static DataGridView Grid(ITeachControl table)
        {
            return table.View.Controls.OfType<DataGridView>().Single();
        }

        [Fact]
        public void TableIsSavedToItsFileAndLoadedBack()
        {
            string id = TeachControlMetas.TEACHCONTROL_TYPE_Table.TypeID;
            // the size as the designer gives it: columns, then rows
            var model = (TableObject)_factory.ModelInstanceNew(id, Resource("t1", "tab"), _page, 3, 2);
            var table = Place(id, model);
            // Row 1, column 2 is the bottom-right cell of the 3 by 2 table.
            Grid(table).Rows[1].Cells[2].Value = "乙";
            // The control writes the grid into the model; the model action then writes the model
            // to t1.tab.
            table.SaveData();
            _factory.ModelActionInstanceNew(id).Save(model);

            var loaded = (TableObject)_factory.ModelInstanceNew(id, Resource("t1", "tab"), _page);
            _factory.ModelActionInstanceNew(id).Load(loaded);
            // Loading may finish after Load returns, so TableModel is polled up to 100 times at 50
            // ms, about 5 seconds.
            for (int i = 0; i < 100 && loaded.TableModel == null; i++) System.Threading.Thread.Sleep(50);
            var grid = Grid(Place(id, loaded));
            Assert.Equal(2, grid.RowCount);
            Assert.Equal(3, grid.ColumnCount);
            Assert.Equal("乙", grid.Rows[1].Cells[2].Value);
        }

        [Fact]
        public void TableKeepsItsLastRowAndColumnAndInsertsBesideTheCurrentCell()
        {
            string id = TeachControlMetas.TEACHCONTROL_TYPE_Table.TypeID;
            // Starts with 2 columns and 1 row, with the current cell at the top left.
            var table = (UcTable)Place(id, _factory.ModelInstanceNew(id, Resource("t2", "tab"), _page, 2, 1));
            var grid = Grid(table);
            grid.CurrentCell = grid.Rows[0].Cells[0];
            // Deleting the only row leaves it in place: 1 row.
            table.DeleteTable("drow");
            Assert.Equal(1, grid.RowCount);
            // Inserting a column beside the current cell: 2 becomes 3.
            table.InsertTable("ricol");
            Assert.Equal(3, grid.ColumnCount);
            // Inserting a row: 1 becomes 2.
            table.InsertTable("dirow");
            Assert.Equal(2, grid.RowCount);
            for (int i = 0; i < 3; i++)
            {
                grid.CurrentCell = grid.Rows[0].Cells[0];
                // Three deletes from 3 columns: 2, then 1, then still 1, because the last column
                // stays.
                table.DeleteTable("dcol");
            }
            Assert.Equal(1, grid.ColumnCount);
            // every row selected: the last one still stays
            grid.CurrentCell = grid.Rows[0].Cells[0];
            // Brings the table back to 2 rows, so that deleting every selected row has two rows to
            // work on.
            table.InsertTable("dirow");
            grid.SelectAll();
            table.DeleteTable("drow");
            Assert.Equal(1, grid.RowCount);
        }

        [Fact]
        public void StrokeShowsThePinyinOfEachCharacterAndKeepsThemInItsFile()
        {
            // The character's readings are stored as one semicolon-separated list, with the
            // matching pronunciations in the same order.
            new SqliteLearningDBHelper().ExecuteNonQuery("insert into strock (char_acter, phoneticnotation, pronunciation) values (@c, @p, @s)",
                new Dictionary<string, object> { { "@c", "差" }, { "@p", "chā;chà;chāi" }, { "@s", "cha1;cha4;chai1" } });
            string id = TeachControlMetas.TEACHCONTROL_TYPE_Strock.TypeID;
            var model = (StrockToolObject)_factory.ModelInstanceNew(id, Resource("s1", "strock"), _page);
            var stroke = (UcHanziStroke)Place(id, model);
            stroke.HanziText = "差好";
            // Saving goes through the model action to s1.strock, not through the control.
            _factory.ModelActionInstanceNew(id).Save(model);

            var loaded = (StrockToolObject)_factory.ModelInstanceNew(id, Resource("s1", "strock"), _page);
            _factory.ModelActionInstanceNew(id).Load(loaded);
            Assert.Equal("差好", loaded.ChineseEntity.hanzi);
            // 差 takes the first of its stored readings, chā and cha1. 好 has no row, so its pinyin
            // and pronunciation are empty.
            Assert.Equal(new[] { "差:chā:cha1", "好::" }, loaded.ChineseEntity.hanzidata.Select(d => d.Chinese + ":" + d.DisplayPinYin + ":" + d.Pronunciation).ToArray());
            // A control built on the loaded model shows the same text.
            Assert.Equal("差好", ((UcHanziStroke)Place(id, loaded)).HanziText);
        }

        [Fact]
        public void OfficeViewLeavesTheOfficeProgramTheUserRunsAlone()
        {
            // The user's own Word, started before the view opens anything.
            string word = Path.Combine(_dir, "WINWORD");
            // A copy of sleep named WINWORD gives a running process with Word's name; it runs for
            // 60 seconds unless killed.
            File.Copy("/bin/sleep", word);
            using (var user = System.Diagnostics.Process.Start(word, "60"))
            using (var office = new DorlaTo.CommonCon.TmpOffice.UCOffice())
            {
                try
                {
                    // A Word document was shown before (finding Office takes Office itself, which
                    // isn't here); the next one, then another, can't be found.
                    typeof(DorlaTo.CommonCon.TmpOffice.UCOffice).GetField("tmpfiletype", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(office, "docx");
                    office.OpenFile(Path.Combine(_dir, "gone.docx"));
                    office.OpenFile(Path.Combine(_dir, "gone.docx"));
                    // The process still running after half a second means opening the missing
                    // files did not end it.
                    Assert.False(user.WaitForExit(500));
                }
                finally
                {
                    // Killed in finally so that a failed assert leaves no process behind.
                    if (!user.HasExited) user.Kill();
                }
            }
        }

        /// <summary>
        /// Reading ImageSize throws NullReferenceException until the image has loaded. Messages are
        /// pumped and the read retried up to 100 times at 50 ms; the last read outside the loop
        /// lets a still-missing image fail the test.
        /// </summary>
        static Size LoadedSize(UcImage image)
        {
            for (int i = 0; i < 100; i++)
            {
                try { return image.ImageSize; }
                catch (NullReferenceException) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            }
            return image.ImageSize;
        }

        [Fact]
        public void PictureEditsAreSavedToItsFile()
        {
            string id = TeachControlMetas.TEACHCONTROL_TYPE_Picture.TypeID;
            var model = _factory.ModelInstanceNew(id, Resource("p1", "png"), _page);
            // The 4 by 2 picture is written to the model's file before the control loads it.
            using (var bmp = new Bitmap(4, 2)) bmp.Save(model.ResourceFileName, System.Drawing.Imaging.ImageFormat.Png);
            var image = (UcImage)Place(id, model);
            Assert.Equal(new Size(4, 2), LoadedSize(image));
            // A quarter turn swaps width and height. The saved file then holds 2 by 4, which a new
            // control reads back.
            image.rotate(RotateFlipType.Rotate90FlipNone);
            image.SaveData();

            var again = (UcImage)Place(id, _factory.ModelInstanceNew(id, Resource("p1", "png"), _page));
            Assert.Equal(new Size(2, 4), LoadedSize(again));
        }
    }
}
