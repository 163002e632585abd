using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Read.Controls.CustomPageControls
{
    /// <summary>
    /// The page a pager moved to (1-based).
    /// </summary>
    public class PageChangeArgs : EventArgs
    {
        public int Index { get; private set; }
        public PageChangeArgs(int index)
        {
            Index = index;
        }
    }

    /// <summary>
    /// Pager of the resource and video lists: "&lt;", up to MaxDisplayPage page numbers around the
    /// current one, "&gt;". A click on a number or an arrow moves Index (1 .. Count) and raises
    /// PageChange; SetPage only shows a state and raises nothing.
    /// </summary>
    public class ReaderPageCtrl : UserControl
    {
        private int _count = 1;
        private int _index = 1;
        private int _maxDisplayPage = 5;
        private readonly FlowLayoutPanel _panel = new FlowLayoutPanel();

        public event EventHandler<PageChangeArgs> PageChange;

        public ReaderPageCtrl()
        {
            _panel.Dock = DockStyle.Fill;
            _panel.FlowDirection = FlowDirection.LeftToRight;
            _panel.WrapContents = false;
            Controls.Add(_panel);
            Size = new Size(300, 28);
            Build();
        }

        public int Count
        {
            get { return _count; }
            set { SetPage(value, _index); }
        }

        public int Index
        {
            get { return _index; }
            set { SetPage(_count, value); }
        }

        public int MaxDisplayPage
        {
            get { return _maxDisplayPage; }
            set { _maxDisplayPage = Math.Max(1, value); Build(); }
        }

        /// <summary>
        /// Shows count pages with index current (count at least 1, index within 1 .. count).
        /// </summary>
        public void SetPage(int count, int index)
        {
            _count = Math.Max(1, count);
            _index = Math.Max(1, Math.Min(index, _count));
            Build();
        }

        /// <summary>
        /// Moves to page index (kept within 1 .. Count); raises PageChange when the page changes.
        /// </summary>
        public void GoTo(int index)
        {
            index = Math.Max(1, Math.Min(index, _count));
            if (index == _index) return;
            _index = index;
            Build();
            if (PageChange != null) PageChange(this, new PageChangeArgs(_index));
        }

        private void Build()
        {
            _panel.Controls.Clear();
            _panel.Controls.Add(MakeButton("<", _index - 1, _index > 1));
            int first = Math.Max(1, Math.Min(_index - _maxDisplayPage / 2, _count - _maxDisplayPage + 1));
            int last = Math.Min(_count, first + _maxDisplayPage - 1);
            for (int i = first; i <= last; i++)
            {
                Button b = MakeButton(i.ToString(), i, i != _index);
                if (i == _index) b.BackColor = Color.FromArgb(0, 150, 220);
                _panel.Controls.Add(b);
            }
            _panel.Controls.Add(MakeButton(">", _index + 1, _index < _count));
        }

        private Button MakeButton(string text, int page, bool enabled)
        {
            Button b = new Button { Text = text, Width = 30, Height = 24, Enabled = enabled, FlatStyle = FlatStyle.Flat, Margin = new Padding(1) };
            b.FlatAppearance.BorderSize = 0;
            b.Click += (s, e) => GoTo(page);
            return b;
        }
    }
}
