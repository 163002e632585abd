/*
 * Builds a borderless window with a 40-pixel title strip docked at the top and a content panel
 * filling the rest, and lets the strip stand in for the missing system caption. Pressing the left
 * button on the strip starts a drag that moves the form with the mouse until the button is
 * released. Double-clicking the strip switches between maximized and normal. The drag flag and
 * grab point are shared by the three mouse handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.CustomControl.Controls.CommonBaseDlg
{
    /// <summary>
    /// 云窗口基类：上部标题栏 pnlTitle(左侧 picLogo，可拖动窗体，双击最大化/还原)，其余为内容区 pnlContent。
    /// CloseWin 关闭窗体，子类可重写以先释放内容。
    /// </summary>
    public class FrmCloudWin : Form
    {
        protected Panel pnlTitle;
        protected Panel pnlContent;
        protected PictureBox picLogo;
        private Point _dragStart;
        private bool _dragging;

        public FrmCloudWin()
        {
            this.pnlTitle = new Panel();
            this.pnlContent = new Panel();
            this.picLogo = new PictureBox();
            ((ISupportInitialize)(this.picLogo)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            this.picLogo.Location = new Point(8, 4);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new Size(32, 32);
            this.picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.picLogo.TabStop = false;
            this.pnlTitle.Controls.Add(this.picLogo);
            this.pnlTitle.Dock = DockStyle.Top;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Height = 40;
            this.pnlTitle.MouseDown += new MouseEventHandler(this.pnlTitle_MouseDown);
            this.pnlTitle.MouseMove += new MouseEventHandler(this.pnlTitle_MouseMove);
            this.pnlTitle.MouseUp += new MouseEventHandler(this.pnlTitle_MouseUp);
            this.pnlTitle.DoubleClick += new EventHandler(this.pnlTitle_DoubleClick);
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.Name = "pnlContent";
            this.ClientSize = new Size(1024, 700);
            // The fill panel is added before the top-docked strip because docking lays out the
            // last-added control first. This gives the strip its 40 pixels and leaves the content
            // panel only the remaining space, instead of running under the strip.
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmCloudWin";
            ((ISupportInitialize)(this.picLogo)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>关闭窗口</summary>
        public virtual void CloseWin()
        {
            this.Close();
        }

        private void pnlTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // A maximized window does not start a drag; double-click the strip to restore it
            // first.
            if (e.Button != MouseButtons.Left || WindowState == FormWindowState.Maximized) return;
            _dragging = true;
            _dragStart = e.Location;
        }

        private void pnlTitle_MouseMove(object sender, MouseEventArgs e)
        {
            // e is relative to the strip, which moves with the form, so the offset from the grab
            // point equals the mouse movement. Grabbing at (100, 10) and moving to (130, 15)
            // shifts the form 30 right and 5 down, which keeps the grab point under the cursor.
            if (_dragging)
                this.Location = new Point(this.Left + e.X - _dragStart.X, this.Top + e.Y - _dragStart.Y);
        }

        private void pnlTitle_MouseUp(object sender, MouseEventArgs e)
        {
            _dragging = false;
        }

        private void pnlTitle_DoubleClick(object sender, EventArgs e)
        {
            this.WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }
    }
}
