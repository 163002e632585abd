/*
 * Builds a white borderless dialog whose top 40 pixels act as a title bar. The form draws its Text
 * there and carries minimize and close pictures at the right end. It moves with the mouse while
 * the left button is held down in that strip. A flag and a grab point, shared by the three mouse
 * overrides, track the drag: only presses inside the strip start one, and any release ends it. The
 * close picture gets its default image at load time unless one is already set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Res;

namespace DorlaTo.CustomControl.Controls.CommonBaseDlg
{
    /// <summary>
    /// 带标题栏的无边框对话框：右上角有最小化(pbxMin)和关闭(pbxClose)按钮，标题栏可拖动窗体。
    /// </summary>
    public class FrmVFourDlg : Form
    {
        public const int TitleHeight = 40;

        protected PictureBox pbxClose;
        protected PictureBox pbxMin;
        private Point _dragStart;
        private bool _dragging;

        public FrmVFourDlg()
        {
            this.pbxClose = new PictureBox();
            this.pbxMin = new PictureBox();
            ((ISupportInitialize)(this.pbxClose)).BeginInit();
            ((ISupportInitialize)(this.pbxMin)).BeginInit();
            this.SuspendLayout();
            this.pbxClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pbxClose.Cursor = Cursors.Hand;
            this.pbxClose.Name = "pbxClose";
            this.pbxClose.Size = new Size(30, 30);
            this.pbxClose.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pbxClose.TabStop = false;
            this.pbxClose.Click += new EventHandler(this.pbxClose_Click);
            this.pbxMin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pbxMin.Cursor = Cursors.Hand;
            this.pbxMin.Name = "pbxMin";
            this.pbxMin.Size = new Size(30, 30);
            this.pbxMin.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pbxMin.TabStop = false;
            this.pbxMin.Click += new EventHandler(this.pbxMin_Click);
            this.ClientSize = new Size(600, 400);
            // Both positions are taken from the 600-pixel client width, which puts close at x 560
            // and minimize at x 520. The right anchor keeps both at the same distance from the
            // right edge when a subclass resizes the dialog.
            this.pbxClose.Location = new Point(this.ClientSize.Width - 40, 5);
            this.pbxMin.Location = new Point(this.ClientSize.Width - 80, 5);
            this.Controls.Add(this.pbxMin);
            this.Controls.Add(this.pbxClose);
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = Color.White;
            this.Name = "FrmVFourDlg";
            ((ISupportInitialize)(this.pbxClose)).EndInit();
            ((ISupportInitialize)(this.pbxMin)).EndInit();
            this.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            // This step is skipped in the designer and whenever an image is already set, so a
            // subclass or caller can supply its own picture before the form loads.
            if (!DesignMode && pbxClose.Image == null)
                pbxClose.Image = ImageResource.massageBigDlg_close_up;
            base.OnLoad(e);
        }

        public void SetMinVisible(bool visible)
        {
            pbxMin.Visible = visible;
        }

        public void SetCloseVisible(bool visible)
        {
            pbxClose.Visible = visible;
        }

        private void pbxClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pbxMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only presses on the form's own surface arrive here, not presses on the two pictures,
            // and of those only presses above TitleHeight start a drag.
            if (e.Button == MouseButtons.Left && e.Y < TitleHeight)
            {
                _dragging = true;
                _dragStart = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // The form shifts by the mouse's distance from the grab point, which keeps that point
            // under the cursor.
            if (_dragging)
                this.Location = new Point(this.Left + e.X - _dragStart.X, this.Top + e.Y - _dragStart.Y);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragging = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The text area starts at x 12 and stops 100 pixels short of the right edge so it
            // clears the buttons: at width 600 it spans 12 to 512, ending before minimize at 520.
            // A long title ends in an ellipsis, and Math.Max keeps the width from going negative
            // on a very narrow form.
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(12, 0, Math.Max(0, Width - 100), TitleHeight), Color.FromArgb(66, 66, 66),
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
