using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Teach.Controls
{
    /// <summary>
    /// The borderless window a right-click menu (UcRightContext, UcPageRightContext) is shown
    /// in: a click on one of the menu's entries closes the window and goes to the menu's
    /// callback; leaving the window closes it too.
    /// </summary>
    public class FrmContextBase : Form
    {
        private Action<Control> _selected;

        public FrmContextBase()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            Deactivate += (s, e) => Close();
        }

        /// <summary>
        /// The size of the menu on the screen.
        /// </summary>
        public Size ScreenSize
        {
            get { return ClientSize; }
            set { ClientSize = value; }
        }

        /// <summary>
        /// Where the menu opens; it is kept on the screen.
        /// </summary>
        public Point ScreenLocation
        {
            get { return Location; }
            set
            {
                Rectangle area = Screen.FromPoint(value).WorkingArea;
                int x = Math.Max(area.Left, Math.Min(value.X, area.Right - Width));
                int y = Math.Max(area.Top, Math.Min(value.Y, area.Bottom - Height));
                Location = new Point(x, y);
            }
        }

        /// <summary>
        /// Hosts the menu; each of its entries reports a click to selected with the entry. With
        /// hookInner the pictures and labels lying on an entry report for it too.
        /// </summary>
        public void AddControl(Control menu, Action<Control> selected, bool hookInner = true, bool autoSize = true)
        {
            _selected = selected;
            menu.Location = Point.Empty;
            Controls.Add(menu);
            if (autoSize)
            {
                ClientSize = menu.Size;
            }
            foreach (Control entry in menu.Controls)
            {
                Hook(entry, hookInner, true);
            }
        }

        public void RemoveControl(Control menu)
        {
            foreach (Control entry in menu.Controls)
            {
                Hook(entry, true, false);
            }
            Controls.Remove(menu);
            _selected = null;
        }

        private void Hook(Control c, bool inner, bool add)
        {
            if (add) c.Click += Entry_Click; else c.Click -= Entry_Click;
            if (!inner) return;
            foreach (Control child in c.Controls)
            {
                Hook(child, true, add);
            }
        }

        private void Entry_Click(object sender, EventArgs e)
        {
            Control c = sender as Control;
            // the entry is the menu's direct child that holds what was clicked
            while (c != null && c.Parent != null && !(c.Parent.Parent is FrmContextBase))
            {
                c = c.Parent;
            }
            if (c == null || !c.Enabled) return;
            Action<Control> selected = _selected;
            Close();
            if (selected != null) selected(c);
        }
    }
}
