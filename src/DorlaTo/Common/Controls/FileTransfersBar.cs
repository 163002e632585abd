/*
 * Draws a file transfer progress bar from two byte counts. The setters clamp both counts to zero
 * or more and repaint. Percent turns the counts into 0..100, and ProgressRectangle sizes the
 * filled part from Percent inside a 1 px border. FileTransfersBarEx keeps that painting and draws
 * a bevelled frame and a darker line under the filled part on top of it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Common.Controls
{
    /// <summary>
    /// 文件传输进度条：按 TotalTransfersSize / FileSize 画进度，并显示百分比。
    /// </summary>
    public class FileTransfersBar : Control
    {
        private long _fileSize;
        private long _totalTransfersSize;

        public FileTransfersBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            ProgressBarColor = Color.FromArgb(76, 175, 80);
            ProgressBarTextColor = Color.Black;
            BorderColor = Color.FromArgb(200, 200, 200);
            BackColor = Color.White;
            Size = new Size(200, 14);
        }

        /// <summary>文件总字节数</summary>
        public long FileSize
        {
            get { return _fileSize; }
            // Negative sizes become 0, and a zero size makes Percent 0 however much has been sent.
            set { _fileSize = Math.Max(0, value); Invalidate(); }
        }

        /// <summary>已传输的字节数</summary>
        public long TotalTransfersSize
        {
            get { return _totalTransfersSize; }
            set { _totalTransfersSize = Math.Max(0, value); Invalidate(); }
        }

        /// <summary>已完成的百分比(0..100)</summary>
        [Browsable(false)]
        public int Percent
        {
            get
            {
                if (_fileSize <= 0) return 0;
                // Integer division rounds down and the result is capped, so sending more than
                // FileSize still shows 100. For example, 512 of 2048 bytes gives 51200 / 2048 =
                // 25.
                return (int)Math.Min(100L, _totalTransfersSize * 100L / _fileSize);
            }
        }

        /// <summary>
        /// These colours do not invalidate; a change shows on the next repaint.
        /// </summary>
        public Color ProgressBarColor { get; set; }
        public Color ProgressBarTextColor { get; set; }
        public Color BorderColor { get; set; }

        /// <summary>进度部分的矩形</summary>
        protected Rectangle ProgressRectangle
        {
            // For example, a 200 px wide bar at 25% fills 198 × 25 / 100 = 49 px from x 1. The
            // width is scaled from the inner 198 px, so 100% reaches the border.
            get { return new Rectangle(1, 1, (Width - 2) * Percent / 100, Height - 2); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Paints in this order: background, filled part, border, then the percentage text
            // centred across the whole control.
            using (SolidBrush back = new SolidBrush(BackColor))
                g.FillRectangle(back, ClientRectangle);
            using (SolidBrush bar = new SolidBrush(ProgressBarColor))
                g.FillRectangle(bar, ProgressRectangle);
            using (Pen border = new Pen(BorderColor))
                g.DrawRectangle(border, 0, 0, Width - 1, Height - 1);
            TextRenderer.DrawText(g, Percent + "%", Font, ClientRectangle, ProgressBarTextColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }

    /// <summary>
    /// 立体边框的文件传输进度条：上、下、内边框和进度条底部分别着色。
    /// </summary>
    public class FileTransfersBarEx : FileTransfersBar
    {
        /// <summary>
        /// Only the frame colours are set here; the fill, text and plain border colours come from
        /// the base constructor.
        /// </summary>
        public FileTransfersBarEx()
        {
            BordertopColor = Color.FromArgb(160, 160, 160);
            BorderdownColor = Color.FromArgb(220, 220, 220);
            BorderdownangleColor = Color.FromArgb(200, 200, 200);
            BorderinnerColor = Color.White;
            ProgressbarbottomColor = Color.FromArgb(56, 142, 60);
        }

        public Color BordertopColor { get; set; }
        public Color BorderdownColor { get; set; }
        public Color BorderdownangleColor { get; set; }
        public Color BorderinnerColor { get; set; }
        public Color ProgressbarbottomColor { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Everything below is drawn over the finished base picture, covering its plain border
            // with separately coloured edges.
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle p = ProgressRectangle;
            // At 0% the fill is empty, so the line under it is skipped.
            if (p.Width > 0)
                using (Pen bottom = new Pen(ProgressbarbottomColor))
                    g.DrawLine(bottom, p.Left, p.Bottom - 1, p.Right - 1, p.Bottom - 1);
            using (Pen top = new Pen(BordertopColor))
                g.DrawLine(top, 0, 0, Width - 1, 0);
            using (Pen down = new Pen(BorderdownColor))
                g.DrawLine(down, 0, Height - 1, Width - 1, Height - 1);
            using (Pen angle = new Pen(BorderdownangleColor))
            {
                g.DrawLine(angle, 0, 0, 0, Height - 1);
                g.DrawLine(angle, Width - 1, 0, Width - 1, Height - 1);
            }
            using (Pen inner = new Pen(BorderinnerColor))
                g.DrawRectangle(inner, 1, 1, Width - 3, Height - 3);
        }
    }
}
