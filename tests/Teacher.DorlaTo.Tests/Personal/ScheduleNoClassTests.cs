/*
 * Opens the schedule module for a fresh user with no class and checks the prompt it raises. The
 * constructor points the database at a per-run temp folder. It replaces MyApp's Instance and
 * NetworkContext by reflection with a test shell and an online network, then loads the schedule
 * library. The test registers a main view that records module requests and answers the prompt from
 * a timer. It then clicks the timetable button and expects three prompt buttons, one request for
 * the class space, and page type 1. Dispose puts back the saved originals, resets the page type
 * and user, and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common.DBHelper;
using DorlaTo.Common.Global;
using DorlaTo.Model.Database;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using DorlaTo.Schedule.UcModules;
using DorlaTo.Tests.Server;
using Unity;
using Xunit;

namespace DorlaTo.Tests.Personal
{
    /// <summary>
    /// The schedule home as the main window opens it ("moduleSchedule"), for a user of its own with no class.
    /// </summary>
    // In a test process of its own: a pending quit message that earlier test classes leave in Mono's
    // WinForms ends the dialog at once.
    [Collection("DorlaTo database"), Trait("Category", "OwnProcess")]
    public class ScheduleNoClassTests : IClassFixture<ServerFixture>, IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "dorlato_noclass_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saved before the constructor replaces them, so Dispose can restore them for later test
        /// classes.
        /// </summary>
        readonly IApp _app = MyApp.Instance;
        readonly AppNetwork _network = MyApp.NetworkContext;

        public ScheduleNoClassTests()
        {
            SqliteDBHelper.DataBaseFile = Path.Combine(_dir, SqliteDBHelper.DataBaseName);
            // The GUID makes this user new to the database, so it has no class.
            GlobalVariant.Instance.User = new app_user { id = "noclass" + Guid.NewGuid().ToString("N"), account = "teacher" };
            typeof(MyApp).GetProperty("Instance").SetValue(null, new TestShellApp());
            typeof(MyApp).GetProperty("NetworkContext").SetValue(null, new AppNetwork());
            MyApp.NetworkContext.SetNetworkState(1);
            // Runs after Instance and NetworkContext are replaced, so the loader works against the
            // test shell and an online network.
            new DorlaTo.Schedule.LibLoader();
        }

        public void Dispose()
        {
            GlobalVariant.pageType = 0;
            // Only the test shell is disposed; the saved original is handed back untouched.
            MyApp.Instance.Dispose();
            typeof(MyApp).GetProperty("Instance").SetValue(null, _app);
            typeof(MyApp).GetProperty("NetworkContext").SetValue(null, _network);
            GlobalVariant.Instance.User = null;
            SqliteDBHelper.DataBaseFile = null;
            // An IOException from files still held open is ignored so that cleanup cannot fail the
            // test.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>The main window, keeping the modules it is asked to open.</summary>
        class OpenedModules : TestMainView, IMainViewService
        {
            public readonly List<string> Opened = new List<string>();
            /// <summary>
            /// A module request made through IMainViewService is recorded here instead of opening
            /// anything.
            /// </summary>
            void IMainViewService.PerformClick(string moduleName) { Opened.Add(moduleName); }
        }

        [Fact]
        public void TheTimetableOffersToCreateAClassWhichOpensTheClassSpace()
        {
            var buttons = new List<Button>();
            using (var main = new OpenedModules())
            using (var answer = new Timer { Interval = 100 })
            {
                // Registering OpenedModules as the container's IMainViewService routes the
                // prompt's create action here.
                MyApp.ServiceLocator.GetInstance<IUnityContainer>().RegisterInstance<IMainViewService>(main);
                // the box is answered with its 创建班级 button, closed where it has none
                answer.Tick += (o, e) =>
                {
                    var box = Application.OpenForms.OfType<MessageBoxDlgForClass>().FirstOrDefault();
                    if (box == null) return;
                    // The timer is stopped before the click, so a later tick cannot handle the
                    // same box a second time.
                    answer.Stop();
                    // Only visible buttons are collected, so the assertion sees just what the
                    // prompt offers.
                    buttons.AddRange(box.Controls.Find("pnlButtons", true)[0].Controls.OfType<Button>().Where(b => b.Visible));
                    var create = buttons.FirstOrDefault(b => b.Text == "创建班级");
                    if (create != null) create.PerformClick(); else box.Close();
                };
                answer.Start();
                using (var view = (Form)MyApp.ServiceLocator.GetInstance<IHost>("moduleSchedule").View)
                {
                    view.Show();
                    ((Button)view.Controls.Find("btnCurricula", true)[0]).PerformClick();
                }
                // Clicking create must request exactly the class space module and leave the global
                // page type at 1; Dispose resets it to 0.
                Assert.Equal(new[] { "创建班级", "加入班级", "取消" }, buttons.Select(b => b.Text));
                Assert.Equal(new[] { "moduleClassSpace" }, main.Opened);
                Assert.Equal(1, GlobalVariant.pageType);
            }
        }
    }
}
