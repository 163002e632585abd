/*
 * Shows a compact pager: a left arrow, a "current/total" label and a right arrow. The total page
 * count comes from RecordCount and PageSize. OnLayout sizes the two arrow zones, which mouse moves
 * use for hover colouring and clicks use to step pages. Stepping goes through PrevPage or NextPage
 * to SetCurrentPage, the only path that raises PageChanged. Setting CurrentPage or calling
 * InitPageInfo only repaints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls.ViewPager;

namespace DorlaTo.Common.Controls.TrunPage
{
    /// <summary>
    /// 分页条："&lt;  当前页/总页数  &gt;"。点左右箭头翻页并引发 PageChanged；
    /// 设置 CurrentPage 只改变显示，不引发事件。
    /// </summary>
    public class CustomPaging : UserControl
    {
        private int _currentPage = 1;
        private int _pageSize = 10;
        private int _recordCount;
        private Rectangle _prevRect, _nextRect;
        /// <summary>
        /// Records which arrow the mouse is over, so only a change of hover triggers a repaint.
        /// </summary>
        private int _hot = 0; // -1 左箭头, 1 右箭头

        public event PageChangedEventHandler PageChanged;

        public CustomPaging()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            Size = new Size(113, 29);
        }

        /// <summary>当前页(从1开始)</summary>
        [DefaultValue(1)]
        public int CurrentPage
        {
            get { return _currentPage; }
            // Only the lower bound is enforced here. A page beyond PageCount is kept, and painting
            // shows it as the last page.
            set { _currentPage = value < 1 ? 1 : value; Invalidate(); }
        }

        /// <summary>每页记录数</summary>
        [DefaultValue(10)]
        public int PageSize
        {
            get { return _pageSize; }
            set { _pageSize = value < 1 ? 1 : value; Invalidate(); }
        }

        /// <summary>总记录数</summary>
        public int RecordCount
        {
            get { return _recordCount; }
            set { _recordCount = value < 0 ? 0 : value; Invalidate(); }
        }

        /// <summary>总页数，至少为1</summary>
        [Browsable(false)]
        public int PageCount
        {
            // Ceiling division: 25 records at 10 per page give (25 + 9) / 10 = 3. Zero records
            // still count as 1 page.
            get { return Math.Max(1, (_recordCount + _pageSize - 1) / _pageSize); }
        }

        /// <summary>
        /// 设置记录总数和每页记录数；当前页超过总页数时改为最后一页。
        /// </summary>
        public void InitPageInfo(int recordCount, int pageSize)
        {
            _recordCount = recordCount < 0 ? 0 : recordCount;
            _pageSize = pageSize < 1 ? 1 : pageSize;
            // Shrinking the data moves the current page back: page 5 with 25 records at 10 per
            // page becomes page 3.
            if (_currentPage > PageCount) _currentPage = PageCount;
            Invalidate();
        }

        /// <summary>
        /// 跳到指定页并引发 PageChanged。
        /// </summary>
        public void SetCurrentPage(int page)
        {
            // The setter clamps values below 1, and the event is raised even if the page did not
            // change.
            CurrentPage = page;
            OnPageChanged(EventArgs.Empty);
        }

        /// <summary>上一页；已在第一页时不做任何事</summary>
        public bool PrevPage()
        {
            if (_currentPage <= 1) return false;
            SetCurrentPage(_currentPage - 1);
            return true;
        }

        /// <summary>下一页；已在最后一页时不做任何事</summary>
        public bool NextPage()
        {
            if (_currentPage >= PageCount) return false;
            SetCurrentPage(_currentPage + 1);
            return true;
        }

        protected virtual void OnPageChanged(EventArgs e)
        {
            if (PageChanged != null) PageChanged(this, e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Each arrow zone is a quarter of the width, at most 24 pixels. The default 113-pixel
            // width gives 24, so the prev arrow spans 0..24, the next arrow 89..113 and the text
            // 24..89.
            int w = Math.Min(24, Width / 4);
            _prevRect = new Rectangle(0, 0, w, Height);
            _nextRect = new Rectangle(Width - w, 0, w, Height);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int hot = _prevRect.Contains(e.Location) ? -1 : _nextRect.Contains(e.Location) ? 1 : 0;
            // Hot is -1 over the left arrow, 1 over the right arrow and 0 elsewhere.
            if (hot != _hot) { _hot = hot; Invalidate(); }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hot = 0;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            // PrevPage and NextPage already ignore clicks on the first or last page.
            if (_prevRect.Contains(e.Location)) PrevPage();
            else if (_nextRect.Contains(e.Location)) NextPage();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawArrow(g, _prevRect, true, _currentPage > 1, _hot == -1);
            // An arrow is greyed when there is no page in its direction.
            DrawArrow(g, _nextRect, false, _currentPage < PageCount, _hot == 1);
            Rectangle text = new Rectangle(_prevRect.Right, 0, Math.Max(0, _nextRect.Left - _prevRect.Right), Height);
            TextRenderer.DrawText(g, string.Format("{0}/{1}", Math.Min(_currentPage, PageCount), PageCount), Font, text, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        private static void DrawArrow(Graphics g, Rectangle r, bool left, bool enabled, bool hot)
        {
            // The arrow's half-height s is a quarter of the zone's smaller side, at least 3. A
            // 24x29 zone gives s = 6; centred at (12, 14), the left arrow's points are (15, 8),
            // (9, 14) and (15, 20).
            int cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2, s = Math.Max(3, Math.Min(r.Width, r.Height) / 4);
            Point[] pts = left
                ? new[] { new Point(cx + s / 2, cy - s), new Point(cx - s / 2, cy), new Point(cx + s / 2, cy + s) }
                : new[] { new Point(cx - s / 2, cy - s), new Point(cx + s / 2, cy), new Point(cx - s / 2, cy + s) };
            Color c = !enabled ? Color.Silver : hot ? Color.FromArgb(0, 122, 204) : Color.FromArgb(102, 102, 102);
            using (SolidBrush b = new SolidBrush(c))
                g.FillPolygon(b, pts);
        }
    }
}
