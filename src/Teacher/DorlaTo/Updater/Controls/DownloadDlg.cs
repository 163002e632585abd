/*
 * A fixed, borderless-control dialog that shows upgrade download progress as a bar plus a
 * percentage label. The Progress setter is the only way in, and it may be called from a download
 * thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Teacher.DorlaTo.Updater.Controls {
    /// <summary>
    /// 升级包下载进度窗口
    /// </summary>
    public class DownloadDlg : Form {
        private ProgressBar progressBar;
        private Label infoLbl;

        public DownloadDlg() {
            InitializeComponent();
        }

        /// <summary>
        /// 下载进度(0-100)，可在下载线程中设置
        /// </summary>
        public int Progress {
            get { return progressBar.Value; }
            set {
                // Out-of-range input is clamped first, so 150 shows 100% and -5 shows 0%. Once the
                // handle exists, calls from other threads are queued to the UI thread with
                // BeginInvoke and do not wait. Before that, the controls are set directly.
                int v = Math.Max(0, Math.Min(100, value));
                if (IsHandleCreated && InvokeRequired) {
                    BeginInvoke(new MethodInvoker(() => SetProgress(v)));
                } else {
                    SetProgress(v);
                }
            }
        }

        private void SetProgress(int value) {
            progressBar.Value = value;
            infoLbl.Text = string.Format("正在下载升级包 {0}%", value);
        }

        private void InitializeComponent() {
            this.progressBar = new ProgressBar();
            this.infoLbl = new Label();
            this.SuspendLayout();
            this.infoLbl.AutoSize = true;
            this.infoLbl.Location = new Point(20, 20);
            this.infoLbl.Text = "正在下载升级包 0%";
            this.progressBar.Location = new Point(20, 50);
            this.progressBar.Size = new Size(360, 22);
            this.progressBar.Minimum = 0;
            this.progressBar.Maximum = 100;
            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 100);
            this.Controls.Add(this.infoLbl);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "在线升级";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
