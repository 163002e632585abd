/*
 * Exercises the SQLite repositories of DataAccess against a database file that does not exist when
 * each test starts. The constructor only sets SqliteDBHelper.DataBaseFile to a path in an
 * uncreated temporary folder, and the first repository call creates the file from the schema. The
 * tests cover round trips, writes that replace rows with the same id, per-user trimming,
 * transactions through Trans, and a start store that moves users and system config out of the
 * database into users.bin. Dispose clears the path and deletes the folder, ignoring IOException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DorlaTo.Common.DBHelper;
using DorlaTo.DataAccess.AdoDotNet;
using DorlaTo.DataAccess.Dapper;
using DorlaTo.ICore.Dao;
using DorlaTo.Model.Database;
using Xunit;

namespace DorlaTo.Tests.DataAccess
{
    /// <summary>
    /// Each test works on a database of its own, created from the shipped schema in a temporary folder.
    /// </summary>
    [Collection("DorlaTo database")]
    public class RepositoryTests : IDisposable
    {
        /// <summary>
        /// A new name for each test instance, so no test sees another test's rows.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "dorlato_db_" + Guid.NewGuid().ToString("N"));

        public RepositoryTests()
        {
            // Only the path is set; no folder or file is created here, which the first test
            // checks.
            SqliteDBHelper.DataBaseFile = Path.Combine(_dir, SqliteDBHelper.DataBaseName);
        }

        public void Dispose()
        {
            SqliteDBHelper.DataBaseFile = null;
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        [Fact]
        public void MissingDatabaseIsCreatedWithDictionaryAndDefaultUserConfig()
        {
            Assert.False(File.Exists(SqliteDBHelper.DataBaseFile));

            // The first call creates the file; the subjects under parent 97 come from the
            // dictionary rows shipped with the schema.
            var subjects = new SysdicAdoRepository().GetSysdicsByCriteria(d => d.parent_id == 97).ToList();
            AppUserConfig config = new UserConfigAdoRespository().GetDefaultUserConfig();

            Assert.True(File.Exists(SqliteDBHelper.DataBaseFile));
            Assert.Contains(subjects, d => d.dic_name == "数学");
            Assert.Equal("public", config.UploadType);
            Assert.True(config.CloseMainFormShowTip);
        }

        [Fact]
        public void ResourceRoundTripAndMissingRow()
        {
            var dao = new ResourceAdoRepository();
            // The apostrophe in the title checks that text with a quote is stored and read back
            // unchanged.
            dao.AddResource(new resource { id = "r1", commidity_id = "b1", title = "O'Neil", index_id = 3, x = 1.5 });

            resource res;
            Assert.True(dao.TryGetResource(r => r.id == "r1", out res));
            Assert.Equal("O'Neil", res.title);
            Assert.Equal(3, res.index_id);
            res.title = "changed";
            dao.UpdateResource(res);
            Assert.Equal("changed", dao.GetResourcesByCriteria(r => r.commidity_id == "b1").Single().title);

            dao.DeleteResource(res);
            // After deletion, TryGetResource returns false and sets its out value to null.
            Assert.False(dao.TryGetResource(r => r.id == "r1", out res));
            Assert.Null(res);
        }

        [Fact]
        public void UserConfigKeepsToolsInOrderAndSavedConfig()
        {
            var dao = new UserConfigAdoRespository();
            dao.AddTool(new AppUserTool { ID = "t1", Comment = "a", Path = "/bin/a" });
            dao.AddTool(new AppUserTool { ID = "t2", Comment = "b", Path = "/bin/b" });
            // UpdateToolSort and DeleteTool are given objects with only ID set, so rows are
            // matched by ID; after reordering to t2, t1 and deleting t1, only "b" is left.
            dao.UpdateToolSort(new List<AppUserTool> { new AppUserTool { ID = "t2" }, new AppUserTool { ID = "t1" } });
            dao.DeleteTool(new AppUserTool { ID = "t1" });
            dao.SaveUserConfig(new AppUserConfig { UploadType = "private", MainViewBackColor = "3" });

            Assert.Equal(new[] { "b" }, dao.GetAllTools().Select(t => t.Comment).ToArray());
            AppUserConfig config = dao.GetDefaultUserConfig();
            Assert.Equal("private", config.UploadType);
            Assert.Equal("3", config.MainViewBackColor);
        }

        [Fact]
        public void DictionaryUpdateReplacesEntriesWithTheSameId()
        {
            var dao = new SysdicAdoRepository();
            // Id 98 already exists under parent 97 and is renamed, while 5000 is new.
            dao.AddSys_dics(new List<sys_dic> { new sys_dic { id = 98, dic_name = "语文2", parent_id = 97 }, new sys_dic { id = 5000, dic_name = "新", parent_id = 97 } });

            var subjects = dao.GetSysdicsByCriteria(d => d.parent_id == 97).ToList();
            Assert.Equal("语文2", subjects.Single(d => d.id == 98).dic_name);
            // A count of 10 is the shipped children of 97 plus 5000 alone, because 98 replaces its
            // row instead of adding a second one.
            Assert.Equal(10, subjects.Count);
        }

        [Fact]
        public void DownloadRecordsAreTrimmedPerUser()
        {
            var dao = new DownloadrecorderAdoRepository();
            for (int i = 0; i < 5; i++)
                dao.AddDownloadrecorder(new downloadrecorder { id = "d" + i, user_id = "u'1", data_status = 1 });
            dao.AddDownloadrecorder(new downloadrecorder { id = "x", user_id = "u2", data_status = 1 });

            // Only the five records of "u'1" are trimmed, down to 2; the single record of u2
            // stays.
            dao.DeletMoreRecord("u'1", 1, 2);

            Assert.Equal(2, dao.GetDownloadrecorderByCriteria(d => d.user_id == "u'1").Count());
            Assert.Single(dao.GetDownloadrecorderByCriteria(d => d.user_id == "u2"));
        }

        [Fact]
        public void BookmarkOfTheSamePageIsStoredOnce()
        {
            var dao = new BookmarkAdoRepository();
            dao.AddBookmark(new book_mark { id = "m1", commdity_id = "b1", page_index = 4, user_platform_id = "u1" });
            // m2 has the same book, page and user as m1 and is not stored, so the earlier m1 is
            // the one kept.
            dao.AddBookmark(new book_mark { id = "m2", commdity_id = "b1", page_index = 4, user_platform_id = "u1" });
            dao.AddBookmark(new book_mark { id = "m3", commdity_id = "b1", page_index = 5, user_platform_id = "u1" });

            // The ids are sorted before comparing, so the order the repository returns them in
            // does not matter.
            Assert.Equal(new[] { "m1", "m3" }, dao.GetBookmarkByBookid("b1").Select(m => m.id).OrderBy(s => s).ToArray());
        }

        [Fact]
        public void BulkWritesCountOnlyWhenTheTransCommits()
        {
            var dao = new TeachPageAdoRepository();
            var tran = new Trans();
            dao.BulkInsert(tran, new teach_page { id = "p1", name = "one" });
            tran.Rollback();
            tran.End();
            // A null criterion returns every row, so an empty result shows the rolled-back insert
            // left nothing.
            Assert.Empty(dao.GetPagesByCriteria(null));

            tran = new Trans();
            dao.BulkInsert(tran, new teach_page { id = "p1", name = "one" });
            // One Trans spans two repositories, and its Commit writes both rows.
            new TeachFlownodeAdoRepository().BulkInsert(tran, new teach_flow_node { id = "n1", project_id = "x" });
            tran.Commit();
            tran.End();
            Assert.Single(dao.GetPagesByCriteria(p => p.name == "one"));
            Assert.Single(new TeachFlownodeAdoRepository().GetFlownodesByCriteria(null));
        }

        [Fact]
        public void AProjectSaveThatCannotCompleteFailsInsteadOfPassingAsSaved()
        {
            // No flow node: the save rolls back, and its caller must learn of it.
            var data = new DorlaTo.Model.DbDatasSerializer { commidity = new commidity { id = "c1" }, teach_project = new teach_project { id = "c1" } };
            // ThrowsAny accepts any exception type, as long as SaveProject does not return
            // normally.
            Assert.ThrowsAny<Exception>(() => new DbDatasSerializerRepository().SaveProject(data));
        }

        [Fact]
        public void FillListIsReplacedAndAppCenterVersionFollowsItsText()
        {
            var fills = new FillAdoRepository();
            fills.AddFills(new List<fill> { new fill { id = "f1", type = 1 }, new fill { id = "f2", type = 2 } });
            // The second AddFills replaces f1's row (type 7) and leaves f2, so two rows remain.
            fills.AddFills(new List<fill> { new fill { id = "f1", type = 7 } });
            Assert.Equal(7, fills.GetFillsByCriteria(f => f.id == "f1").Single().type);
            Assert.Equal(2, fills.GetFillsByCriteria(null).Count());

            var apps = new AppCenterAdoRepository();
            apps.AddAppCenter(new app_center { app_id = "a1", app_text = "calc", app_version = "1" });
            apps.UpdateModel(new app_center { app_id = "a1", app_text = "calc", app_name = "Calc", app_version = "2" });
            app_center app;
            Assert.True(apps.TryGetModel(a => a.app_id == "a1", out app));
            Assert.Equal("2", app.app_version);
            apps.DeleteAppCenter(app);
            // With a null criterion on an empty table, TryGetModel returns false.
            Assert.False(apps.TryGetModel(null, out app));
        }

        [Fact]
        public void StartDataMovesOutOfTheDatabaseOnceAndIsKeptInBinEvenIfTheRunIsKilled()
        {
            var helper = SqliteDBHelper.GetInstance;
            // A user and a LastLoginUserAccount config row are written straight into the database,
            // as an older layout would hold them.
            helper.ExecuteNonQuery("insert into app_user(id,account,auto_login) values('u1','tom',1);"
                + "insert into app_user_config(id,name,value,[group],user_id) values('c1','LastLoginUserAccount','tom','','')");
            string binFile = Path.Combine(DorlaTo.Common.Global.GlobalVariant.Instance.DataDir.ToLower(), "users.bin");
            // An existing users.bin is moved aside and restored in finally, so the test starts
            // with no bin file and leaves any earlier one in place.
            bool hadBin = File.Exists(binFile);
            if (hadBin) File.Move(binFile, binFile + ".keep");
            try
            {
                var start = new StartDapper();
                start.FetchStartData();
                Assert.Equal("tom", start.GetUsersByCriteria(u => u.id == "u1").Single().account);
                Assert.Equal("tom", start.GetDefaultSystemConfig().LastLoginUserAccount);
                // After FetchStartData the app_user table is gone from the database, so the users
                // now come from the bin file.
                Assert.Equal(0L, Convert.ToInt64(helper.ExecuteScalar("select count(*) from sqlite_master where name='app_user'")));
                // A run killed now saves nothing more: the next start still finds the users.
                var afterKill = new StartDapper();
                afterKill.FetchStartData();
                Assert.Equal("tom", afterKill.GetUsersByCriteria(u => u.id == "u1").Single().account);

                // After a save, a new store still reads tom with auto_login 1.
                start.SaveSystemConfig(start.GetDefaultSystemConfig());
                var again = new StartDapper();
                again.FetchStartData();
                Assert.Equal(1L, again.GetUsersByCriteria(u => u.account == "tom").Single().auto_login);

                // A released start store gives way to a new one that reads the users again.
                var dao = new DapperDao();
                dao.CreateStartDapper().FetchStartData();
                // After ReleaseStartDapper, CreateStartDapper returns a store that fetches the
                // users again.
                dao.ReleaseStartDapper();
                dao.CreateStartDapper().FetchStartData();
                Assert.Equal("tom", dao.CreateStartDapper().GetUsersByCriteria(u => u.id == "u1").Single().account);
            }
            finally
            {
                File.Delete(binFile);
                if (hadBin) File.Move(binFile + ".keep", binFile);
            }
        }
    }
}
