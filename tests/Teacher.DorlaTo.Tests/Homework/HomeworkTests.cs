/*
 * Runs the homework module's windows against the server fixture's store without a shell. The
 * constructor makes sure the teacher's class exists, points the SQLite file at a fresh temporary
 * folder, and replaces the current user, the app and the network context. It also loads the module
 * libraries and starts a timer that answers every modal dialog, and Dispose puts all of these
 * back. Tests build windows, feed them page messages with RecieveCefMsg, pump the message loop
 * with Pump until a condition holds, and then check the store or what the dialogs said.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Common.DBHelper;
using DorlaTo.Common.Global;
using DorlaTo.Homework;
using DorlaTo.Homework.NewHomeWork;
using DorlaTo.Model.Database;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Platform.ICore;
using DorlaTo.Tests.Server;
using DorlaToServer;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DorlaTo.Tests.Homework
{
    /// <summary>
    /// The homework module against the stand-in server: the page's messages are sent as the page would send them
    /// (the browser here runs no script), the dialogs are answered OK.
    /// </summary>
    [Collection("Platform")]
    public class HomeworkTests : IClassFixture<ServerFixture>, IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own folder and
        /// therefore a fresh database file.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "dorlato_hw_" + Guid.NewGuid().ToString("N"));
        readonly Store _store;
        /// <summary>
        /// Field initializers run before the constructor body, so this keeps the user that was in
        /// place before the test replaces it, and Dispose restores that user.
        /// </summary>
        readonly app_user _user = GlobalVariant.Instance.User;
        readonly List<string> _messages = new List<string>();
        readonly IApp _app;
        readonly AppNetwork _network;
        /// <summary>
        /// A Windows Forms timer ticks through the message loop, so it fires while Pump calls
        /// DoEvents and while a modal dialog runs its own loop.
        /// </summary>
        readonly System.Windows.Forms.Timer _answer = new System.Windows.Forms.Timer { Interval = 100 };

        public HomeworkTests(ServerFixture fixture)
        {
            _store = fixture.Server.Store;
            // Single throws unless exactly one user has the account teacher, so the fixture must
            // hold one such user.
            string teacher = (string)_store.Find("users", u => (string)u["account"] == "teacher").Single()["id"];
            // The fixture, and with it the store, is shared by every test of the class, so the
            // class is added only once.
            if (_store.Get("classes", "class_id", "c1") == null)
            {
                _store.Add("classes", JObject.Parse("{class_id:'c1',class_name:'初一(1)班',s_creator_id:'" + teacher + "',members:[" +
                    "{user_id:'s1',user_name:'王小明',user_type:'26'},{user_id:'s2',user_name:'李小红',user_type:'26'}]}"), "class_id");
            }
            SqliteDBHelper.DataBaseFile = Path.Combine(_dir, SqliteDBHelper.DataBaseName);
            // The homework package is zipped in TEMP (the start command sets it).
            if (Environment.GetEnvironmentVariable("TEMP") == null)
                Environment.SetEnvironmentVariable("TEMP", Path.GetTempPath());
            // The replacement user carries the store teacher's id, which the tests also use as
            // ownerId and teacherId in the rows they add.
            GlobalVariant.Instance.User = new app_user { id = teacher, account = "teacher", name = "Teacher One", user_type = 27, org_id = "o1" };
            typeof(MyApp).GetProperty("BrowserManager").SetValue(null, new BrowserManager(BrowserType.webkit));
            // The current app and network context are kept before the replacements below, so
            // Dispose can put them back.
            _app = MyApp.Instance;
            _network = MyApp.NetworkContext;
            typeof(MyApp).GetProperty("Instance").SetValue(null, new NoShellApp());
            typeof(MyApp).GetProperty("NetworkContext").SetValue(null, new AppNetwork());
            MyApp.NetworkContext.SetNetworkState(1);
            new DorlaTo.DataAccess.LibLoader();
            new DorlaTo.ModelService.LibLoader();
            new DorlaTo.TransferTool.LibLoader();
            new DorlaTo.Homework.LibLoader();
            // The dialogs the jobs open are answered with their accept button (the publish prompt's 确认), else OK; what a message box says is kept.
            _answer.Tick += (o, e) =>
            {
                // The modal forms are copied with ToList before any of them is answered, because
                // closing a dialog changes Application.OpenForms while it is being walked.
                foreach (var f in Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToList())
                {
                    // The label texts of a message box are joined with a bar, so a test can look
                    // for one phrase with Contains.
                    if (f is MessageBoxDlg)
                        _messages.Add(string.Join("|", f.Controls.OfType<Label>().Select(l => l.Text)));
                    // The AcceptButton is clicked when the dialog has one; otherwise setting
                    // DialogResult closes the modal form with OK.
                    if (f.AcceptButton != null) f.AcceptButton.PerformClick(); else f.DialogResult = DialogResult.OK;
                }
            };
            _answer.Start();
        }

        /// <summary>
        /// An IApp that does nothing and has no shell, so the module windows can run without the
        /// main window; its event accessors ignore subscriptions.
        /// </summary>
        sealed class NoShellApp : IApp
        {
            public void Start() { }
            public void Exit() { }
            public IView Shell { get { return null; } }
            public string Name { get { return "homework tests"; } }
            public event Action Disposed { add { } remove { } }
            public event MethodCallback ShellLoadingEvent { add { } remove { } }
            public event MethodCallback ShellLoadedEvent { add { } remove { } }
            public event MethodCallback AppStartEvent { add { } remove { } }
            public event MethodCallback AppExitEvent { add { } remove { } }
            public event MethodCallback AppLoadCompleteEvent { add { } remove { } }
            public void LoadCompleted() { }
            public void Dispose() { }
        }

        public void Dispose()
        {
            // The timer is disposed first, so no dialog is answered while the shared state is
            // being restored.
            _answer.Dispose();
            GlobalVariant.Instance.User = _user;
            typeof(MyApp).GetProperty("Instance").SetValue(null, _app);
            typeof(MyApp).GetProperty("NetworkContext").SetValue(null, _network);
            SqliteDBHelper.DataBaseFile = null;
            // Deleting the folder may throw IOException; it is ignored so that cleanup never fails
            // a test.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        static void Pump(Func<bool> done)
        {
            // The loop runs at most 1000 rounds of 20 ms, about 20 seconds, and ends early once
            // done returns true; if it returns while done is still false, the test's asserts catch
            // that.
            for (int i = 0; i < 1000 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static T Find<T>(Control form, string name) where T : Control
        {
            // The search includes nested controls, and Single throws if the name is absent or
            // occurs more than once.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// One chapter holding one topic, so a window that accepted it has exactly one entry in
        /// Topics.
        /// </summary>
        const string Topic = "[{chapterid:'ch1',type:'1',flag:1,res:[],data:[{topic:{id:'t1',topic_type:'1',topic_stem:'1+1=?'},topindexs:[]}]}]";

        /// <summary>A publishing window with the class, subject and name chosen (each optional) and one topic on its page.</summary>
        FrmNHomeWork Publishing(bool chooseClass, bool chooseSubject)
        {
            var form = new FrmNHomeWork { HwModel = EnumHomeWork.Publish_Homework };
            form.Show();
            if (chooseClass) Find<ComboBox>(form, "cmbClass").SelectedIndex = 0;
            if (chooseSubject) Find<ComboBox>(form, "cmbSubject").SelectedIndex = 1;
            Find<TextBox>(form, "txtName").Text = "第一单元练习";
            // Each single quote becomes an escaped double quote, so the topic array fits into the
            // addTopic message as one string argument.
            form.RecieveCefMsg("{action:'addTopic',arguments:[\"" + Topic.Replace("'", "\\\"") + "\"]}");
            // The topic arrives through message handling, so the window is pumped until Topics
            // holds it.
            Pump(() => form.Topics.Count == 1);
            return form;
        }

        [Fact]
        public void TheHomeworkButtonOpensTheListOfTheTeachersPublishedHomework()
        {
            string teacher = GlobalVariant.Instance.User.id;
            _store.Add("homework", JObject.Parse("{homeworkId:'h1',title:'口算练习',subject:'数学',ownerId:'" + teacher + "',targetClassIds:'c1',sState:'1'}"), "homeworkId");
            _store.Add("hw_distributions", JObject.Parse("{homeworkId:'h1',classId:'c1',className:'初一(1)班',teacherId:'" + teacher + "',publishTime:'2026-12-01 08:00:00'}"), "distributeId");

            // The main window opens the host by name and shows its view; the page asks for page 1.
            var host = MyApp.ServiceLocator.GetInstance<IHost>("moduleHomework");
            using (var list = (FrmHomeWorkList)host.View)
            {
                list.Show();
                list.RecieveCefMsg("{action:'getHomeworkList',arguments:[1,0]}");
                // Pumping stops once Currentresult is set, and the assertions below read from it.
                Pump(() => list.Currentresult != null);
                var row = list.Currentresult.result.dataList.Single(h => h.homework_id == "h1");
                Assert.Equal(new[] { "口算练习", "初一(1)班" }, new[] { row.title, row.class_name });
            }
        }

        [Fact]
        public void AHomeworkWithTopicsIsPublishedToTheChosenClass()
        {
            var form = Publishing(true, true);
            Assert.Equal("初一(1)班", Find<ComboBox>(form, "cmbClass").Text);
            Find<Button>(form, "btnPublish").PerformClick();
            // The success message comes from a dialog that the timer answers, so waiting for the
            // first captured message waits for the publish to finish.
            Pump(() => _messages.Count > 0);
            Assert.Contains("作业发布成功!", _messages.Single());
            // A published homework closes its window.
            Assert.True(form.IsDisposed);
            var hw = _store.Find("homework", h => (string)h["title"] == "第一单元练习").Single();
            Assert.Equal(new[] { "c1", "1", "1" }, new[] { (string)hw["targetClassIds"], (string)hw["topicCount"], (string)hw["sState"] });
            Assert.Single(_store.Find("hw_distributions", d => (string)d["homeworkId"] == (string)hw["homeworkId"] && (string)d["classId"] == "c1"));
        }

        [Fact]
        public void ASavedHomeworkIsPublishedToTheClassShownWithItsDeadline()
        {
            DateTime deadline = DateTime.Today.AddDays(5);
            // No class is chosen here; the save is expected to succeed without one, while
            // publishing without a class only warns.
            using (var form = Publishing(false, true))
            {
                Find<TextBox>(form, "txtName").Text = "第二单元练习";
                Find<DateTimePicker>(form, "dtpDate").Value = deadline;
                Find<Button>(form, "btnSave").PerformClick();
                // The save reports through a message box, which the timer records; leaving the
                // using block disposes the window.
                Pump(() => _messages.Count > 0);
            }
            DorlaTo.Model.ServerModel.HomeWorkPublished saved = null;
            // The arguments 1 and 10 are passed as the list page would pass them; Single needs
            // exactly one saved homework, which holds because each test has its own database file.
            new DorlaTo.ModelService.HomevorkListSvrManager().GetLocalHomeWork(1, 10, GlobalVariant.Instance.User.id, r => saved = r.result.dataList.Single());
            // the list page sends the saved homework to publish (view flag 1)
            using (var list = (FrmHomeWorkList)MyApp.ServiceLocator.GetInstance<IHost>("moduleHomework").View)
            {
                list.Show();
                list.RecieveCefMsg(new JObject { ["action"] = "viewHomeWork", ["arguments"] = new JArray(1, JObject.FromObject(saved).ToString()) }.ToString());
                Pump(() => _store.Find("homework", h => (string)h["title"] == "第二单元练习").Any());
            }
            var hw = _store.Find("homework", h => (string)h["title"] == "第二单元练习").Single();
            // With a deadline five days ahead, the stored deadLine is expected to be that day at
            // 23:59:59 in yyyy-MM-dd form, so only the date from the picker is kept.
            Assert.Equal(new[] { "c1", deadline.ToString("yyyy-MM-dd 23:59:59") }, new[] { (string)hw["targetClassIds"], (string)hw["deadLine"] });
        }

        [Fact]
        public void TheResultShowsWhoOfTheClassHandedIn()
        {
            string teacher = GlobalVariant.Instance.User.id;
            _store.Add("homework", JObject.Parse("{homeworkId:'h2',title:'阅读',ownerId:'" + teacher + "',targetClassIds:'c1',sState:'1',deadLine:'2099-01-01'}"), "homeworkId");
            _store.Add("hw_completions", JObject.Parse("{homeworkId:'h2',classId:'c1',studentId:'s1',completeTime:'2026-12-01 09:00:00',rank:'A'}"), "completeId");

            using (var form = new FrmViewHomeworkResult { HwModel = EnumHomeWork.ViewResource_PublishedHomework })
            {
                form.ViewModel.disid = "h2";
                form.ViewModel.classIds = "c1";
                form.Show();
                var result = form.ShowResult();
                Assert.Equal("阅读", result.homeWork.title);
                Assert.Equal(new[] { "s1" }, result.ontimeMem.Select(m => m.userId).ToArray());
                // s1 has a completion row and the deadline is far ahead, so s1 counts as on time;
                // s2 has no completion row and counts as unfinished.
                Assert.Equal(new[] { "s2" }, result.unfinishedMem.Select(m => m.userId).ToArray());
            }
        }

        [Fact]
        public void TheClassChoiceOpensForATeacherWithoutAClass()
        {
            GlobalVariant.Instance.User = new app_user { id = "no_class_teacher", account = "teacher2", user_type = 27, org_id = "o1" };
            using (var dialog = new FrmChooseClass())
                Assert.Null(dialog.getSelectClass);
        }

        [Fact]
        public void PublishingWithoutAClassWarnsAndSendsNothing()
        {
            using (var form = Publishing(false, true))
            {
                Find<Button>(form, "btnPublish").PerformClick();
                Pump(() => _messages.Count > 0);
            }
            // Exactly one message means the warning was the only dialog, and no homework row with
            // that title was written.
            Assert.Single(_messages);
            Assert.Contains("请选择布置对象！", _messages[0]);
            Assert.Empty(_store.Find("homework", h => (string)h["title"] == "第一单元练习"));
        }
    }
}
