/*
 * Drives the courseware designer inside the test process. The constructor points the database at a
 * temporary folder, swaps in a test shell app and command service, loads the modules and starts a
 * timer that confirms message boxes; Dispose puts the replaced globals back. Open shows the
 * designer and waits until it is ready before showing a courseware. Insert runs an insert command,
 * then fakes the click on the page's overlay that places the element. The test places fifteen
 * elements, edits three, saves, closes, reopens by the saved ID and compares types, views, files
 * and edited values.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.DBHelper;
using DorlaTo.Common.Global;
using DorlaTo.CommonCon.Error;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.Database;
using DorlaTo.Model.TeachModel;
using DorlaTo.Model.TeachModel.Object;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.ICore;
using DorlaTo.Teach.View;
using Unity;
using Xunit;

namespace DorlaTo.Tests.CommonCon
{
    /// <summary>
    /// The designer's insert commands place each CommonCon element on a page, as a click on the
    /// page does after the command; the courseware is saved and opened again with each element.
    /// </summary>
    [Collection("DorlaTo database"), Trait("Category", "OwnProcess")]
    public class DesignerTests : IDisposable
    {
        /// <summary>
        /// The app in place before the test, put back in Dispose after the constructor replaces
        /// MyApp.Instance.
        /// </summary>
        readonly IApp _app = MyApp.Instance;
        /// <summary>
        /// A fresh folder per test instance holds the database and the material files, and is
        /// deleted in Dispose.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "dorlato_ccd_" + Guid.NewGuid().ToString("N"));
        FrmZenmeVex _designer;
        // a window's error is logged by the program (not quit); here it is kept to fail the test
        string _errors = "";
        readonly System.Threading.ThreadExceptionEventHandler _logged;
        /// <summary>
        /// Every 100 ms, modal MessageBoxDlg windows are given OK, so a dialog cannot block the
        /// test thread.
        /// </summary>
        readonly Timer _answer = new Timer { Interval = 100 };
        /// <summary>
        /// SwfEnable and BrowserManager are set by reflection; their values before the test are
        /// kept in the next fields so that Dispose can restore them.
        /// </summary>
        static readonly PropertyInfo Swf = typeof(DorlaTo.Define.GlobalEnvironment).GetProperty("SwfEnable");
        readonly bool _swf = DorlaTo.Define.GlobalEnvironment.Instance.SwfEnable;
        static readonly PropertyInfo Browsers = typeof(MyApp).GetProperty("BrowserManager");
        readonly object _browsers = Browsers.GetValue(null);

        public DesignerTests()
        {
            _logged = (s, e) => _errors += e.Exception + "\n";
            Application.ThreadException += _logged;
            Directory.CreateDirectory(_dir);
            // The SQLite file lives in the test folder, so saved courseware does not touch a real
            // database.
            SqliteDBHelper.DataBaseFile = Path.Combine(_dir, SqliteDBHelper.DataBaseName);
            GlobalVariant.Instance.UserConfig = new AppUserConfig();
            // The user ID is "c" plus 8 hex characters of a new GUID, which keeps each run's user
            // data apart.
            GlobalVariant.Instance.User = new app_user { id = "c" + Guid.NewGuid().ToString("N").Substring(0, 8), account = "teacher" };
            // The shell app is replaced before the LibLoaders run, so the modules register against
            // the test shell.
            typeof(MyApp).GetProperty("Instance").SetValue(null, new TestShellApp());
            typeof(MyApp).GetProperty("CommandService").SetValue(null, new DorlaTo.Platform.Core.Command.CommandService());
            new DorlaTo.DataAccess.LibLoader();
            new DorlaTo.ModelService.LibLoader();
            new DorlaTo.CommonCon.LibLoader();
            new DorlaTo.Core.LibLoader();
            new DorlaTo.Teach.LibLoader();
            // The test shell's main view is registered both as the main view service and as the
            // main UI, so code that asks for either finds it.
            var main = (TestMainView)MyApp.Instance.Shell;
            MyApp.ServiceLocator.GetInstance<IUnityContainer>().RegisterInstance<IMainViewService>(main);
            MyApp.Facade.UILayer().RegisterUIInerface<DorlaTo.ICore.UI.IMainUI>(main);
            // a Flash player is registered (the stand-in plays the movies)
            Swf.SetValue(DorlaTo.Define.GlobalEnvironment.Instance, true);
            // the subject tool is a page in the browser kernel, as the app starts it
            Browsers.SetValue(null, new DorlaTo.Platform.Core.Browser.BrowserManager(DorlaTo.Platform.Core.Browser.BrowserType.webkit));
            // a message box that comes up is answered with OK (the copy window closes by itself)
            _answer.Tick += (o, e) =>
            {
                foreach (var f in Application.OpenForms.OfType<DorlaTo.Common.Controls.MessageBoxDlg>().Where(f => f.Modal).ToList())
                    f.DialogResult = DialogResult.OK;
            };
            _answer.Start();
        }

        /// <summary>
        /// Restores the swapped globals; the designer is marked ProjectClosed before it is
        /// disposed, as the test does before its own close.
        /// </summary>
        public void Dispose()
        {
            _answer.Dispose();
            Swf.SetValue(DorlaTo.Define.GlobalEnvironment.Instance, _swf);
            Browsers.SetValue(null, _browsers);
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
            // A folder still in use is left behind rather than failing the test.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        FrmZenmeVex Open(string param)
        {
            // The designer form is the view of the host named moduleTeach.
            var form = (FrmZenmeVex)MyApp.ServiceLocator.GetInstance<IHost>("moduleTeach").View;
            form.Show();
            var ready = typeof(FrmZenmeVex).GetField("os", BindingFlags.Instance | BindingFlags.NonPublic);
            // The private field os is polled as the ready flag, up to 200 times with 50 ms sleeps,
            // about 10 seconds, while messages are pumped.
            for (int i = 0; i < 200 && !(bool)ready.GetValue(form); i++)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }
            // An empty parameter opens a new courseware; a saved project ID opens that project.
            form.ShowView(param);
            Application.DoEvents();
            return form;
        }

        ITeachContext Context
        {
            get { return MyApp.Facade.BusLayer().TeachBus.TeachContext; }
        }

        string Material(string name)
        {
            string file = Path.Combine(_dir, name);
            // Pictures are real 8 by 6 PNGs, so they can be loaded and rotated; other materials
            // only need to exist, so three bytes are enough.
            if (name.EndsWith(".png"))
                using (var bmp = new Bitmap(8, 6)) bmp.Save(file, ImageFormat.Png);
            else
                File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            return file;
        }

        /// <summary>The insert command, then a click on the page; the material is what the user picks.</summary>
        ITeachControl Insert(System.ComponentModel.Design.CommandID command, string typeId, string material = null, object param = null)
        {
            var type = MyApp.Facade.BusLayer().TeachBus.TeachControlTypeFactory.FindITeachControlTypeByContractName(typeId);
            // Setting the private MaterialFullName stands for the file the user picks in the
            // dialog; null clears any earlier choice for this type.
            typeof(DorlaTo.CommonCon.TeachControlType).GetProperty("MaterialFullName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(type, material);
            int before = Context.AcitivePage.Objects.Count;
            MyApp.CommandService.GlobalInvoke(command, param);
            var overlay = _designer.ViewModel.DesginerManager.GetCurrentFrmPage().UIOverLay;
            Assert.True(overlay.IsAddedState, typeId);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(overlay, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 40 + 10 * before, 40, 0) });
            Application.DoEvents();
            Assert.True(before + 1 == Context.AcitivePage.Objects.Count, typeId);
            var model = Context.AcitivePage.Objects.Last();
            Assert.Equal(typeId, model.ObjTypeID);
            // The control must be the single one on the page whose model is the newly added
            // object.
            return Controls().Single(c => c.Model == model);
        }

        ITeachControl[] Controls()
        {
            return _designer.ViewModel.DesginerManager.GetCurrentFrmPage().TeachPage.Controls.OfType<ITeachControl>().ToArray();
        }

        static Type Shown(ITeachControl c)
        {
            // A control type that is not enabled is shown as UcError, so that is the view expected
            // for it.
            return c.ControlType.Enable.Item1 ? c.ControlType.ControlType : typeof(UcError);
        }

        static void Settle()
        {
            // About one second of message pumping, 20 rounds of 50 ms, lets worker-loaded content
            // and painting finish.
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
        }

        static string Types(System.Collections.Generic.IEnumerable<TeachObjectBase> objects)
        {
            // The type IDs are sorted before joining, so two pages compare equal regardless of
            // object order.
            return string.Join(",", objects.Select(o => o.ObjTypeID).OrderBy(t => t));
        }

        [Fact]
        public void EachInsertCommandPlacesItsElementAndTheCoursewareKeepsThem()
        {
            _designer = Open("");
            var f = StandardCommands.EditorFile;
            var placed = new[]
            {
                Insert(StandardCommands.EditorPage.Text, "Text"),
                Insert(StandardCommands.EditorPage.JhztNew, "Jhzt"),
                Insert(StandardCommands.EditorPage.Jhzt, "Jhzt", null, Material("cube.l3d")),
                Insert(f.Word, "Office", Material("a.doc")),
                Insert(f.Excel, "Office", Material("b.xls")),
                Insert(f.Powerpoint, "Office", Material("c.ppt")),
                Insert(f.Pdf, "Pdf", Material("d.pdf")),
                Insert(f.Picture, "Picture", Material("e.png")),
                Insert(f.LPicture, "LPicture", null, new object[] { Material("g.png"), new Size(80, 60), true }),
                Insert(f.SubjectTool, "SubjectTool", null, new object[] { "45432", new Size(480, 320), true }),
                Insert(f.Audio, "Sound", Material("h.wav")),
                Insert(f.Video, "Video", Material("i.mp4")),
                Insert(f.Simulation, "simulation", null, Material("j.swf")),
                Insert(f.ChineseTool, "Strock", null, new object[] { "", new Size(200, 100), true }),
                Insert(f.Swf, "Movie", Material("k.swf")),
            };
            // Each placed control's view must be its type's control, or UcError if that type is
            // disabled.
            foreach (var c in placed) Assert.IsType(Shown(c), c.View);
            // the page paints with its elements (pictures load on a worker first)
            Settle();
            Assert.True(_errors == "", _errors);
            ((DorlaTo.CommonCon.TextArea.UcTextArea)placed[0]).Editor.Text = "力是改变物体运动状态的原因";
            ((DorlaTo.CommonCon.ImageEx.UcImage)placed[7]).rotate(RotateFlipType.Rotate90FlipNone);
            // Changes the Chinese character in the stroke tool, checked after reopening through
            // its ChineseEntity.
            MyApp.CommandService.GlobalInvoke(StandardCommands.ChineseObjCmd.ChangeChineseCmd, "差");
            // Types are recorded after the edits, as they are when saved.
            string types = Types(Context.AcitivePage.Objects);

            Context.ActivieProject.Name = "元素";
            MyApp.CommandService.GlobalInvoke(StandardCommands.EditorProject.Save, null);
            string id = Context.ActivieProject.Teach_project.id;
            // closed as its close does (the control types are unloaded), then opened again
            _designer.ProjectClosed = true;
            _designer.Close();
            Settle();
            // A new context makes the reopen load everything from the saved project instead of
            // reusing objects in memory.
            MyApp.Facade.BusLayer().TeachBus.TeachContext = new DorlaTo.Teach.Models.TeachContext();
            _designer = Open(id);
            Settle();

            // The first page of the reopened project is compared with the page that was saved.
            var page = Context.ActivieNode.PageImpl.PageList[0];
            // (compared as sets: the page loads its objects front first)
            Assert.Equal(types, Types(page.Objects));
            var loaded = Controls();
            Assert.Equal(types, Types(loaded.Select(c => c.Model)));
            foreach (var c in loaded) Assert.IsType(Shown(c), c.View);
            // each element's file is in the courseware (a new component has none until it is edited)
            foreach (var o in page.Objects.Where(o => o.ObjTypeID != "Jhzt")) Assert.True(File.Exists(o.ResourceFileName), o.ObjTypeID);
            // Trailing whitespace is trimmed, because the editor may append some when it loads the
            // text.
            Assert.Equal("力是改变物体运动状态的原因", loaded.OfType<DorlaTo.CommonCon.TextArea.UcTextArea>().Single().Editor.Text.TrimEnd());
            // The 8 by 6 picture was rotated by 90 degrees before saving, so it comes back as 6 by
            // 8.
            Assert.Equal(new Size(6, 8), loaded.OfType<DorlaTo.CommonCon.ImageEx.UcImage>().Single(c => c.Model.ObjTypeID == "Picture").ImageSize);
            Assert.Equal("差", page.Objects.OfType<StrockToolObject>().Single().ChineseEntity.hanzi);
        }
    }
}
