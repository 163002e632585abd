/*
 * Pops up a borderless list of page numbers from 1 to Total beside an owning control. Clicking an
 * item or pressing Enter records that page, raises EventActionClosePageWin with it and closes the
 * window. Escape or losing focus only hides the window. OnShown places the window using
 * OwnerContrl and leaves its position alone when that is null or has no parent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Common.Controls.TrunPage
{
    /// <summary>
    /// 页码选择弹出窗：列出 1..总页数，选中一页后引发 EventActionClosePageWin(页码) 并关闭；
    /// 失去焦点时隐藏。
    /// </summary>
    public class FrmSpiltPage : Form
    {
        private readonly ListBox _list;
        private int _currentIndexPage = 1;

        public event Action<int> EventActionClosePageWin;

        public FrmSpiltPage(int total)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.BackColor = Color.White;
            this.Total = total < 1 ? 1 : total;
            _list = new ListBox();
            _list.Dock = DockStyle.Fill;
            _list.BorderStyle = BorderStyle.FixedSingle;
            _list.IntegralHeight = false;
            // Item i - 1 holds page i, which CurrentIndexPage and Choose rely on.
            for (int i = 1; i <= Total; i++)
                _list.Items.Add(i);
            _list.MouseClick += new MouseEventHandler(List_MouseClick);
            _list.KeyDown += new KeyEventHandler(List_KeyDown);
            this.Controls.Add(_list);
            int rows = Math.Min(Total, 10);
            // The height fits up to 10 rows; with more pages, the list scrolls.
            this.ClientSize = new Size(60, Math.Max(1, rows) * _list.ItemHeight + 4);
            this.Deactivate += new EventHandler(FrmSpiltPage_Deactivate);
        }

        /// <summary>总页数</summary>
        public int Total { get; private set; }

        /// <summary>弹出窗所属的页码控件，窗体显示在它的上方</summary>
        public Control OwnerContrl { get; set; }

        /// <summary>当前页(从1开始)，显示时选中该页</summary>
        public int CurrentIndexPage
        {
            get { return _currentIndexPage; }
            set
            {
                _currentIndexPage = Math.Max(1, Math.Min(Total, value));
                // The page is clamped into 1..Total before selecting, so the list index is always
                // valid.
                _list.SelectedIndex = _currentIndexPage - 1;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            AdjustLocation();
        }

        /// <summary>
        /// 把窗体放在所属控件的正上方(屏幕上方放不下时放在下方)。
        /// </summary>
        public void AdjustLocation()
        {
            if (OwnerContrl == null || OwnerContrl.Parent == null) return;
            // The owner's Location is in its parent's coordinates, so the parent converts it to
            // screen coordinates.
            Point p = OwnerContrl.Parent.PointToScreen(OwnerContrl.Location);
            int y = p.Y - this.Height;
            // With no room above the top of the screen, the window goes just below the owner
            // instead.
            if (y < 0) y = p.Y + OwnerContrl.Height;
            this.Location = new Point(p.X, y);
        }

        private void Choose()
        {
            if (_list.SelectedIndex < 0) return;
            _currentIndexPage = _list.SelectedIndex + 1;
            if (EventActionClosePageWin != null) EventActionClosePageWin(_currentIndexPage);
            this.Close();
        }

        private void List_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks on empty space below the last item are ignored.
            if (_list.IndexFromPoint(e.Location) >= 0) Choose();
        }

        private void List_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) Choose();
            else if (e.KeyCode == Keys.Escape) this.Hide();
        }

        private void FrmSpiltPage_Deactivate(object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
