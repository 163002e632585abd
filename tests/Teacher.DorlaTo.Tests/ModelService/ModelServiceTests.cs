/*
 * Checks model services against a SQLite database kept in a fresh temporary folder for each test.
 * The constructor points the static SqliteDBHelper.DataBaseFile into that folder and runs the
 * DataAccess and ModelService loaders. Dispose clears the path and deletes the folder. The tests
 * cover local homework paging, best-result merging in a self-test JSON record, commodity sorting
 * for the current user, renaming a design, version bumps when saving an error note, and reading
 * books from cached user info. Tests that change GlobalVariant.Instance put the old value back.
 * Because the database path is static, the "DorlaTo database" collection keeps these tests from
 * running at the same time as others in it.
 */
using System;
using System.IO;
using System.Linq;
using DorlaTo.Common.DBHelper;
using DorlaTo.Common.Global;
using DorlaTo.DataAccess;
using DorlaTo.ICore;
using DorlaTo.Model;
using DorlaTo.Model.Database;
using DorlaTo.ModelService;
using DorlaTo.ModelService.CommidityQueueImp;
using DorlaTo.ModelService.Service;
using DorlaTo.Model.ServerModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using Xunit;

namespace DorlaTo.Tests.ModelService
{
    /// <summary>
    /// The services of 031 on a database of their own, created from the shipped schema in a temporary folder.
    /// </summary>
    [Collection("DorlaTo database")]
    public class ModelServiceTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder, and with it
        /// its own database file. The "N" format gives 32 hex digits with no hyphens.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "dorlato_ms_" + Guid.NewGuid().ToString("N"));

        public ModelServiceTests()
        {
            // This only sets the path and does not create the folder. Tests that write files here
            // create the folder themselves.
            SqliteDBHelper.DataBaseFile = Path.Combine(_dir, SqliteDBHelper.DataBaseName);
            // The loader objects are thrown away, so only the work their constructors do is
            // wanted.
            new DorlaTo.DataAccess.LibLoader();
            new DorlaTo.ModelService.LibLoader();
        }

        public void Dispose()
        {
            // Cleared so that no later test keeps using a database in a folder that is about to be
            // deleted.
            SqliteDBHelper.DataBaseFile = null;
            // DirectoryNotFoundException derives from IOException, so a folder that was never
            // created is also ignored here.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Builds a homework whose title equals its id and whose state is 0, so the assertions can
        /// identify rows by title.
        /// </summary>
        static homework Homework(string id, string teacher, string created)
        {
            return new homework { homework_id = id, teacher_id = teacher, title = id, create_time = created, state = 0 };
        }

        [Fact]
        public void PublishedHomeworkLeavesTheLocalListWhichIsNewestFirstAndPaged()
        {
            var bus = MyApp.Facade.BusLayer();
            // The facade is expected to hand out the same HomeworkBus on each call, so the rows
            // added below go to the bus that the list reads from.
            Assert.Same(bus.HomeworkBus, MyApp.Facade.BusLayer().HomeworkBus);
            var homeworks = bus.HomeworkBus;
            // Teacher t1 gets three rows, with h2 the newest, then h1, then h3. h4 belongs to t2
            // and must not appear in t1's pages.
            homeworks.AddTeacherHomeWork(Homework("h1", "t1", "2026-01-02 08:00:00"));
            homeworks.AddTeacherHomeWork(Homework("h2", "t1", "2026-01-03 08:00:00"));
            homeworks.AddTeacherHomeWork(Homework("h3", "t1", "2026-01-01 08:00:00"));
            homeworks.AddTeacherHomeWork(Homework("h4", "t2", "2026-01-04 08:00:00"));
            // Adding h1 a second time with a changed title should replace the row. Page 1 expects
            // exactly one "h1 edited".
            var again = Homework("h1", "t1", "2026-01-02 08:00:00");
            again.title = "h1 edited";
            homeworks.AddTeacherHomeWork(again);
            // Sets h2 to state 1, which should remove it from the local list while it stays in the
            // database.
            homeworks.SetHomeWorkState(1, "h2");

            hw_GetHomeWorkDisListResult page1 = null, page2 = null;
            // The first argument is the page number and the second the page size of 1. The
            // callbacks must run before GetLocalHomeWork returns, because the asserts read page1
            // and page2 straight after. Trace: t1's remaining rows, newest first, are h1 and h3,
            // so page 1 is h1 and page 2 is h3.
            var manager = new HomevorkListSvrManager();
            manager.GetLocalHomeWork(1, 1, "t1", r => page1 = r);
            manager.GetLocalHomeWork(2, 1, "t1", r => page2 = r);

            Assert.Equal(new[] { "h1 edited" }, page1.result.dataList.Select(h => h.title).ToArray());
            Assert.Equal(new[] { "h3" }, page2.result.dataList.Select(h => h.title).ToArray());
            homework published;
            // The published row is still stored, now with state 1.
            Assert.True(MyApp.Facade.DaoLayer().CreateHomeworkDao().TryGetModel(h => h.homework_id == "h2", out published));
            Assert.Equal(1, published.state);
        }

        [Fact]
        public void SelfTestRecordKeepsTheResultWithFewestErrors()
        {
            string book = Path.Combine(_dir, "exercisebook");
            Directory.CreateDirectory(Path.Combine(book, "history"));
            string record = Path.Combine(book, "history", "record.json");
            // The record is an array of sections, each with a list of subsections. Counts are
            // stored as strings.
            File.WriteAllText(record, "[{\"id\":\"s1\",\"sections\":[{\"id\":\"x1\",\"errorCount\":\"3\",\"topicCount\":\"10\",\"time\":\"60\",\"answer\":\"old\",\"rate\":\"70\"}]}]");
            // Builds the service's argument envelope: the book folder, then one subsection result.
            // JsonConvert.ToString quotes the path and escapes its backslashes.
            Func<int, string, string> result = (errors, answer) =>
                "{\"arguments\":[" + Newtonsoft.Json.JsonConvert.ToString(book) + ",{\"pId\":\"s1\",\"id\":\"x1\",\"errorCount\":\"" + errors +
                "\",\"topicCount\":\"10\",\"time\":\"50\",\"answer\":\"" + answer + "\",\"rate\":\"80\"}]}";
            var homeworks = new HomeworkService();

            // Trace against the stored 3 errors: 3 does not beat 3, 2 beats it and is kept, and 5
            // is worse than 2 and is ignored. That leaves "better" with "2".
            homeworks.SaveSelfTestResult(result(3, "same"));
            homeworks.SaveSelfTestResult(result(2, "better"));
            homeworks.SaveSelfTestResult(result(5, "worse"));

            var section = Newtonsoft.Json.Linq.JArray.Parse(File.ReadAllText(record))[0]["sections"][0];
            Assert.Equal("better", (string)section["answer"]);
            Assert.Equal("2", (string)section["errorCount"]);
        }

        [Fact]
        public void SelfTestRecordStoresTheFirstResultOfANewSectionOrSubsection()
        {
            string book = Path.Combine(_dir, "exercisebook");
            Directory.CreateDirectory(Path.Combine(book, "history"));
            string record = Path.Combine(book, "history", "record.json");
            File.WriteAllText(record, "[{\"id\":\"s1\",\"sections\":[{\"id\":\"x1\",\"errorCount\":\"3\",\"topicCount\":\"10\",\"time\":\"60\",\"answer\":\"old\",\"rate\":\"70\"}]}]");
            // The answer is set to the subsection id, so each stored entry shows which call wrote
            // it.
            Func<string, string, string> result = (section, subsection) =>
                "{\"arguments\":[" + Newtonsoft.Json.JsonConvert.ToString(book) + ",{\"pId\":\"" + section + "\",\"id\":\"" + subsection +
                "\",\"errorCount\":\"1\",\"topicCount\":\"10\",\"time\":\"50\",\"answer\":\"" + subsection + "\",\"rate\":\"90\"}]}";
            var homeworks = new HomeworkService();

            // x2 is new in s1 and is appended after x1. s2 is a new section and is appended as the
            // second array element, holding only y1.
            homeworks.SaveSelfTestResult(result("s1", "x2"));
            homeworks.SaveSelfTestResult(result("s2", "y1"));

            var sections = Newtonsoft.Json.Linq.JArray.Parse(File.ReadAllText(record));
            Assert.Equal(new[] { "old", "x2" }, sections[0]["sections"].Select(x => (string)x["answer"]).ToArray());
            Assert.Equal("s2", (string)sections[1]["id"]);
            Assert.Equal("1", (string)sections[1]["sections"].Single()["errorCount"]);
        }

        [Fact]
        public void CommodityQueueSortsTheUsersItemsByTypeAndLinksTheMultimediaBook()
        {
            var user = GlobalVariant.Instance.User;
            // The queue reads the current user while Init1 runs. The user is put back straight
            // after, before the asserts.
            GlobalVariant.Instance.User = new app_user { id = "u1", account = "teacher" };
            var dao = MyApp.Facade.DaoLayer().CreateCommidityDao();
            // m1 has type 2 and links to book b1. r1 has type 3 and b1 has type 1, all owned by
            // u1. b2 belongs to u2, and z1 has type 77.
            dao.AddCommidity(new commidity { id = "m1", com_type = 2, user_platform_id = "u1", relation_com_id = "b1" });
            dao.AddCommidity(new commidity { id = "r1", com_type = 3, user_platform_id = "u1" });
            dao.AddCommidity(new commidity { id = "b1", com_type = 1, user_platform_id = "u1" });
            dao.AddCommidity(new commidity { id = "b2", com_type = 1, user_platform_id = "u2" });
            dao.AddCommidity(new commidity { id = "z1", com_type = 77, user_platform_id = "u1" });
            // A commidity_book row for m1, which BuildMultimediaBookModelList looks up.
            MyApp.Facade.DaoLayer().CreateCommidityBookDao().AddCommidityBook(new commidity_book { id = "m1" });

            var queue = CommidityQueue.Instance;
            queue.Init1();
            GlobalVariant.Instance.User = user;
            var book = queue.TeachMatlModelList.Single();
            queue.BuildMultimediaBookModelList(book);

            // The rows were inserted as m1, r1, b1, but come out as b1, r1, m1, that is, by type
            // 1, 3, 2. b2 has another owner and z1 has a type outside these three, so neither is
            // found.
            Assert.Equal(new[] { "b1", "r1", "m1" }, queue.BookModelList.Select(m => m.commidity.id).ToArray());
            Assert.Null(queue.FindCommityByid("b2"));
            Assert.Null(queue.FindCommityByid("z1"));
            Assert.Equal("m1", book.currentMultimediaBookModel.commidity.id);
        }

        [Fact]
        public void ADesignWithoutAChapterFileIsRenamed()
        {
            // The constructor does not create the folder, so this test creates it.
            Directory.CreateDirectory(_dir);
            string source = Path.Combine(_dir, "plan.doc"), target = Path.Combine(_dir, "lesson.doc");
            File.WriteAllText(source, "design");

            DesignService.Instance.ReName(source, target);

            Assert.False(File.Exists(source));
            Assert.Equal("design", File.ReadAllText(target));
        }

        [Fact]
        public void AMistakeIsSavedWhenTheVersionFileLacksASubject()
        {
            var user = GlobalVariant.Instance.User;
            // A fresh user id gives a UserDir that no other test uses. UserDir is read after the
            // user is set, so it comes from this user.
            GlobalVariant.Instance.User = new app_user { id = "u" + Guid.NewGuid().ToString("N"), account = "teacher" };
            string userDir = GlobalVariant.Instance.UserDir;
            try
            {
                Directory.CreateDirectory(userDir);
                // The version file lists only subject 103.
                File.WriteAllText(Path.Combine(userDir, "version.json"), "{\"version\":[{\"subjectId\":\"103\",\"versionNum\":\"1.1.4.0\"}]}");

                // The folder is passed with a trailing separator.
                new HomeworkService().SaveErrorNote("103", _dir + Path.DirectorySeparatorChar, "[{\"id\":\"t1\",\"errorTimes\":0}]");

                var versions = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(Path.Combine(userDir, "version.json")))["version"];
                Assert.Equal("1.1.4.1", (string)versions.Single(v => (string)v["subjectId"] == "103")["versionNum"]);
                Assert.Equal("1.1.0.0", (string)versions.Single(v => (string)v["subjectId"] == "100")["versionNum"]);
            }
            finally
            {
                GlobalVariant.Instance.User = user;
                // The user folder lies outside _dir, so it is deleted here.
                try { Directory.Delete(userDir, true); } catch (IOException) { }
            }
        }

        [Fact]
        public void BooksOfCachedUserInfoWithoutItsUserAreAnEmptyList()
        {
            var info = GlobalVariant.Instance.Userinfo;
            // The cached info has no user set, and DowloadBook should give an empty list rather
            // than fail.
            GlobalVariant.Instance.Userinfo = new UserinfoSysResult();
            try
            {
                Assert.Empty(new UserBookManager().DowloadBook());
            }
            finally
            {
                GlobalVariant.Instance.Userinfo = info;
            }
        }
    }
}
