/*
 * Drives UpdateService.GetUpdateInfo against the fixture server, which offers a package with a
 * higher version than the configured one, but whose file it doesn't hold. The updater's
 * ConfigService singleton is replaced through reflection with an uninitialised instance that
 * carries only the server address, product, project and version. GetUpdateInfo runs on its own STA
 * thread, where a WinForms timer plays the user by accepting visible MessageBoxDlg prompts and
 * closing the window titled 提示. The test then checks that the notice appeared, that the call
 * returned false and that no update folder was left.
 */
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using CheckUpdate.Service;
using DorlaTo.Tests.Server;
using DorlaTo.Updater.Controls;
using Newtonsoft.Json.Linq;
using Teacher.DorlaTo.Updater;
using Teacher.DorlaTo.Updater.Controls;
using Teacher.DorlaTo.Updater.Service;
using Xunit;

namespace DorlaTo.Tests.Small
{
    [Collection("Platform")]
    public class UpdaterTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture _fixture;

        public UpdaterTests(ServerFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void FailedPackageDownloadTellsItAndEndsWithNothingToStart()
        {
            // The server offers a package it doesn't hold: its download fails.
            _fixture.Server.Store.Add("update_packages", new JObject { ["productType"] = "Teacher", ["projectType"] = "common", ["packageVersion"] = "9.9", ["description"] = "new", ["file"] = "missing.zip" });
            // The updater's settings (its ..\config), pointed at that server.
            ConfigService config = (ConfigService)FormatterServices.GetUninitializedObject(typeof(ConfigService));
            // GetUninitializedObject skips the constructor, so no updater config file is read and
            // only the four fields set here have values.
            config.Url = _fixture.Server.BaseAddress;
            config.ProductType = "Teacher";
            config.ProjectType = "common";
            // 1.0 is below the offered 9.9, so the server has an update to give.
            config.Version = "1.0";
            // Writing the private static _instance makes this object the singleton the updater
            // reads.
            typeof(ConfigService).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, config);
            bool told = false;
            bool restart = true;
            // The updater's download window is replaced on the worker thread, so the window
            // belongs to the thread that runs its messages.
            FieldInfo window = typeof(UpdateService).GetField("_downdlg", BindingFlags.NonPublic | BindingFlags.Instance);
            // A thread of its own for the updater's windows; the user takes the update, then answers the error box.
            Thread thread = new Thread(() =>
            {
                // A download window of this thread's own (the one the updater starts with).
                window.SetValue(UpdateService.Instance, new DownloadDlg());
                // A WinForms timer ticks on the thread whose message loop is running; here that
                // loop is the one the updater's modal windows run inside GetUpdateInfo.
                System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 100 };
                user.Tick += (s, e) =>
                {
                    for (int i = 0; i < Application.OpenForms.Count; i++)
                    {
                        Form box = Application.OpenForms[i];
                        if (box is MessageBoxDlg && box.Visible)
                        {
                            box.DialogResult = DialogResult.OK;
                        }
                        else if (box.Text == "提示")
                        {
                            told = true;
                            // BeginInvoke queues the close on the window's thread, to run after
                            // the current tick returns.
                            box.BeginInvoke(new MethodInvoker(box.Close));
                        }
                    }
                };
                user.Start();
                restart = UpdateService.Instance.GetUpdateInfo();
                user.Dispose();
                ((Form)window.GetValue(UpdateService.Instance)).Dispose();
            });
            // WinForms windows need an STA thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            // The 30-second bound turns a dialog that never closes into a failure instead of a
            // hang; after Join, the values the thread wrote to told and restart are visible here.
            Assert.True(thread.Join(30000));
            Assert.True(told);
            Assert.False(restart);
            // The folder of UpdateAppPath must not exist: the failed download left nothing to
            // start.
            Assert.False(Directory.Exists(Path.GetDirectoryName(GlobalVariant.Instance.UpdateAppPath)));
        }
    }
}
