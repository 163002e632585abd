/*
 * Tests the Core login view model and the main window that CoreFactory builds. LoginTests points
 * SqliteDBHelper at a database file in a new temporary folder and swaps in a fresh AppSystemConfig
 * in its constructor. Its Dispose deletes the signed-in user's folders, puts the old config back
 * and clears the database path. MainWindowTests switches product and branch through the app
 * settings and a rebuilt ProductPrj, then restores GlobalVariant state in finally blocks. Both
 * classes sit in the "Platform" collection, so xUnit does not run them in parallel while they
 * change process-wide state on GlobalVariant.Instance and SqliteDBHelper.
 */
using System;
using System.IO;
using DorlaTo.Common.DBHelper;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Global;
using DorlaTo.Core.VModel;
using DorlaTo.Model.Database;
using DorlaTo.Tests.Server;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DorlaTo.Tests.Core
{
    /// <summary>
    /// The login of 026 against the stand-in server, on a database of its own.
    /// </summary>
    [Collection("Platform")]
    public class LoginTests : IClassFixture<ServerFixture>, IDisposable
    {
        /// <summary>
        /// Shared by all tests of the class through IClassFixture; AddAccount writes its users into
        /// the store of this fixture's server.
        /// </summary>
        private readonly ServerFixture _fixture;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder name and
        /// database file; the folder is only named here, not created.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "dorlato_core_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the config in place
        /// before the constructor replaces it, and Dispose can restore it.
        /// </summary>
        private readonly AppSystemConfig _config = GlobalVariant.Instance.SystemConfig;

        public LoginTests(ServerFixture fixture)
        {
            _fixture = fixture;
            SqliteDBHelper.DataBaseFile = Path.Combine(_dir, SqliteDBHelper.DataBaseName);
            // Settings a test writes, such as LastLoginUserAccount, go to this throwaway object
            // instead of the program's config.
            GlobalVariant.Instance.SystemConfig = new AppSystemConfig();
            // Constructed only for what its constructor does; the instance itself is discarded.
            new DorlaTo.DataAccess.LibLoader();
        }

        public void Dispose()
        {
            // The user folder paths are read from GlobalVariant, so they are only looked up while
            // a user is still set; each folder is checked first because Directory.Delete throws on
            // a folder that does not exist.
            if (GlobalVariant.Instance.User != null)
                foreach (string userDir in new[] { GlobalVariant.Instance.UserBookDir, GlobalVariant.Instance.UserMbookDir, GlobalVariant.Instance.UserResourceDir, GlobalVariant.Instance.UserTreasuresPath, GlobalVariant.Instance.UserDir })
                    if (Directory.Exists(userDir)) Directory.Delete(userDir, true);
            // Cleared only after the folder paths above have been read.
            GlobalVariant.Instance.User = null;
            GlobalVariant.Instance.SystemConfig = _config;
            SqliteDBHelper.DataBaseFile = null;
            // DirectoryNotFoundException derives from IOException, so a test that never created
            // its database folder also passes through here quietly.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        private void AddAccount(string account, long accountType, DateTime expiry)
        {
            // Each account gets the password "pw123" that the tests sign in with; the expiry comes
            // from DateTime.Today, so it is written with a midnight time in the "yyyy-MM-dd
            // HH:mm:ss" form.
            _fixture.Server.Store.Upsert("users", new JObject
            {
                ["id"] = Guid.NewGuid().ToString("N"),
                ["account"] = account,
                ["password"] = "pw123",
                ["user_type"] = 27,
                ["account_type"] = accountType,
                ["deadline_end_date"] = expiry.ToString("yyyy-MM-dd HH:mm:ss"),
                ["name"] = account,
                ["account_status"] = 1,
            }, "account");
        }

        [Fact]
        public void AnEmptyAccountIsRefusedWithTheProgramsMessage()
        {
            var vm = new LoginViewModel();

            // A refused login returns false, sets ErrorMessage and leaves LoginUser null.
            Assert.False(vm.Authentication("", "teacher123", false, false));
            Assert.Equal("请输入帐号再登录", vm.ErrorMessage);
            Assert.Null(vm.LoginUser);
        }

        [Fact]
        public void ALoginWindowWhoseCloseIsCancelledStillShowsTheSignInError()
        {
            var vm = new LoginViewModel { Account = "", Password = "" };
            using (var form = new DorlaTo.Core.View.FrmLoginView(vm))
            {
                form.Show();
                // The handler is attached after Show, so the Close call below is cancelled and the
                // form stays open while the login runs.
                form.Closing += (s, e) => e.Cancel = true;
                form.Close();

                vm.LoginHandler();
                // lblError is private and read by reflection, so renaming that field breaks this
                // test.
                var error = (System.Windows.Forms.Label)typeof(DorlaTo.Core.View.FrmLoginView).GetField("lblError", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                Assert.Equal("请输入帐号再登录", error.Text);
            }
        }

        [Fact]
        public void AnAccountNearItsDeadlineLogsInWithTheNoticeAndAFullAccountEvenAfterIt()
        {
            // "soon" is a type 1 account that ends in 5 days, and "lapsed" is a type 0 account
            // that ended 3 days ago.
            AddAccount("soon", 1, DateTime.Today.AddDays(5));
            AddAccount("lapsed", 0, DateTime.Today.AddDays(-3));
            var vm = new LoginViewModel();

            // A trial account (type 1) within 15 days of its end: in, with the notice of the days left.
            Assert.True(vm.Authentication("soon", "pw123", false, false), vm.ErrorMessage);
            // DeadStatus 1 marks a login near its deadline, and 2 (checked below) marks one past
            // it.
            Assert.Equal(1, vm.LoginUser.DeadStatus);
            // The 5 days left appear in ErrorInfo between '>' and '<'.
            Assert.Contains(">5<", vm.LoginUser.ErrorInfo);

            // A full account (type 0) of the teacher product still logs in after its end.
            Assert.True(vm.Authentication("lapsed", "pw123", false, false), vm.ErrorMessage);
            Assert.Equal(2, vm.LoginUser.DeadStatus);
        }

        [Fact]
        public void OfflineTheTypedAndTheLastAccountAreTheUsersOfThatAccount()
        {
            // A fresh name for each run, so the three users cannot clash with users already
            // stored.
            string name = "loc" + Guid.NewGuid().ToString("N");
            var vm = new LoginViewModel();
            // Listed first: a user whose account starts with the name, and a deleted user.
            var users = new[] { new app_user { id = name + "x", account = name + "x", account_status = 1 }, new app_user { id = name + "d", account = name + "d" },
                new app_user { id = name, account = name, account_status = 1, password = LoginViewModel.EncropyPassword("pw123"), last_login_date = DateTime.Now.ToDatabaseText() } };
            // Added through the view model's repository; the finally block removes all three even
            // when an assertion fails.
            foreach (app_user u in users) vm.Repository.AddUser(u);
            try
            {
                GlobalVariant.Instance.SystemConfig.LastLoginUserAccount = name;
                // LastLogingUser is found by the exact account from the config, not by the "x"
                // user whose account merely starts with it.
                Assert.Equal(name, vm.LastLogingUser.account);

                // The sign-in without the server (LoginViewModel takes it when the server is out of reach).
                object local = typeof(LoginViewModel).GetField("_localAuth", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(vm);
                Assert.True((bool)local.GetType().GetMethod("Authentication").Invoke(local, new object[] { name, "pw123", false, false }), vm.ErrorMessage);
                Assert.Equal(name, vm.LoginUser.account);
            }
            finally
            {
                foreach (app_user u in users) vm.Repository.DeleteUser(u);
            }
        }
    }
}

namespace DorlaTo.Tests.Core
{
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using DorlaTo.Common.CharHelper;
    using DorlaTo.Common.XmlHelper;
    using DorlaTo.Core;
    using DorlaTo.Core.View;
    using DorlaTo.Define;

    /// <summary>
    /// The main window that Core's factory builds for the product and branch of the settings.
    /// </summary>
    [Collection("Platform")]
    public class MainWindowTests
    {
        /// <summary>The product project of the given settings in place of the program's (put back by the caller).</summary>
        private static void UseProduct(string productType, string branchType)
        {
            // The current product and branch are read first so the finally block can write them
            // back.
            ConfigAppSettingsHelper settings = ConfigAppSettingsHelper.GetInstance();
            string oldProduct = settings.GetStringValue("productType", "teacher");
            string oldBranch = settings.GetStringValue("branchType", "common");
            FieldInfo instance = typeof(XMlHelperForVType).GetField("_Instance", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                settings.SetStringValue("productType", productType);
                settings.SetStringValue("branchType", branchType);
                // The static _Instance of XMlHelperForVType is nulled before the ProductPrj is
                // built, and again after the settings are restored, so no instance made under the
                // requested settings stays in it.
                instance.SetValue(null, null);
                // The ProductPrj is built while the settings hold the requested values, and it
                // stays on GlobalVariant after the settings are put back; callers restore
                // ProductProject themselves.
                typeof(GlobalVariant).GetProperty("ProductProject").SetValue(GlobalVariant.Instance, new ProductPrj());
            }
            finally
            {
                settings.SetStringValue("productType", oldProduct);
                settings.SetStringValue("branchType", oldBranch);
                instance.SetValue(null, null);
            }
        }

        private static Type MainWindowOf(string productType, string branchType)
        {
            UseProduct(productType, branchType);
            // The cast fails unless the factory returns a Form715 or a subclass; the form is
            // disposed and only its runtime type is returned.
            using (var form = (Form715)new CoreFactory().CreateMainView())
                return form.GetType();
        }

        [Fact]
        public void TheMainWindowFollowsTheProductThenTheBranch()
        {
            // Saved so the finally block can put back the program's ProductProject and UserConfig.
            ProductPrj program = GlobalVariant.Instance.ProductProject;
            AppUserConfig userConfig = GlobalVariant.Instance.UserConfig;
            // As LoginBoot does before the main window.
            GlobalVariant.Instance.UserConfig = new AppUserConfig();
            new DorlaTo.Platform.LibLoader();
            new DorlaTo.DataAccess.LibLoader();
            // The app is disposed in finally once every branch has been tried.
            var app = new DorlaToApp();
            try
            {
                Assert.Equal(typeof(Form715_common2x), MainWindowOf("Teacher", "common"));
                Assert.Equal(typeof(Form715_peldara), MainWindowOf("Teacher", "peldara"));
                // A branch without a window of its own gets the plain one.
                Assert.Equal(typeof(Form715), MainWindowOf("Teacher", "Telvano"));
                // The product comes first: the resource platform has its own window whatever the branch.
                Assert.Equal(typeof(Form715_resPlatform), MainWindowOf("platform", "peldara"));
            }
            finally
            {
                app.Dispose();
                GlobalVariant.Instance.UserConfig = userConfig;
                typeof(GlobalVariant).GetProperty("ProductProject").SetValue(GlobalVariant.Instance, program);
            }
        }

        [Fact]
        public void TheTeachTestLoginWidensItsFieldsAndAddsThePasswordPlaceholderOnce()
        {
            ProductPrj program = GlobalVariant.Instance.ProductProject;
            try
            {
                UseProduct("Teacher", "alvorioteachtest");
                using (var form = new FrmLoginView(new LoginViewModel()))
                {
                    // The login form's controls are private fields read by reflection, so a
                    // renamed field fails the lookup.
                    Func<string, Control> field = name => (Control)typeof(FrmLoginView).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    // The widened account field is 176 pixels wide.
                    Assert.Equal(176, field("cmbAccount").Width);
                    // Assert.Single fails if the placeholder label was added more than once.
                    Assert.Single(field("pnlPassword").Controls.OfType<Label>(), l => l.Text == "密码");
                }
            }
            finally
            {
                typeof(GlobalVariant).GetProperty("ProductProject").SetValue(GlobalVariant.Instance, program);
            }
        }

        [Fact]
        public void OnTheShelfTheToolStripOffersHomeworkAndClassAndAPageOpensTheScheduleByName()
        {
            ProductPrj program = GlobalVariant.Instance.ProductProject;
            AppUserConfig userConfig = GlobalVariant.Instance.UserConfig;
            string dir = Path.Combine(Path.GetTempPath(), "dorlato_main_" + Guid.NewGuid().ToString("N"));
            // The database path is set before the loaders and the app are built.
            SqliteDBHelper.DataBaseFile = Path.Combine(dir, SqliteDBHelper.DataBaseName);
            GlobalVariant.Instance.UserConfig = new AppUserConfig();
            GlobalVariant.Instance.User = new app_user { id = "main" + Guid.NewGuid().ToString("N"), account = "teacher", name = "Teacher" };
            new DorlaTo.Platform.LibLoader();
            new DorlaTo.DataAccess.LibLoader();
            new DorlaTo.Schedule.LibLoader();
            var app = new DorlaToApp();
            // As the start program does: a page's error is logged, the window stays.
            ThreadExceptionEventHandler logged = (s, e) => { };
            // With a handler attached, an exception on the Windows Forms message loop goes to this
            // handler instead of the default error dialog, so the form stays open for the asserts.
            Application.ThreadException += logged;
            try
            {
                UseProduct("Teacher", "common");
                // The form is not in a using block; the inner finally closes it even when an
                // assertion fails.
                var form = (Form715)new CoreFactory().CreateMainView();
                try
                {
                    form.Show();
                    // What OpenHost does once the first page, the shelf, is in the content area.
                    form.ShowModuleButton("moduleShelf");
                    // These fields are private to Form715 and read by reflection; the field name
                    // is passed as the assertion message, so a failure names the control.
                    foreach (string name in new[] { "pnlTool", "btnHomework", "btnClass" })
                        Assert.True(((Control)typeof(Form715).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Visible, name);
                    // The personal centre's and the class space's "课程表" ask for the schedule by name.
                    form.PerformClick("moduleSchedule");
                    // The schedule opened by name becomes the first entry of the open host list.
                    Assert.Equal("moduleSchedule", form.GetOpenHostList()[0]);
                }
                finally
                {
                    form.Close();
                }
            }
            finally
            {
                // Teardown runs in reverse order of setup: the handler is removed, the app is
                // disposed, then the globals and the database path are put back and the folder is
                // deleted.
                Application.ThreadException -= logged;
                app.Dispose();
                GlobalVariant.Instance.User = null;
                GlobalVariant.Instance.UserConfig = userConfig;
                typeof(GlobalVariant).GetProperty("ProductProject").SetValue(GlobalVariant.Instance, program);
                SqliteDBHelper.DataBaseFile = null;
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }
    }
}
