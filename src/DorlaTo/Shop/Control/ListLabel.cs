/*
 * A clickable label for one filter option. It shows the option's Label text, turns blue when
 * selected and dark gray otherwise. On click it marks itself selected and raises SelectedEvent
 * with its data. Nothing here clears other labels; a click only selects this one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Model.CommidityModel;

namespace DorlaTo.Shop.Control
{
    /// <summary>
    /// 条件列表中的一项：显示 ListLabelVo.Label，点击时报告自己被选中
    /// </summary>
    public class ListLabel : Label
    {
        private ListLabelVo _data = null;
        private bool _selected = false;

        public event EventHandler<SelectedLabelEventArg> SelectedEvent;

        public ListLabel()
        {
            this.AutoSize = true;
            this.Cursor = Cursors.Hand;
            this.ForeColor = Color.FromArgb(38, 38, 38);
            this.Click += new EventHandler(ListLabel_Click);
        }

        public ListLabelVo Data
        {
            get { return _data; }
            set
            {
                _data = value;
                // A null value clears the text.
                this.Text = _data == null ? string.Empty : _data.Label;
            }
        }

        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                this.ForeColor = _selected ? Color.FromArgb(0, 153, 204) : Color.FromArgb(38, 38, 38);
            }
        }

        private void ListLabel_Click(object sender, EventArgs e)
        {
            // Selected is set before the event, so handlers already see this label colored. The
            // event data may be null if Data was never set.
            Selected = true;
            if (SelectedEvent != null)
                SelectedEvent(this, new SelectedLabelEventArg(_data));
        }
    }
}
