/*
 * Gives popups a borderless, centered window that stays off the taskbar. The window moves while
 * the left button is held on its bare surface, closes on Escape, and outlines itself with a
 * one-pixel frame in BorderColor. The drag flag and grab point are shared by the three mouse
 * overrides.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.CustomControl.Controls.CommonBaseDlg
{
    /// <summary>
    /// 无边框弹出窗体基类：按住窗体空白处可拖动，Esc 关闭，画一像素边框。
    /// </summary>
    public class PopupWindowBase : Form
    {
        private Point _dragStart;
        private bool _dragging;

        public PopupWindowBase()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            // KeyPreview lets Escape reach OnKeyDown even while a child control has the focus.
            this.KeyPreview = true;
            this.ShowInTaskbar = false;
            this.BorderColor = Color.FromArgb(200, 200, 200);
        }

        /// <summary>边框颜色</summary>
        public Color BorderColor { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // base.OnKeyDown raises KeyDown first, so a KeyDown handler that sets Handled keeps
            // the popup open.
            if (e.KeyCode == Keys.Escape && !e.Handled)
                this.Close();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                _dragging = true;
                _dragStart = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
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
            // The size is reduced by one because a one-pixel pen draws one pixel past the given
            // width and height. On a 300 by 200 form the frame covers columns 0 to 299 and rows 0
            // to 199.
            using (Pen p = new Pen(BorderColor))
                e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }
    }
}
