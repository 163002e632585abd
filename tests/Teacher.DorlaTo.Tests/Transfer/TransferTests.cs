/*
 * Drives the transfer tool and the notice service end to end against a server supplied by a class
 * fixture, whose file store and records the tests seed directly. The constructor prepares shared
 * app-wide state: an application instance, a TEMP variable, a current user with id u1 and
 * organisation o1, and a loaded library. It also makes a unique temp folder. Each test gets its
 * services by name from the app's service locator. A local HttpListener serves bytes in 4 KB
 * chunks with pauses, so progress, pause and deletion can be observed mid-transfer. A second class
 * points the SQLite helper at a fresh database file and checks how the download history is
 * filtered and deleted.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.TransferTask;
using DorlaTo.TransferTask.View;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.DBHelper;
using DorlaTo.Common.Global;
using DorlaTo.Common.XmlHelper;
using DorlaTo.Define;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Model.Database;
using DorlaTo.NoticeCenter.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using DorlaTo.Tests.Server;
using DorlaTo.TransferTool;
using DorlaToServer;
using MyDownloader.Core;
using ResourceLocation = MyDownloader.Core.ResourceLocation;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DorlaTo.Tests.Transfer
{
    /// <summary>
    /// Downloads through the transfer tool (012) from the stand-in server, and the notice centre's service (017).
    /// </summary>
    [Collection("Platform")]
    public class TransferTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// An empty subclass, so that an AppBase can be constructed in the test constructor; the
        /// instance is not kept, so any effect comes from AppBase's own construction.
        /// </summary>
        private class TestApp : AppBase
        {
        }

        /// <summary>
        /// One fixture instance is shared by every test of this class, so records the tests add to
        /// its Store accumulate across tests.
        /// </summary>
        private readonly StandInServer _server;
        /// <summary>
        /// xUnit builds a new class instance per test, so each test gets its own folder; the "N"
        /// format gives 32 hex digits without hyphens, which suits a file name.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "dorlato_transfer_" + Guid.NewGuid().ToString("N"));

        public TransferTests(ServerFixture fixture)
        {
            _server = fixture.Server;
            new TestApp();
            // An existing TEMP value is left as it is; the variable is only set when absent.
            if (Environment.GetEnvironmentVariable("TEMP") == null)
                Environment.SetEnvironmentVariable("TEMP", Path.GetTempPath());
            // These ids are relied on later: u1 appears in upload query strings, the order record
            // and the book file name u1_b1.epub, and o1 selects the notices.
            GlobalVariant.Instance.User = new app_user { id = "u1", account = "teacher", org_id = "o1" };
            // Constructed only for what its constructor does; the object is discarded.
            new DorlaTo.TransferTool.LibLoader();
            Directory.CreateDirectory(_dir);
        }

        /// <summary>
        /// Resolves a named registration; the name must match the one the loaded libraries
        /// register, such as "ResourceTaskManager" or "TransferHelper".
        /// </summary>
        private static T Get<T>(string name)
        {
            return MyApp.ServiceLocator.GetInstance<T>(name);
        }

        /// <summary>
        /// The random seed equals the size, so the same size always yields the same bytes; the
        /// returned array is what the test later compares against the downloaded file.
        /// </summary>
        private byte[] ServerFile(string id, int size)
        {
            byte[] data = new byte[size];
            new Random(size).NextBytes(data);
            Directory.CreateDirectory(_server.Store.FilesDir);
            File.WriteAllBytes(Path.Combine(_server.Store.FilesDir, id), data);
            return data;
        }

        /// <summary>Serves one file slowly, so that a download can be paused while it runs.</summary>
        private static HttpListener SlowServer(byte[] data, out string url, bool ranges = false)
        {
            // Binding to port 0 lets the system choose a free port, which is read and released so
            // that the HttpListener can claim it.
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            // HttpListener prefixes must end with a slash, and tests append a name such as "res1"
            // that the prefix still matches.
            url = string.Format("http://127.0.0.1:{0}/slow/", port);
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            // The accept loop runs on a background thread so it cannot keep the process alive, and
            // each request is handled on the thread pool so that parallel segment requests are
            // served at the same time.
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    // GetContext throws once the listener is stopped when the using block disposes
                    // it, which ends this thread.
                    try { ctx = listener.GetContext(); } catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ =>
                    {
                        try
                        {
                            // With ranges, a "bytes=N-M" request gets that slice (206).
                            int from = 0, to = data.Length - 1;
                            // Substring(6) skips "bytes=", and the split gives the start and a
                            // possibly empty end; for example "bytes=524288-" gives from 524288
                            // with to left at the last byte. Without the ranges flag the header is
                            // ignored and the whole body is sent with status 200.
                            string[] r = ranges && ctx.Request.Headers["Range"] != null ? ctx.Request.Headers["Range"].Substring(6).Split('-') : null;
                            if (r != null)
                            {
                                from = int.Parse(r[0]);
                                // The requested end is clamped to the last byte of the data.
                                if (r[1].Length > 0) to = Math.Min(to, int.Parse(r[1]));
                                ctx.Response.StatusCode = 206;
                                ctx.Response.Headers["Content-Range"] = string.Format("bytes {0}-{1}/{2}", from, to, data.Length);
                            }
                            // A full 300 KB body gives 307200; the range 0-524287 gives 524288.
                            ctx.Response.ContentLength64 = to - from + 1;
                            // Each 4096-byte chunk is followed by a 10 ms sleep, so 300 KB (75
                            // chunks) takes at least about 0.75 s and a 0.5 MB slice (128 chunks)
                            // about 1.3 s.
                            for (int i = from; i <= to; i += 4096)
                            {
                                ctx.Response.OutputStream.Write(data, i, Math.Min(4096, to + 1 - i));
                                Thread.Sleep(10);
                            }
                            // Write failures, such as a client closing the connection after a
                            // pause or delete, are swallowed so the worker simply ends.
                            ctx.Response.Close();
                        }
                        catch (Exception) { }
                    });
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        /// <summary>
        /// A lazy depth-first walk that yields a parent before its descendants; every call rescans
        /// the current control tree, so callers see rows added or removed since the last call.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<T> Rows<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T t in Rows<T>(c)) yield return t;
            }
        }

        /// <summary>
        /// Polls the condition every 20 ms and runs Application.DoEvents in between, so the form on
        /// this thread keeps updating. It returns false on timeout instead of throwing, leaving the
        /// caller to assert.
        /// </summary>
        private static bool Pump(Func<bool> until, int ms = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!until())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        [Fact]
        public void ResourceDownloadShowsProgressInTheTransferListAndEndsInTheFinishedList()
        {
            // 300 KB at the slow server's pace takes about 0.75 s, long enough for the progress
            // bar to be seen.
            byte[] data = new byte[300 * 1024];
            new Random(5).NextBytes(data);
            string url;
            new DorlaTo.TransferTask.LibLoader();
            // Both resources share one using statement, so the form is disposed before the
            // listener.
            using (HttpListener slow = SlowServer(data, out url))
            // The main window's download button opens the host of this name.
            using (var form = (FrmTransferTask)Get<IHost>("moduleTransferTask").View)
            {
                form.Show();
                string target = Path.Combine(_dir, "res1.ppt");
                bool done = false;
                // The fourth argument is the completion callback; the sixth, used in the deletion
                // test, is the cancel callback.
                var task = Get<IResourceFileManager>("ResourceTaskManager").StarthttpTask(url + "res1", target, "Lesson one", t => done = true, null, null);
                // Rebuilt on every call, so it returns null once the task's row has left the
                // transferring list.
                Func<UcFileTransferingItem> row = () => Rows<UcFileTransferingItem>(form).FirstOrDefault(r => r.FileTransferInf == task.FileTransferInf);
                // A private field read by reflection; a rename of the field breaks this lookup.
                var bar = typeof(UcFileTransferingItem).GetField("fileTransfersBar", BindingFlags.NonPublic | BindingFlags.Instance);

                Assert.True(Pump(() => row() != null && ((FileTransfersBar)bar.GetValue(row())).TotalTransfersSize > 0));
                Assert.True(Pump(() => done && Rows<UcFileTransferCompletedItem>(form).Any(r => r.FileTransferInf == task.FileTransferInf)));
                // The row has moved from the transferring list to the finished list.
                Assert.Null(row());
                Assert.Equal(data, File.ReadAllBytes(target));
                // The finished download is kept in the history that the next start lists.
                Assert.Contains(new downloadrecorderDBHelper().GetAlldownloadrecorder(TransferTyp.HttpDownload), r => r.tempfilename == task.FileTransferInf.LocalFileName);
            }
        }

        [Fact]
        public void PausedDownloadWaitsInTheListAndFinishesAfterResume()
        {
            byte[] data = new byte[300 * 1024];
            new Random(3).NextBytes(data);
            string url;
            using (HttpListener slow = SlowServer(data, out url))
            {
                var helper = Get<ITransferHelper>("TransferHelper");
                string target = Path.Combine(_dir, "slow.bin");
                var done = new ManualResetEvent(false);
                var task = Get<IResourceFileManager>("ResourceTaskManager").StarthttpTask(url + "file", target, "Slow", t => done.Set(), null, null);
                // The cast is needed to read the transferred count and the downloader state.
                var downloader = (Downloader)task.FileTransferInf.Transfer;
                // The result is not checked; if no bytes arrive in time, the pause assertions
                // below decide the outcome.
                SpinWait.SpinUntil(() => downloader.Transfered > 0, 10000);

                Assert.True(helper.PauseTransfer(task.FileTransferInf));
                Assert.True(SpinWait.SpinUntil(() => downloader.State == DownloaderState.Paused, 10000));
                // The completion callback must not fire during the 500 ms after pausing.
                Assert.False(done.WaitOne(500));
                Assert.True(task.FileTransferInf.UserPause);
                // A paused task stays in the active list.
                Assert.Contains(task.FileTransferInf, helper.FileTransferInfList);

                helper.ResumeTransfer(task.FileTransferInf);
                // After resuming, the file completes, and a successful task is then dropped from
                // the active list.
                Assert.True(done.WaitOne(30000));
                Assert.Equal(data, File.ReadAllBytes(target));
                Assert.Equal(FileTransferState.Successful, task.FileTransferInf.FileTransferState);
                Assert.DoesNotContain(task.FileTransferInf, helper.FileTransferInfList);
            }
        }

        [Fact]
        public void DeletedDownloadStopsAndMovesToTheDeletedList()
        {
            // The content is all zeros and is never compared; 50 chunks give roughly 0.5 s in
            // which to delete.
            byte[] data = new byte[200 * 1024];
            string url;
            using (HttpListener slow = SlowServer(data, out url))
            {
                var helper = Get<ITransferHelper>("TransferHelper");
                var canceled = new ManualResetEvent(false);
                var done = new ManualResetEvent(false);
                // The last argument is the cancel callback, which signals that the deletion
                // reached the running download.
                var task = Get<IResourceFileManager>("ResourceTaskManager").StarthttpTask(url + "file", Path.Combine(_dir, "del.bin"), "Deleted", t => done.Set(), null, t => canceled.Set());
                SpinWait.SpinUntil(() => task.FileTransferInf.Transfer.Transfered > 0, 10000);

                helper.DeleteFromFileTransferInfList(task.FileTransferInf);
                Assert.True(canceled.WaitOne(5000));
                Assert.Equal(FileTransferState.Removed, task.FileTransferInf.FileTransferState);
                Assert.Contains(task.FileTransferInf, helper.FileTransferInfDeletedList);
                Assert.DoesNotContain(task.FileTransferInf, helper.FileTransferInfList);
            }
        }


        [Fact]
        public void ADownloadInMoreSegmentsThanTheHostsTwoConnectionsFinishes()
        {
            // 2 MB is 512 chunks, so each of the four 0.5 MB segments takes about 1.3 s at the
            // server's pace.
            byte[] data = new byte[2 * 1024 * 1024];
            new Random(9).NextBytes(data);
            string url, local = Path.Combine(_dir, "four.bin");
            // MaxRetries is a static setting shared by every download, so it is saved here and
            // restored in the finally block.
            int retries = SettingsDefault.MaxRetries;
            // Ranges are on, so each segment's request gets its own 206 slice.
            using (SlowServer(data, out url, true))
            try
            {
                // With no retries, a segment that fails is not restarted, so the download must
                // finish through the downloader's own handling of segments waiting for a
                // connection.
                SettingsDefault.MaxRetries = 0;
                // Constructed only for what its constructor does, before the download starts.
                new MyDownloader.Extension.Protocols.HttpFtpProtocolExtension();
                // Four segments of 0.5 MB at the slow pace outlast the timeout of a segment that waits for a connection.
                var downloader = new Downloader { FileDownLoadTimeOut = 1000 };
                // The final 4 is the segment count the test is named for.
                downloader.InitialData(new ResourceLocation { URL = url + "four" }, null, local, 4);

                // The state is checked straight after Start returns with no waiting, so this test
                // requires Start to block until the download ends.
                downloader.Start();

                Assert.Equal(DownloaderState.Ended, downloader.State);
                Assert.Equal(data, File.ReadAllBytes(local));
            }
            finally { SettingsDefault.MaxRetries = retries; }
        }

        [Fact]
        public void ASecondUploadOnTheSameClientSendsTheWholeFile()
        {
            // The second file is larger than the first, so any leftover state from the first
            // upload would show up as a shortened second body.
            byte[] first = new byte[4096], second = new byte[10000];
            new Random(1).NextBytes(first);
            new Random(2).NextBytes(second);
            File.WriteAllBytes(Path.Combine(_dir, "first.bin"), first);
            File.WriteAllBytes(Path.Combine(_dir, "second.bin"), second);
            Directory.CreateDirectory(_server.Store.FilesDir);
            // The same client is reused for both uploads.
            var upload = new HttpClient();

            Assert.NotNull(upload.Upload_Request(Path.Combine(_dir, "first.bin"), _server.BaseAddress + "files/up_first?userId=u1", null));
            Assert.NotNull(upload.Upload_Request(Path.Combine(_dir, "second.bin"), _server.BaseAddress + "files/up_second?userId=u1", null));

            // The server keeps the multipart body as it came: the second file must be in it whole.
            var latin = System.Text.Encoding.GetEncoding("iso-8859-1");
            Assert.True(latin.GetString(File.ReadAllBytes(Path.Combine(_server.Store.FilesDir, "up_second"))).Contains(latin.GetString(second)));
        }

        [Fact]
        public void AnUploadSentAtOnceCallsItsCompletionHandlerAndLeavesTheList()
        {
            string local = Path.Combine(_dir, "sent.bin");
            File.WriteAllBytes(local, new byte[2048]);
            Directory.CreateDirectory(_server.Store.FilesDir);
            // The concrete type is needed for StartHttpUpload and for PauseTransfer on a task.
            var manager = (ResourceFileManager)Get<IResourceFileManager>("ResourceTaskManager");
            ResourceFileTaskInf done = null;

            var task = manager.StartHttpUpload(_server.BaseAddress + "files/up_sent", local, "Sent", t => done = t, null, null);

            // The completion handler is checked immediately with no waiting, so it must have run
            // before StartHttpUpload returned.
            Assert.Same(task, done);
            Assert.NotNull(task.Id);
            // Finished, it is no longer among the tasks that can be paused.
            Assert.False(manager.PauseTransfer(task));
        }

        [Fact]
        public void APauseButtonThatTheBranchKeepsDisabledStaysSoWhileTheUploadRuns()
        {
            // Three pieces of global state are saved here and restored in the finally block.
            ProductPrj program = GlobalVariant.Instance.ProductProject;
            ConfigAppSettingsHelper settings = ConfigAppSettingsHelper.GetInstance();
            string branch = settings.GetStringValue("branchType", "common");
            // A private static singleton field; setting it to null makes the next access rebuild
            // it under the changed branch setting, and the finally block clears it again so that
            // no instance built for this branch remains.
            FieldInfo types = typeof(XMlHelperForVType).GetField("_Instance", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            string local = Path.Combine(_dir, "class.bin");
            File.WriteAllBytes(local, new byte[8192]);
            Directory.CreateDirectory(_server.Store.FilesDir);
            try
            {
                // The branch whose pause button stays disabled for transfers of this product.
                settings.SetStringValue("branchType", "selbevex");
                types.SetValue(null, null);
                // The setter is invoked through reflection, and a new default ProductPrj is
                // installed for the test.
                typeof(GlobalVariant).GetProperty("ProductProject").SetValue(GlobalVariant.Instance, new ProductPrj());
                var upload = new HttpClient();
                using (var form = new Form())
                {
                    var row = new UcFileTransferingItem();
                    form.Controls.Add(row);
                    form.Show();
                    // The row is bound before the upload starts, so it observes the transfer
                    // through the shared HttpClient.
                    row.InitialData(new FileTransferInf { Title = "Class", Transfer = upload, FileTransferDirection = FileTransferDirection.Upload, fileTransferProduct = FileTransferProduct.App_yixunketang });

                    upload.Upload_Request(local, _server.BaseAddress + "files/up_class?userId=u1", null);

                    Func<string, object> field = name => typeof(UcFileTransferingItem).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(row);
                    // The bar's total equals the 8192-byte file.
                    Assert.Equal(8192L, ((FileTransfersBar)field("fileTransfersBar")).TotalTransfersSize);
                    Assert.False(((Control)field("btnPause")).Enabled);
                }
            }
            finally
            {
                settings.SetStringValue("branchType", branch);
                types.SetValue(null, null);
                typeof(GlobalVariant).GetProperty("ProductProject").SetValue(GlobalVariant.Instance, program);
            }
        }

        [Fact]
        public void APaidBookFromTheShopDownloadsIntoTheBookFolder()
        {
            // 100 KB of bytes seeded with 102400, stored under the name the commodity's ID_ENTITY
            // refers to.
            byte[] data = ServerFile("p_b1", 100 * 1024);
            _server.Store.Add("commodities", new JObject { ["com_id"] = "b1", ["com_name"] = "Book one", ["com_type"] = "1", ["ID_ENTITY"] = "p_b1", ["size"] = data.Length });
            // Add returns the stored record, whose "id" identifies the order that is then marked
            // paid.
            _server.MarkOrderPaid((string)_server.Store.Add("orders", new JObject { ["userId"] = "u1", ["comId"] = "b1", ["state"] = "unpaid" })["id"]);
            var books = (DorlaTo.TransferTool.TransferManager.BookTaskManager)Get<IBookTaskManager>("BookTaskManager");
            var done = new ManualResetEvent(false);
            // The handler is kept in a variable so the finally block can detach it from the shared
            // manager.
            EventHandler<BookTaskEventArgs> completed = (s, e) => done.Set();
            books.BookTaskCompeleted += completed;
            try
            {
                // The detail page's 立即下载 of a paid book: the package comes from the server's deviceType "0" source.
                new DorlaTo.ModelService.Service.ShopService().DownloadFile("b1", data.Length, "p_b1", false);

                Assert.True(done.WaitOne(30000));
                // The file name is the user id, an underscore, the commodity id and ".epub",
                // giving u1_b1.epub.
                Assert.Equal(data, File.ReadAllBytes(Path.Combine(books.BookPath, "u1_b1.epub")));
            }
            finally
            {
                books.BookTaskCompeleted -= completed;
                // The book is removed so it does not remain in the book folder.
                File.Delete(Path.Combine(books.BookPath, "u1_b1.epub"));
            }
        }

        [Fact]
        public void NoticeCentreListsTheOrganisationsNoticesAndReadsOne()
        {
            // Two notices for different organisations, so the listing's filter by organisation can
            // be checked.
            _server.Store.Add("notices", new JObject { ["orgID"] = "o1", ["title"] = "Sports day", ["abstarct"] = "Friday", ["memo"] = "Sports day is on Friday.", ["send_time"] = "2026-05-01 08:00:00" });
            _server.Store.Add("notices", new JObject { ["orgID"] = "o2", ["title"] = "Other school", ["memo"] = "-", ["send_time"] = "2026-05-02 08:00:00" });
            MyApp.NetworkContext.SetNetworkState(1);
            var service = GetNoticeService.GetInstance();

            var page = service.GetNoticeList("o1", 10, 1, "27");

            // Single throws unless exactly one notice has this title.
            var notice = page.result.Single(n => n.title == "Sports day");
            Assert.DoesNotContain(page.result, n => n.title == "Other school");
            Assert.Equal("2026-05-01 08:00:00", notice.publishTime);
            // A click on the title reads the notice by the annid of its row.
            Assert.Equal("Sports day is on Friday.", service.GetNotice(notice.annid));
        }
    }

    /// <summary>The download history of the transfer tool on a database of its own.</summary>
    [Collection("DorlaTo database")]
    public class DownloadRecordTests : IDisposable
    {
        /// <summary>
        /// A per-instance folder, so each test works on its own database file.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "dorlato_dl_" + Guid.NewGuid().ToString("N"));

        public DownloadRecordTests()
        {
            // DataBaseFile is static, so every helper created afterwards uses this file; the
            // collection attribute keeps classes that share it from running in parallel.
            SqliteDBHelper.DataBaseFile = Path.Combine(_dir, SqliteDBHelper.DataBaseName);
        }

        public void Dispose()
        {
            SqliteDBHelper.DataBaseFile = null;
            // An IOException during cleanup, such as a file still in use, is ignored.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Builds a completed record whose title and temp file name both equal the id.
        /// </summary>
        static downloadrecorder Record(string id, string user, TransferTyp type)
        {
            return new downloadrecorder { id = id, user_id = user, TransferTyp = type, title = id, url = "http://x/" + id, tempfilename = id, starttime = "2026-01-01 08:00:00", endtime = "2026-01-01 08:01:00", downloadrecorderStatus = downloadrecorderStatus.Completed };
        }

        [Fact]
        public void RecordsAreListedPerUserAndKindAndDeletedById()
        {
            var db = new downloadrecorderDBHelper();
            db.AddFtp(Record("d1", "u1", TransferTyp.HttpDownload));
            db.AddFtp(Record("d2", "u1", TransferTyp.FtpUpload));
            db.AddFtp(Record("d3", "u2", TransferTyp.HttpDownload));
            // The current user is set after the records are added, and listing filters by it.
            GlobalVariant.Instance.User = new app_user { id = "u1" };

            // Only d1 qualifies, because d2 is a different kind and d3 belongs to another user.
            Assert.Equal(new[] { "d1" }, db.GetAlldownloadrecorder(TransferTyp.HttpDownload).Select(r => r.id).ToArray());
            db.DeleteddownloadrecorderbyId("d1");
            Assert.Empty(db.GetAlldownloadrecorder(TransferTyp.HttpDownload));
            Assert.Null(db.GetdownloadrecorderbyId("d1"));
            // Deleting by id removes only that record.
            Assert.NotNull(db.GetdownloadrecorderbyId("d2"));
        }
    }
}
