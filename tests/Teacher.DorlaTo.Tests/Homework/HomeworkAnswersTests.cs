/*
 * Drives the homework result window for one student. The test fills the server fixture's store
 * with a class of two students, a homework and a completion for each student, and writes the
 * homework's topics into the teacher's homework folder. It then sends the window the page message
 * that asks for student s1 and listens on the view model for the viewscoreresult event. It pumps
 * the message loop until the result arrives and then checks the student, the rates, the title and
 * the topic handed on.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorlaTo.Common.Global;
using DorlaTo.Homework.NewHomeWork;
using DorlaTo.Model.ServerModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Tests.Server;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DorlaTo.Tests.Homework
{
    /// <summary>
    /// One student's answers on the homework result page: the page's message is sent as the page would send it
    /// (the browser here runs no script); what the window hands on to the page is kept.
    /// </summary>
    [Collection("Platform")]
    public class HomeworkAnswersTests : TeacherSession, IClassFixture<ServerFixture>
    {
        public HomeworkAnswersTests(ServerFixture fixture) : base(fixture)
        {
            // The browser manager is set through reflection, and the three LibLoader objects are
            // created only for what their constructors do; the instances are discarded.
            typeof(MyApp).GetProperty("BrowserManager").SetValue(null, new BrowserManager(BrowserType.webkit));
            new DorlaTo.DataAccess.LibLoader();
            new DorlaTo.ModelService.LibLoader();
            new DorlaTo.Homework.LibLoader();
        }

        public override void Dispose()
        {
            // The user folder, which holds the topics written by the test, is removed; an
            // IOException is ignored so that cleanup cannot fail the run.
            try { Directory.Delete(GlobalVariant.Instance.UserDir, true); } catch (IOException) { }
            base.Dispose();
        }

        [Fact]
        public void OneStudentsAnswersReachTheResultPage()
        {
            Store.Add("classes", JObject.Parse("{class_id:'c3',class_name:'初二(3)班',members:[{user_id:'s1',user_name:'王小明',user_type:'26'},{user_id:'s2',user_name:'李小红',user_type:'26'}]}"), "class_id");
            Store.Add("homework", JObject.Parse("{homeworkId:'h3',title:'口算',targetClassIds:'c3',sState:'1',deadLine:'2099-01-01'}"), "homeworkId");
            Store.Add("hw_completions", JObject.Parse("{homeworkId:'h3',classId:'c3',studentId:'s1',completeTime:'2026-12-01 09:00:00',correctRate:'80',rank:'A'}"), "completeId");
            // The two completions have rates 80 and 60, and the class rate expected below is their
            // average, 70.
            Store.Add("hw_completions", JObject.Parse("{homeworkId:'h3',classId:'c3',studentId:'s2',completeTime:'2026-12-01 09:30:00',correctRate:'60',rank:'B'}"), "completeId");
            // The homework's topics, as publishing left them in the teacher's homework folder.
            string data = Path.Combine(GlobalVariant.Instance.UserHomeworksDir + "h3", "data");
            Directory.CreateDirectory(data);
            File.WriteAllText(Path.Combine(data, "homework.json"), "[{chapterid:'ch1',type:'1',data:[{topic:{id:'t1',topic_stem:'1+1=?'},topindexs:[]}]}]");

            using (var form = new FrmViewHomeworkResult())
            {
                CompeleteHomeWorkResultSingleStu shown = null;
                form.ViewModel.EventHwHandler += (o, kind, result) => { if (kind == EnumHomeWork.viewscoreresult) shown = (CompeleteHomeWorkResultSingleStu)result; };
                form.Show();
                form.RecieveCefMsg("{action:'setStudentHomeworkContent',arguments:['s1','c3','h3','sub1']}");
                // Up to 500 rounds of 20 ms, about 10 seconds, of message processing give the load
                // time to raise the event.
                for (int i = 0; i < 500 && shown == null; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.NotNull(shown);
                Assert.Equal(new[] { "王小明", "80", "70" }, new[] { shown.curStudent.userName, shown.curStudentHomeworkResult.correctRate, shown.classCorrectRate });
                Assert.Equal(new[] { "口算", "1+1=?" }, new[] { shown.homeWork.title, shown.homeworkContent[0].data[0].topic.topic_stem });
            }
        }
    }
}
