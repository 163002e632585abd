/*
 * A fixed-size progress window with a caption label and a progress bar, both of which other
 * threads can update through SetCaption and SetProgressValue. When the form loads, it removes one
 * entry from its window's system menu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DorlaTo.Common.Res;

namespace DorlaTo.Core.Tools {
    public class FrmSWRDown : Form {
        /// <summary>
        /// Win32 flag telling RemoveMenu to treat nPosition as a zero-based index rather than a
        /// command ID.
        /// </summary>
        public const int MF_BYPOSITION = 1024;

        private IContainer components;
        private Label captionlbl;
        private ProgressBar proBar;
        private Label label1;

        #region Api Methods
        [DllImport("user32", EntryPoint = "RemoveMenu")]
        public static extern int RemoveMenu(IntPtr hMenu, int nPosition, int wFlags);

        [DllImport("user32", EntryPoint = "GetSystemMenu")]
        public static extern IntPtr GetSystemMenu(IntPtr hwnd, int bRevert);
        #endregion

        public FrmSWRDown() {
            Icon = Icon.FromHandle(ImageResource.core_setup_logo.GetHicon());
            InitializeComponent();
            Registor();
            label1.Text = "正在下载SWR数字化实验室，请不要在此过程中关闭或重启计算机";
        }

        private void Registor() {
            this.Load += MainView_Load;
        }

        private void MainView_Load(object sender, EventArgs e) {
            // Removes the item at index 6 of the system menu; this runs on Load, after the window
            // handle exists.
            RemoveMenu(GetSystemMenu(this.Handle, 0), 6, MF_BYPOSITION);
        }

        public void SetCaption(string caption) {
            if (captionlbl.InvokeRequired) {
                // Invoke blocks until the UI thread reruns this method, where InvokeRequired is
                // then false.
                Invoke(new MethodInvoker(() => { SetCaption(caption); }));
                return;
            }
            captionlbl.Text = caption;
        }

        public void SetProgressValue(int progress, bool isMarquee = false) {
            if (proBar.InvokeRequired) {
                Invoke(new MethodInvoker(() => { SetProgressValue(progress, isMarquee); }));
                return;
            }
            // The value must lie within the bar's Minimum and Maximum, or the setter throws.
            proBar.Value = progress;
            // Marquee is only ever switched on here; later calls with false leave it in marquee
            // style.
            if (isMarquee) {
                proBar.Style = ProgressBarStyle.Marquee;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSWRDown));
            captionlbl = new Label();
            proBar = new ProgressBar();
            label1 = new Label();
            this.SuspendLayout();
            resources.ApplyResources(captionlbl, "captionlbl");
            captionlbl.Name = "captionlbl";
            resources.ApplyResources(proBar, "proBar");
            proBar.Name = "proBar";
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(label1);
            this.Controls.Add(proBar);
            this.Controls.Add(captionlbl);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
