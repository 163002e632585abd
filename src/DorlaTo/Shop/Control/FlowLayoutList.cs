/*
 * Shows a list of ListLabelVo items as ListLabel controls in a scrolling FlowLayoutPanel, keeps
 * one selected item with its index, and raises SelectedChanged when the selection moves. Assigning
 * DataSource rebuilds the labels through RefreshUIList and then marks index 0 selected without
 * raising the event. Later changes come from SelectItem or a label's SelectedEvent. Both match
 * items by GetHashCode and depend on panel.Controls being in the same order as the list, which
 * RefreshUIList sets up. The paint handlers draw side borders, plus a bottom border when IsLast is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Common;

namespace DorlaTo.Shop.Control
{
    public partial class FlowLayoutList : UserControl
    {
        /// <summary>
        /// Backing list; after RefreshUIList, panel.Controls[i] is the label for list[i].
        /// </summary>
        private List<ListLabelVo> list = new List<ListLabelVo>();
        private ListLabelVo selecteditem = null;
        private Color boardclr = Color.Black;
        private Color backgroundcllr = Color.Wheat;
        private bool islast = false;
        /// <summary>
        /// Stays -1 until SelectDefault or a selection change assigns it.
        /// </summary>
        private int selecteditemIndex = -1;
        public event EventHandler<SelectedChangedArg> SelectedChanged;

        public List<ListLabelVo> DataSource
        {
            get { return list; }
            set 
            { 
                list = value;
                // Labels must exist before SelectDefault indexes panel.Controls[0]. With an empty
                // list SelectDefault does nothing, so the selection fields keep their previous
                // values.
                RefreshUIList();
                //默认选择第一个
                SelectDefault(0);
            }
        }

        public ListLabelVo SelectedItem
        {
            get { return this.selecteditem; }

        }

        public Color BoardColor
        {
            get { return boardclr; }
            set
            {
                boardclr = value;
            }
        }

        public Color BackgroundColor
        {
            get { return backgroundcllr; }
            set
            {
                backgroundcllr = value;
            }
        }

        /// <summary>
        /// Read by both paint handlers to decide whether to draw the bottom border and resize the
        /// panel.
        /// </summary>
        public bool IsLast
        {
            get { return islast; }
            set 
            {
                islast = value;
            }
        }

        public int SelectedItemIndex
        {
            get { return this.selecteditemIndex; }
        }

        public FlowLayoutList()
        {
            InitializeComponent();
            InitLayoutList();
        }

        private void InitLayoutList()
        {
            this.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);

            this.Margin = new System.Windows.Forms.Padding(2, 6, 0, 6);
        }

        public void RefreshUIList()
        {

            // Clears the old labels so a rebuild does not stack new labels after them; this keeps
            // label positions equal to list positions.
            panel.Controls.Clear();

            ListLabel label = null;

            List<ListLabel> resultlist = new List<ListLabel>();
            foreach (ListLabelVo vo in list)
            {
                label = new ListLabel();
                label.Data = vo;
                label.Margin = new System.Windows.Forms.Padding(2, 6, 0, 6);
                resultlist.Add(label);

                // Every label reports clicks through label_SelectedEvent, which updates the
                // selection fields.
                label.SelectedEvent += new EventHandler<SelectedLabelEventArg>(label_SelectedEvent);
            }
            panel.Controls.AddRange(resultlist.ToArray());
        }

        public void SelectItem(ListLabelVo item)
        {
            if (list.Contains(item))
            {
                #region 判断选择值是否发生改变
                // Items count as the same when their hash codes match, so reselecting the current
                // item returns without raising the event.
                if (selecteditem.GetHashCode() == item.GetHashCode()) return;

                #endregion

                //获取之前选择的index
                int selectedindex = list.FindIndex(a => (a.GetHashCode() == selecteditem.GetHashCode()));
                (panel.Controls[selectedindex] as ListLabel).Selected = false;

                this.selecteditem = item;

                // The index is found by hash code; for example, selecting list[2] gives
                // selecteditemIndex 2, and panel.Controls[2] is marked Selected.
                selecteditemIndex=list.FindIndex(a => (a.GetHashCode() == selecteditem.GetHashCode()));
                (panel.Controls[selecteditemIndex] as ListLabel).Selected = true;
                //触发选择值改变事件，告诉外部控件
                OnSelectedChanged();
                
            }
        }

        /// <summary>
        /// Sets the selection directly and does not raise SelectedChanged; pindex must be a valid
        /// index in both list and panel.Controls.
        /// </summary>
        public void SelectDefault(int pindex = 0)
        {
            if (list.Count > 0)
            {
               
                selecteditem = list[pindex];
                selecteditemIndex = pindex;
                ListLabel label = (panel.Controls[pindex] as ListLabel);
                label.Selected = true;
               
            }
        }

        /// <summary>
        /// 触发选择值改变事件，告诉外部控件
        /// </summary>
        private void OnSelectedChanged()
        {


            if (SelectedChanged != null)
                SelectedChanged(this, new SelectedChangedArg(selecteditem, selecteditemIndex));
        }

        private void panel_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            // Draws 1-pixel vertical borders at x = 0 and x = Width - 1 across the full control
            // height.
            e.Graphics.DrawLine(new Pen(BoardColor, 1), new Point(0, 0), new Point(0, Height));

            e.Graphics.DrawLine(new Pen(BoardColor, 1), new Point(Width - 1, 0), new Point(Width - 1, Height));

            if (islast)
            {


                // Undocks the panel and sizes it to Height - 2 (186 gives 184), so the bottom
                // strip is left for the line drawn in FlowLayoutList_Paint.
                panel.Dock = DockStyle.None;
                panel.Width = this.Width;
                panel.Height = this.Height - 2;

                panel.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            }
        }

        private void FlowLayoutList_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 2-pixel pen centred on y = Height - 1 along the bottom edge, only for the
            // last list.
            if (islast)
                e.Graphics.DrawLine(new Pen(boardclr, 2), new Point(0, Height - 1), new Point(Width - 1, Height - 1));
        }

        #region 内部事件
        /// <summary>
        /// Follows the same steps as SelectItem, except that it only clears Selected on the
        /// previous label and does not set it on the new one.
        /// </summary>
        private void label_SelectedEvent(object sender, SelectedLabelEventArg e)
        {
            if (list.Contains(e.Data))
            {
                #region 判断选择值是否发生改变
                if (selecteditem.GetHashCode() == e.Data.GetHashCode()) return;
                #endregion

                //获取之前选择的index
                int selectedindex = list.FindIndex(a => (a.GetHashCode() == selecteditem.GetHashCode()));
                (panel.Controls[selectedindex] as ListLabel).Selected = false;

                this.selecteditem = e.Data;

                selecteditemIndex = list.FindIndex(a => (a.GetHashCode() == selecteditem.GetHashCode()));
                //触发选择值改变事件，告诉外部控件
                OnSelectedChanged();
            }
        }

        #endregion
    }

}
