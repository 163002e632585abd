using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.BlackBord.controls;

namespace DorlaTo.BlackBord.views
{
    /// <summary>
    /// The board list ("板书列表") that opens above the toolbar: one UcbordListItem row per saved
    /// board in pnlcontet, and a button for a new board. It closes when it loses focus.
    /// </summary>
    public class FrmBordList : Form
    {
        public Panel pnlcontet = new Panel();
        private readonly Button btnNew = new Button();
        private Control _ctrl;
        private Control _btnclick;

        public event EventHandler<EventArgs> NewPageEvent;

        public Control OwnerControl
        {
            get { return _ctrl; }
            set { _ctrl = value; }
        }

        public Control OwnerBtnclick
        {
            get { return _btnclick; }
            set { _btnclick = value; }
        }

        public FrmBordList()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.FromArgb(40, 80, 65);
            ForeColor = Color.White;
            ClientSize = new Size(250, 214);
            pnlcontet.Location = new Point(3, 3);
            pnlcontet.Size = new Size(244, 170);
            pnlcontet.AutoScroll = true;
            btnNew.Text = "新建板书";
            btnNew.Location = new Point(3, 178);
            btnNew.Size = new Size(244, 32);
            btnNew.FlatStyle = FlatStyle.Flat;
            btnNew.Click += (s, e) => { if (NewPageEvent != null) NewPageEvent(this, e); };
            Controls.Add(pnlcontet);
            Controls.Add(btnNew);
            Load += (s, e) => adjust();
        }

        /// <summary>
        /// Clears the selected mark of every row.
        /// </summary>
        public void SetItemstatu()
        {
            foreach (Control c in pnlcontet.Controls)
            {
                UcbordListItem item = c as UcbordListItem;
                if (item != null)
                {
                    item.IsSelect = false;
                }
            }
        }

        /// <summary>
        /// Places the list just above the owner's toolbar, at its left end.
        /// </summary>
        public void adjust()
        {
            if (_ctrl == null || _btnclick == null)
            {
                return;
            }
            Point pt = _btnclick.PointToScreen(new Point(0, 0));
            Location = new Point(pt.X, pt.Y - Height);
        }
    }
}
