/*
 * Shows a block of 80 small UcTabEx cells in a flow panel and lets the user choose a table size
 * with the pointer. Each cell is numbered by row and column in rows of ten. On every pointer move,
 * each cell that lies wholly inside the rectangle from the panel's top-left corner to just past
 * the pointer is marked selected and outlined in red, and EventGirdChanged reports the row and
 * column of one of those cells, or 0,0 when there are none. A click on any cell raises EventOk.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Platform.Core.App;
namespace DorlaTo.CommonCon.TableEx
{
    /// <summary>
    /// 表格中的网格
    /// </summary>
    public partial class UcTabGrid : UserControl
    {
        /// <summary>
        /// Cells per row, used only to work out each cell's RowIndex and ColIndex in addcontrol.
        /// </summary>
        private int irownum = 10;
        private int irowindex = 0;
        private int icolindex = 0;

        /// <summary>
        /// Holds the last cell found inside the selection rectangle; it is reset on every move.
        /// </summary>
        private UcTabEx _tabex = null;
        private bool _isconfirm = false;


        /// <summary>
        /// 网格改变事件,参数行列
        /// </summary>
        public event Func<int, int, bool> EventGirdChanged;

        /// <summary>
        /// 确认创建
        /// </summary>
        public event Action EventOk;

        public UcTabGrid()
        {
            InitializeComponent();
            // These styles give double-buffered custom painting, and ResizeRedraw repaints the
            // control when it is resized.
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // Cells are added after InitializeComponent because fpnl is created there.
            addcontrol();
            fpnl.MouseMove += new MouseEventHandler(fpnl_MouseMove);
        }

        void fpnl_MouseLeave(object sender, EventArgs e)
        {
            if (EventGirdChanged != null)
            {
                EventGirdChanged(0, 0);
            }
        }

        /// <summary>
        /// 表格鼠标的格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void fpnl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {

                if (_isconfirm == true) return;

                _tabex = null;
                // The rectangle runs from the panel origin to 5 px past the pointer. For a pointer
                // at (40,40) it is 45×45, so a 20×20 cell at (23,1) ends at 43 and is inside,
                // while a cell at (45,1) is not.
                var select_ractalgle = new Rectangle(0, 0, e.X + 5, e.Y + 5);
                foreach (UcTabEx uc in this.fpnl.Controls)
                {
                    // A cell counts only when it is wholly inside the rectangle; partial overlap
                    // leaves it unselected.
                    if (select_ractalgle.Contains(new Rectangle(uc.Location.X, uc.Location.Y, uc.Width, uc.Height)))
                    {
                        _tabex = uc;
                        // The continue branches skip Invalidate, so only cells whose selected
                        // state changes are repainted.
                        if (!uc.IsSelect)
                        {
                            uc.IsSelect = true;

                        }
                        else
                            continue;
                    }
                    else
                    {
                        if (uc.IsSelect)
                        {
                            uc.IsSelect = false;
                        }
                        else
                            continue;
                    }
                    uc.Invalidate();
                }
                if (EventGirdChanged != null)
                {
                    // Cells are visited in the order they were added, so the reported cell is the
                    // contained one added last.
                    if (_tabex != null)
                        EventGirdChanged(_tabex.RowIndex, _tabex.ColIndex);
                    else
                        EventGirdChanged(0, 0);
                }
            }
            catch
            { 

            }
        }
        /// <summary>
        /// 选择控件
        /// </summary>
        /// <param name="rect"></param>
        private void selectctrl(Rectangle rect)
        {
        }
        /// <summary>
        /// 添加控件
        /// </summary>
        private void addcontrol()
        {
            if (this.DesignMode) return;
            UcTabEx uc = null;
            //初始表格
            for (int i = 0; i < 80; i++)
            {
                uc = new UcTabEx();
                uc.BackColor = Color.White;
                uc.IsSelect = false;
                uc.BorderStyle = BorderStyle.FixedSingle;
                uc.Margin = new Padding(1, 1, 1, 1);
                uc.Size = new Size(20, 20);
                // Each cell paints its own red outline and reports clicks as a confirmation.
                uc.Paint += new PaintEventHandler(pnl_Paint);
                uc.Click += new EventHandler(pnl_Click);
                // A cell takes the pointer's moves over it: they are the panel's, at the cell's place.
                uc.MouseMove += (s, e) => fpnl_MouseMove(fpnl, new MouseEventArgs(e.Button, e.Clicks, e.X + ((Control)s).Left, e.Y + ((Control)s).Top, e.Delta));
                this.fpnl.Controls.Add(uc);

                // For example, i = 9 gives (10 % 10) = 0, which maps to column 10, and i = 10
                // gives column 1.
                icolindex = (i + 1) % irownum;
                icolindex = icolindex == 0 ? irownum : icolindex;

                // The row is the ceiling of (i+1)/10, so i = 9 is in row 1, i = 10 is in row 2,
                // and the last cell, i = 79, is in row 8.
                irowindex = Convert.ToInt32(Math.Ceiling((double)((i + 1) * 1.0f / (irownum * 1.0f))));
                uc.RowIndex = irowindex;
                uc.ColIndex = icolindex;

            }

        }

        /// <summary>
        /// Raised for a click on any cell; the chosen size is whatever EventGirdChanged last
        /// reported.
        /// </summary>
        private void pnl_Click(object sender, EventArgs e)
        {
            if (EventOk != null)
            {
                EventOk();
            }
        }

        /// <summary>
        /// 绘制颜色面板边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnl_Paint(object sender, PaintEventArgs e)
        {
            var selected = (sender as UcTabEx).IsSelect;
            var rang = e.ClipRectangle;
            // Shrinking the clip rectangle by 1 keeps the right and bottom edges of the outline
            // inside the painted area.
            rang.Width -= 1;
            rang.Height -= 1;
            // Unselected cells draw nothing extra and show only their FixedSingle border.
            if (selected)
            {
                e.Graphics.DrawRectangle(new Pen(Color.Red), rang);
            }
        }

        /// <summary>
        /// 鼠标离开颜色面板事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnl_MouseLeave(object sender, EventArgs e)
        {
            (sender as Panel).Tag = (object)"false";
            (sender as Panel).Invalidate();
        }
        /// <summary>
        /// 鼠标移入颜色面板事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnl_MouseEnter(object sender, EventArgs e)
        {
            (sender as Panel).Tag = (object)"true";
            (sender as Panel).Invalidate();
        }
    }
}
