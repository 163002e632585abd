using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.DBHelper;
using DorlaTo.Common.Global;
using DorlaTo.Core;
using DorlaTo.Core.View;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using DorlaTo.Read.Book;
using DorlaTo.Read.View;
using DorlaTo.Teach.View;
using Xunit;

namespace DorlaTo.Tests.Core
{
    /// <summary>
    /// The main window (Form715 of the branch, as the program builds it) with the full-window modules
    /// it opens by name: closing one leaves the main window on its page.
    /// </summary>
    [Collection("DorlaTo database"), Trait("Category", "OwnProcess")]
    public class FullWindowHostTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "dorlato_full_" + Guid.NewGuid().ToString("N"));
        readonly Form715 _main;
        // a dialog that comes up is answered No (the designer's 保存课件: close without saving)
        readonly Timer _answer = new Timer { Interval = 100 };
        // As the start program does: a window's error is logged, the application is not quit.
        readonly System.Threading.ThreadExceptionEventHandler _logged = (s, e) => { };

        public FullWindowHostTests()
        {
            Application.ThreadException += _logged;
            Directory.CreateDirectory(_dir);
            SqliteDBHelper.DataBaseFile = Path.Combine(_dir, SqliteDBHelper.DataBaseName);
            GlobalVariant.Instance.UserConfig = new AppUserConfig();
            GlobalVariant.Instance.User = new app_user { id = "f" + Guid.NewGuid().ToString("N").Substring(0, 8), account = "teacher" };
            GlobalVariant.Instance.PlayerName = null;
            if (Environment.GetEnvironmentVariable("TEMP") == null) Environment.SetEnvironmentVariable("TEMP", Path.GetTempPath());
            // as the start program does: the LibLoaders of lib.ini, then the app, then its main window
            new DorlaTo.Platform.LibLoader();
            new DorlaTo.DataAccess.LibLoader();
            new DorlaTo.ModelService.LibLoader();
            new DorlaTo.TransferTool.LibLoader();
            new DorlaTo.Bookshelf.LibLoader();
            new DorlaTo.CommonCon.LibLoader();
            new DorlaTo.Read.LibLoader();
            new DorlaTo.Core.LibLoader();
            new DorlaTo.Teach.LibLoader();
            new DorlaToApp();
            // the login boot builds its view on a worker (BegionLoginView); libgdiplus under Mono
            // crashes when the main window measures text at the same time, so that view comes first
            var login = MyApp.ServiceLocator.GetInstance<IBootHandler>("loginBoot");
            Pump(() => typeof(LoginBoot).GetField("_frmLogin", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(login) != null);
            CommityService.DiposeInstance();
            _main = (Form715)MyApp.Instance.Shell;
            _main.Show();
            _answer.Tick += (o, e) =>
            {
                foreach (var f in Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToList()) f.DialogResult = DialogResult.No;
            };
            _answer.Start();
        }

        public void Dispose()
        {
            _answer.Dispose();
            _main.Dispose();
            Application.ThreadException -= _logged;
            CommityService.DiposeInstance();
            SqliteDBHelper.DataBaseFile = null;
            try { Directory.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "user", GlobalVariant.Instance.User.id), true); } catch (IOException) { }
            GlobalVariant.Instance.User = null;
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        static bool Pump(Func<bool> until)
        {
            for (int i = 0; i < 200 && !until(); i++)
            {
                System.Threading.Thread.Sleep(25);
                Application.DoEvents();
            }
            return until();
        }

        [Fact]
        public void ReturningToTheShelfFromTheReaderLeavesTheMainWindowOnTheShelf()
        {
            TeachMatlModel book = TestShelf.ShelfBook(2);

            // the shelf, and a book of it opened as the shelf opens it: OpenCommity, then the reader by name
            _main.PerformClick("moduleShelf");
            CommityService.Instance.OpenCommity(book);
            _main.PerformClick("moduleReader");
            var reader = (FrmReadeView)MyApp.ServiceLocator.GetInstance<IHost>("moduleReader").View;
            BookCtrl pages = reader.Controls.OfType<BookCtrl>().Single();
            Assert.True(Pump(() => pages.PageCount == 2));

            pages.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().First(t => t.Text == "返回书架").PerformClick();
            Pump(() => reader.IsDisposed);

            Assert.True(reader.IsDisposed);
            Assert.False(_main.IsDisposed);
            Assert.True(_main.Visible);
            Assert.Equal(new[] { "moduleShelf" }, _main.GetOpenHostList());
        }

        [Fact]
        public void ClosingTheDesignerLeavesTheMainWindowOnTheCoursewareList()
        {
            // 课件, then 新建课件 on the list
            _main.PerformClick("moduleTeach");
            MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.Teach, "");
            var designer = (FrmZenmeVex)MyApp.ServiceLocator.GetInstance<IHost>("moduleTeach").View;
            // the designer loads its control types and commands on a worker, as in the program
            var ready = typeof(FrmZenmeVex).GetField("os", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            Assert.True(Pump(() => (bool)ready.GetValue(designer)));

            // the designer's close button
            MyApp.CommandService.GlobalInvoke(StandardCommands.EditorPage.CoursewareList, null);
            Pump(() => designer.IsDisposed);

            Assert.True(designer.IsDisposed);
            Assert.False(_main.IsDisposed);
            Assert.True(_main.Visible);
            Assert.Equal(new[] { "moduleCoursewareList" }, _main.GetOpenHostList());
        }
    }
}
