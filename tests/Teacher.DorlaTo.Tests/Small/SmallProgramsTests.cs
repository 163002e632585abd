/*
 * Tests for several small programs of the suite, each driven through its entry point or handler
 * rather than through the user interface, using reflection wherever the member is non-public. The
 * Swf player's Main is run on a thread of its own and read back through an Idle handler. The
 * updater's download handler and branch lookup, the draw tool's blackboard button and the
 * sketchpad's paging and search are also exercised. The HTTP downloader is pointed at a loopback
 * server that answers once and then closes. Each test makes its own input under the temporary
 * folder (a zip, an XML catalogue, a port) and checks the files, properties or exceptions that
 * result.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CheckUpdate.Service;
using DownLoadHttp2;
using DrawTool.BaseClass;
using DrawTool.BLL;
using ExquisiteSketchpad.controls;
using Ionic.Zip;
using Teacher.DorlaTo.Updater;
using WeifenLuo.WinFormsUI.FlashCtrl;
using Xunit;

namespace DorlaTo.Tests.Small
{
    /// <summary>
    /// Every test builds its own files under a Guid-named temporary path, so tests do not share
    /// data on disk.
    /// </summary>
    public class SmallProgramsTests
    {
        /// <summary>Runs the Swf player's Main and returns the file its window was opened with.</summary>
        static string SwfOpens(params string[] args)
        {
            // Stays null if no player window shows up before the join times out, and the Equal
            // asserts then fail on null.
            string path = null;
            // Runs when the player's message loop is idle, which happens once its form is up.
            // Closing the form ends that loop, so Main returns and the thread can finish.
            EventHandler idle = (s, e) =>
            {
                var form = Application.OpenForms.OfType<FrmFlashPlayerEx>().FirstOrDefault();
                if (form != null) { path = form.FileName; form.Close(); }
            };
            // A thread of its own, so that a message loop ended by an earlier test doesn't end this one.
            var thread = new System.Threading.Thread(() =>
            {
                // Subscribed inside the new thread, because WinForms raises Idle for the thread
                // that subscribed, which is the thread running the player's loop.
                Application.Idle += idle;
                try
                {
                    // The args array is wrapped in an object[] so that it binds to Main's single
                    // string[] parameter. If the assembly cannot be loaded, GetType returns null
                    // and this line throws.
                    Type.GetType("DorlaTo.Swf.Program, Teacher.DorlaTo.Swf")
                        .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
                }
                finally { Application.Idle -= idle; }
            });
            // WinForms windows and their message loop need a single-threaded apartment.
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            // Waits at most 30 s. If the wait times out, whatever path was captured so far is
            // returned.
            thread.Join(30000);
            return path;
        }

        [Fact]
        public void SwfPlayerOpensItsOneArgumentAndAnEmptyPathOtherwise()
        {
            // Exactly one argument is taken as the file. The next two lines check that both no
            // argument and two arguments give an empty FileName.
            Assert.Equal("/tmp/lesson.swf", SwfOpens("/tmp/lesson.swf"));
            Assert.Equal("", SwfOpens());
            Assert.Equal("", SwfOpens("a.swf", "b.swf"));
        }

        [Fact]
        public void UpdaterUnpacksTheDownloadedPackageAndStartsItsUpdateExeNext()
        {
            // The "N" format gives 32 hex digits with no hyphens, which makes a unique folder
            // name.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string zipPath = Path.Combine(dir, "update.zip");
            using (var zip = new ZipFile())
            {
                // Tiny payloads are enough, because the test only checks where the entries land
                // and that their bytes survive.
                zip.AddEntry("update.exe", new byte[] { 1 });
                zip.AddEntry("bin/Teacher.DorlaTo.Common.dll", new byte[] { 2, 3 });
                zip.Save(zipPath);
            }
            // The handler reads the downloaded package's location from this shared setting.
            GlobalVariant.Instance.UpdateAppPath = zipPath;
            // Calls the private completion handler directly, as if the download had just finished
            // with "ok".
            typeof(UpdateService).GetMethod("downloadComplete", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(UpdateService.Instance, new object[] { "ok" });

            // The entries are unpacked next to the zip and keep their subfolder, so "bin/…" ends
            // up in dir/bin.
            Assert.Equal(new byte[] { 2, 3 }, File.ReadAllBytes(Path.Combine(dir, "bin", "Teacher.DorlaTo.Common.dll")));
            // After unpacking, the same setting points at the package's update.exe, which is the
            // program to start next.
            Assert.Equal(Path.Combine(dir, "update.exe"), GlobalVariant.Instance.UpdateAppPath);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void UpdaterRestartsTheClientThatBelongsToTheBranch()
        {
            MethodInfo appName = typeof(GlobalVariant).Assembly.GetType("Teacher.DorlaTo.Updater.Program")
                .GetMethod("getAppName", BindingFlags.NonPublic | BindingFlags.Static);
            // Only "common" maps to the Start program. "common2x" and any unknown branch both fall
            // back to Teacher.exe.
            Assert.Equal("Teacher.DorlaTo.Start.exe", appName.Invoke(null, new object[] { "common" }));
            Assert.Equal("Teacher.exe", appName.Invoke(null, new object[] { "common2x" }));
            Assert.Equal("Teacher.exe", appName.Invoke(null, new object[] { "no-such-branch" }));
        }

        [Fact]
        public void DrawToolBlackboardButtonReachesTheBlackboardStarter()
        {
            // Calling the click handler directly should leave the shared AppsOperate instance set
            // to the blackboard type.
            new ExecuteOperate().btnBlackBoard_Click();
            Assert.Equal(DrawType.Blackboard, AppsOperate.getInstance().type);
        }

        [Fact]
        public void SketchpadPagesTheRecommendedBoardsAndSearchesThem()
        {
            // The catalogue has 12 files in one module: eleven named 图1…图11 and one named 圆. A
            // search for 圆 should match one file and a search for 图 should match eleven.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, "<Sketchpad><Module Name=\"图形\">"
                + string.Concat(Enumerable.Range(1, 11).Select(i => "<File Name=\"图" + i + "\" Key=\"" + i + ".llhb\"/>"))
                + "<File Name=\"圆\" Key=\"c.llhb\"/></Module></Sketchpad>");
            ExquisiteSketchpad.Common.CommonDefine.PrimaryFile = file;
            ExquisiteSketchpad.Common.CommonDefine.App = Path.GetTempPath();
            using (var form = new ExquisiteSketchpad.MainFrom())
            {
                form.Show();
                // Find with searchAllChildren true looks through nested controls, and [0] throws
                // if the panel is missing.
                var tiles = form.Controls.Find("flpFiles", true)[0].Controls;
                // The window opens maximized: a page holds as many tiles as fit the list, fewer than 12.
                Assert.InRange(tiles.OfType<ExperimentItemUc>().Count(), 1, 11);

                form.Controls.Find("txtQuery", true)[0].Text = "圆";
                ((Button)form.Controls.Find("queryBtn", true)[0]).PerformClick();
                Assert.Equal(new[] { "圆" }, tiles.OfType<ExperimentItemUc>().Select(t => t.ThumbnailText));

                // The next arrow pages through the search result, not through the whole topic.
                form.Controls.Find("txtQuery", true)[0].Text = "图";
                ((Button)form.Controls.Find("queryBtn", true)[0]).PerformClick();
                // Collects the first page of the 图 search. The pages that follow are appended to
                // it in order.
                var seen = tiles.OfType<ExperimentItemUc>().Select(t => t.ThumbnailText).ToList();
                var pager = form.Controls.Find("pagePnl", true)[0].Controls;
                // The last PageControlUc in the pager panel is taken as the "next" arrow, and
                // clicking stops once it is disabled. The final assert needs exactly 图1…图11 in
                // order: no tile may repeat and 圆 must not appear.
                for (PageControlUc next; (next = pager.OfType<PageControlUc>().Last()).Enabled; )
                {
                    // OnClick is protected, so it is called through reflection to raise Click on
                    // the arrow.
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(next, new object[] { EventArgs.Empty });
                    seen.AddRange(tiles.OfType<ExperimentItemUc>().Select(t => t.ThumbnailText));
                }
                Assert.Equal(Enumerable.Range(1, 11).Select(i => "图" + i), seen);
                form.Close();
            }
            File.Delete(file);
        }

        [Fact]
        public void HttpDownloadWhoseServerGoesAwayFailsAndLeavesNoFile()
        {
            // A server that answers the size probe and then stops, before the download itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the OS choose a free port, which is read back from LocalEndpoint when
            // the URL is built.
            listener.Start();
            var server = new System.Threading.Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    // A single Read takes in the request without parsing it. Any request gets the
                    // same answer.
                    client.GetStream().Read(new byte[4096], 0, 4096);
                    // A complete 10-byte response with Connection: close, which serves as the
                    // answer to the size probe.
                    byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 10\r\nConnection: close\r\n\r\n0123456789");
                    client.GetStream().Write(answer, 0, answer.Length);
                }
                // After one connection the listener stops, so a second request from the downloader
                // finds nothing listening.
                listener.Stop();
            });
            server.Start();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");
            string url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/package.zip";

            // The last two arguments are passed as null. The download is expected to end in a
            // WebException rather than hang or return.
            Assert.Throws<WebException>(() => new HttpDownLoad().httpDownFile(url, file, null, null));
            // A failed download must not leave a partial target file behind.
            Assert.False(File.Exists(file));
            // Waits for the server thread, at most 30 s, so it does not outlive the test.
            server.Join(30000);
        }
    }
}
