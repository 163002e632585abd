/*
 * Drives the class share dialog end to end. A class owned by the session's user is seeded in the
 * server store, and a temp file is written. The dialog uploads the file for that class name and
 * its share button is clicked. The test then pumps the message loop until the store holds a class
 * share, and checks the share's class, title and stored bytes. A timer started in the constructor
 * closes any open ShareFileMsgDlg every 100 ms, so those dialogs never block the test. Dispose
 * stops the timer and deletes the file.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DorlaTo.Common.Global;
using DorlaTo.PersonalCenter.View;
using DorlaTo.Tests.Server;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DorlaTo.Tests.Personal
{
    /// <summary>
    /// The class share dialog as the class share page opens it (ScriptManager.ShowUploadDlg, page script here),
    /// against the stand-in server; its closing message is answered.
    /// </summary>
    [Collection("Platform")]
    public class ClassShareTests : TeacherSession, IClassFixture<ServerFixture>
    {
        /// <summary>
        /// A GUID in the name keeps each test instance's file apart in the shared temp folder.
        /// </summary>
        readonly string _file = Path.Combine(Path.GetTempPath(), "dorlato_share_" + Guid.NewGuid().ToString("N") + ".txt");
        /// <summary>
        /// A WinForms timer ticks only while this thread pumps messages, through DoEvents or a
        /// modal loop, which is when the message dialogs are open.
        /// </summary>
        readonly System.Windows.Forms.Timer _answer = new System.Windows.Forms.Timer { Interval = 100 };

        public ClassShareTests(ServerFixture fixture) : base(fixture)
        {
            // The transfer tool keeps its files under TEMP (the start command sets it).
            if (Environment.GetEnvironmentVariable("TEMP") == null)
                Environment.SetEnvironmentVariable("TEMP", Path.GetTempPath());
            // Constructed before the dialog is used, for the loader's own setup.
            new DorlaTo.TransferTool.LibLoader();
            _answer.Tick += (o, e) => Application.OpenForms.OfType<ShareFileMsgDlg>().ToList().ForEach(f => f.Close());
            _answer.Start();
        }

        public override void Dispose()
        {
            // Disposed first so the timer cannot fire while the file and the base session are torn
            // down.
            _answer.Dispose();
            File.Delete(_file);
            base.Dispose();
        }

        [Fact]
        public void ASharedFileIsUploadedAndRecordedForTheChosenClass()
        {
            // s_creator_id is the logged-in user, so the class belongs to this session's teacher.
            Store.Add("classes", new JObject { ["class_id"] = "c5", ["class_name"] = "初三(5)班", ["s_creator_id"] = GlobalVariant.Instance.User.id, ["capacity"] = 10485760 }, "class_id");
            File.WriteAllText(_file, "课堂笔记");

            using (var dialog = new FrmShareFileNew(_file))
            {
                Assert.True(dialog.UploadFile("初三(5)班"));
                dialog.Show();
                ((Button)dialog.Controls.Find("shareBtn", true).Single()).PerformClick();
                // Polls at most 500 times at 20 ms, about ten seconds. Pumping messages lets the
                // upload's callbacks and the closing timer run, and the loop ends as soon as a
                // share record appears.
                for (int i = 0; i < 500 && Store.Find("class_shares").Count == 0; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }
            var share = Store.Find("class_shares").Single();
            Assert.Equal(new[] { "c5", Path.GetFileName(_file) }, new[] { (string)share["classId"], (string)share["title"] });
            // The server keeps the uploaded bytes under FilesDir with the name recorded in the
            // share, so reading that file back checks the content arrived intact.
            Assert.Equal("课堂笔记", File.ReadAllText(Path.Combine(Store.FilesDir, (string)share["filename"])));
        }
    }
}
