/*
 * Builds the reader screen inside a test shell the way the main window does. The constructor
 * creates a temp SQLite file and a fresh user, and replaces MyApp's Instance and CommandService by
 * reflection. It then runs the library loaders, registers the shell as main view and main UI, and
 * initialises the reader host. One test opens the designer, waits until it is ready, and checks
 * that the network resource command opens one window bound to it. The other clicks a shelf book in
 * a list and uses a timer to wait for the referenced book dialog to finish loading. Dispose frees
 * the hosts and restores the saved instance, user, config and player name.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Bookshelf.View;
using DorlaTo.Common;
using DorlaTo.Common.DBHelper;
using DorlaTo.Common.Global;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.ICore;
using DorlaTo.Read.View;
using DorlaTo.Resource.NetResource;
using DorlaTo.Teach.View;
using Unity;
using Xunit;

namespace DorlaTo.Tests.ReadUI
{
    /// <summary>
    /// The reader screen of the UI layer (IReaderUI) as the main window makes it: the LibLoaders as
    /// lib.ini makes them, the reader host initialised, then the jobs that call it.
    /// </summary>
    [Collection("DorlaTo database"), Trait("Category", "OwnProcess")]
    public class ReadUiTests : IDisposable
    {
        readonly IApp _app = MyApp.Instance;
        readonly string _dir = Path.Combine(Path.GetTempPath(), "dorlato_readui_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saved because the constructor clears it; Dispose puts it back.
        /// </summary>
        readonly string _player = GlobalVariant.Instance.PlayerName;
        readonly IHost _reader;
        /// <summary>
        /// Set only by the designer test, so Dispose checks it for null first.
        /// </summary>
        FrmZenmeVex _designer;

        public ReadUiTests()
        {
            Directory.CreateDirectory(_dir);
            SqliteDBHelper.DataBaseFile = Path.Combine(_dir, SqliteDBHelper.DataBaseName);
            GlobalVariant.Instance.UserConfig = new AppUserConfig();
            GlobalVariant.Instance.User = new app_user { id = "u" + Guid.NewGuid().ToString("N").Substring(0, 8), account = "teacher" };
            GlobalVariant.Instance.PlayerName = null;
            if (Environment.GetEnvironmentVariable("TEMP") == null) Environment.SetEnvironmentVariable("TEMP", Path.GetTempPath());
            typeof(MyApp).GetProperty("Instance").SetValue(null, new TestShellApp());
            typeof(MyApp).GetProperty("CommandService").SetValue(null, new DorlaTo.Platform.Core.Command.CommandService());
            // Loaders run after Instance and CommandService are replaced, so they act on the test
            // shell and its command service.
            new DorlaTo.Platform.LibLoader();
            new DorlaTo.DataAccess.LibLoader();
            new DorlaTo.ModelService.LibLoader();
            new DorlaTo.TransferTool.LibLoader();
            new DorlaTo.CommonCon.LibLoader();
            new DorlaTo.Core.LibLoader();
            new DorlaTo.Teach.LibLoader();
            new DorlaTo.Read.LibLoader();
            var main = (TestMainView)MyApp.Instance.Shell;
            MyApp.ServiceLocator.GetInstance<IUnityContainer>().RegisterInstance<IMainViewService>(main);
            MyApp.Facade.UILayer().RegisterUIInerface<DorlaTo.ICore.UI.IMainUI>(main);
            // Disposed here and again in Dispose, so no instance carries over between tests.
            CommityService.DiposeInstance();
            // the main window initialises every host when it starts (Form715.HostInitialize)
            _reader = MyApp.ServiceLocator.GetInstance<IHost>("moduleReader");
            _reader.Initialize();
        }

        public void Dispose()
        {
            _reader.Dispose();
            if (_designer != null && !_designer.IsDisposed)
            {
                _designer.ProjectClosed = true;
                _designer.Dispose();
            }
            CommityService.DiposeInstance();
            SqliteDBHelper.DataBaseFile = null;
            // The per-user folder under the application directory is removed before the user is
            // cleared, because its path needs the user id.
            try { Directory.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "user", GlobalVariant.Instance.User.id), true); } catch (IOException) { }
            GlobalVariant.Instance.User = null;
            GlobalVariant.Instance.UserConfig = null;
            GlobalVariant.Instance.PlayerName = _player;
            typeof(MyApp).GetProperty("Instance").SetValue(null, _app);
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        static T Wait<T>(Func<T> get) where T : class
        {
            // Polls at most 200 times at 25 ms, about five seconds, pumping messages between
            // tries. Returns null if the value never appears.
            for (int i = 0; i < 200 && get() == null; i++)
            {
                System.Threading.Thread.Sleep(25);
                Application.DoEvents();
            }
            return get();
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            // Lists every descendant depth-first, each control before its own children.
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
        }

        [Fact]
        public void TheDesignersNetworkResourceCommandOpensOneNetworkResourceWindow()
        {
            _designer = (FrmZenmeVex)MyApp.ServiceLocator.GetInstance<IHost>("moduleTeach").View;
            _designer.Show();
            // The non-public os flag marks the designer as ready; Wait returns the designer once
            // the flag is true.
            var ready = typeof(FrmZenmeVex).GetField("os", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            Assert.NotNull(Wait(() => (bool)ready.GetValue(_designer) ? _designer : null));
            _designer.ShowView("");

            MyApp.CommandService.GlobalInvoke(StandardCommands.EditorPage.NetResource, null);
            // Single fails if the command opened no window or more than one.
            FrmNetRes window = Application.OpenForms.OfType<FrmNetRes>().Single();
            Assert.True(window.Visible);
            Assert.Equal("网络资源", MyApp.Facade.UILayer().ReaderUI.INetResSvr.Text);
            // bound to the open designer, so that a previewed resource goes onto its page
            Assert.Same(_designer.ViewModel, window.ViewModel);

            // the command again raises the open window instead of opening a second one
            MyApp.CommandService.GlobalInvoke(StandardCommands.EditorPage.NetResource, null);
            Assert.Same(window, Application.OpenForms.OfType<FrmNetRes>().Single());
            MyApp.Facade.UILayer().ReaderUI.INetResSvr.HideForm();
            // HideForm disposes the window instead of only hiding it.
            Assert.True(window.IsDisposed);
        }

        [Fact]
        public void ABookPickedFromTheShelfListOpensInTheReferencedBookDialog()
        {
            TeachMatlModel book = TestShelf.ShelfBook(2);

            // the popup list as BookshelfUIManager.ShowBookModel makes it
            var popup = new Form();
            var list = new DorlaToList { Dock = DockStyle.Fill };
            popup.Controls.Add(list);
            // Fills the list from the in-memory book data, which must include the shelf book.
            list.GetMemoryBookData();
            popup.Show();

            string shown = null;
            bool loaded = false;
            // The item click opens a modal dialog. This timer ticks inside that modal loop to
            // watch the load and close the dialog.
            var close = new Timer { Interval = 100 };
            close.Tick += (o, e) =>
            {
                FrmRecBook dialog = Application.OpenForms.OfType<FrmRecBook>().FirstOrDefault(f => f.Modal);
                FrmReadeView reader = dialog == null ? null : All(dialog).OfType<FrmReadeView>().FirstOrDefault();
                // once the book is loaded: the reader's loading dialog has come and gone
                Form loading = reader == null ? null : (Form)typeof(FrmReadeView).GetField("openBookDlg", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(reader);
                if (loading != null && loading.Visible) loaded = true;
                // loaded latches once the loading dialog has been seen visible. The handler goes
                // on only after that dialog has hidden again, so a tick before loading starts
                // cannot close the dialog early.
                if (!loaded || loading.Visible) return;
                close.Stop();
                shown = reader.CurrentCommidity.TeachMatlModel.commidity.id;
                dialog.Close();
            };
            close.Start();
            Control item = All(list).OfType<UcCourseItem>().Single(c => c.Tag is BookModel && ((BookModel)c.Tag).commidity.id == book.commidity.id);
            // The click returns after the modal dialog closes, so shown is already set when the
            // assertions run.
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(item, new object[] { EventArgs.Empty });
            close.Dispose();

            Assert.Equal(book.commidity.id, shown);
            // Opening the book also disposes the popup form that holds the list.
            Assert.True(popup.IsDisposed);
        }
    }
}
