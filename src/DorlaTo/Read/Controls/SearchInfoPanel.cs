using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// The strip above a search result: what was searched, how many were found, and a "返回"
    /// link that raises Back (leave the search).
    /// </summary>
    public class SearchInfoPanel : UserControl
    {
        private readonly Label _info = new Label();
        private readonly LinkLabel _back = new LinkLabel();

        public event EventHandler Back;

        public SearchInfoPanel(string information, string count)
        {
            _info.AutoSize = false;
            _info.Dock = DockStyle.Fill;
            _info.TextAlign = ContentAlignment.MiddleLeft;
            _back.Text = "返回";
            _back.Dock = DockStyle.Right;
            _back.Width = 40;
            _back.TextAlign = ContentAlignment.MiddleCenter;
            _back.LinkClicked += (s, e) => { if (Back != null) Back(this, EventArgs.Empty); };
            Controls.Add(_info);
            Controls.Add(_back);
            SetInfomation(information, count);
        }

        public string Information { get { return _info.Text; } }

        public void SetInfomation(string information, string count)
        {
            _info.Text = string.IsNullOrEmpty(information) ? string.Empty : string.Format("{0}（共{1}条）", information, count);
        }
    }
}
