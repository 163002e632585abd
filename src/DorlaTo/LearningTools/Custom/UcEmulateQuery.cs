/*
 * A search row built entirely in code: a 40-pixel-high strip holding, from left to right, the key
 * box, the two buttons and the hit-count label, each at a fixed position. Each event is raised
 * only when it has a subscriber.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.LearningTools.Custom
{
    /// <summary>
    /// The search bar of the experiment lists: a key box (Enter or "搜索" raises EventQuery with
    /// the key), the number of hits (SetNum) and "返回" (EventExit: leave the search).
    /// </summary>
    public class UcEmulateQuery : UserControl
    {
        private readonly TextBox _key = new TextBox();
        private readonly Button _query = new Button();
        private readonly Button _exit = new Button();
        private readonly Label _num = new Label();

        public event Action<string> EventQuery;
        public event Action<object> EventExit;

        public UcEmulateQuery()
        {
            Height = 40;
            _key.Location = new Point(6, 9);
            _key.Width = 180;
            _query.Text = "搜索";
            _query.Location = new Point(192, 7);
            _query.Size = new Size(56, 26);
            _exit.Text = "返回";
            _exit.Location = new Point(252, 7);
            _exit.Size = new Size(56, 26);
            _num.Location = new Point(314, 12);
            _num.AutoSize = true;
            // Pressing Enter runs the same Query as the button, so both ways raise the same
            // trimmed key.
            _key.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Query(); };
            _query.Click += (s, e) => Query();
            // The control passes itself as the value of EventExit.
            _exit.Click += (s, e) => { if (EventExit != null) EventExit(this); };
            Controls.AddRange(new Control[] { _key, _query, _exit, _num });
        }

        private void Query()
        {
            // "  水 " is raised as "水"; an empty or blank box is still raised, as "".
            if (EventQuery != null) EventQuery(_key.Text.Trim());
        }

        public void SetNum(int num)
        {
            // SetNum(12) shows "共12个".
            _num.Text = string.Format("共{0}个", num);
        }

        public void SetQueryKey(string key)
        {
            // Null becomes empty, and the caret is moved to the end so typing continues after the
            // given key.
            _key.Text = key ?? string.Empty;
            _key.SelectionStart = _key.Text.Length;
        }

        public void SetColor(Color color)
        {
            BackColor = color;
        }

        /// <summary>
        /// `new` hides Control.Focus, so only calls made through a UcEmulateQuery reference move
        /// focus to the key box.
        /// </summary>
        public new void Focus()
        {
            _key.Focus();
        }
    }
}
