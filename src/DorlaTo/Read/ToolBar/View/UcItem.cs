/*
 * A list-row control showing a title, a page label and a date. Its height and which labels show
 * depend on Buttonstyle, and its Selected state recolours the labels and the painted background.
 * Clicking the control or its title raises EventTrunPage with the row itself. Pid, Level,
 * ParentItem, Exp, HasChild and PageIndex only store values for callers. Buttonstyle is applied
 * once, in the Load handler, so it must be set before the control first loads.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DorlaTo.Read.ToolBar.AppCode;

namespace DorlaTo.Read.ToolBar.View
{
    public partial class UcItem : UserControl
    {
        /// <summary>
        /// Colour of the 2-pixel line drawn along the bottom of the row.
        /// </summary>
        private Color LineColor = System.Drawing.ColorTranslator.FromHtml("#d9d9d9");
        private Color SelectedColor = System.Drawing.ColorTranslator.FromHtml("#ebf5fb");
        private Color UnselectedColor = Color.White;

        private EnumButton _buttonstyle;
        private bool _Selected;
        private string _pid;
        private int _level;
        private UserControl _parentItem;
        private string _Text;
        private bool _exp = false;
        private bool _hasChild = false;
        private string _Page;
        private long _pageIndex;
        private string _dateStr;
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool Selected
        {
            get { return _Selected; }
            set
            {
                _Selected = value;
                // The labels are recoloured here, and Invalidate makes UcItem_Paint redraw the
                // background fill for the new state.
                SetBackColor();
                Invalidate();
            }
        }
        /// <summary>
        /// 父节点的ID
        /// </summary>
        public string Pid
        {
            get { return _pid; }
            set { _pid = value; }
        }
        /// <summary>
        /// 按钮样式
        /// </summary>
        public EnumButton Buttonstyle
        {
            get { return _buttonstyle; }
            set
            {
                _buttonstyle = value;
            }
        }
        /// <summary>
        /// 节点级别
        /// </summary>
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// 父节点的控件
        /// </summary>
        public UserControl ParentItem
        {
            get { return _parentItem; }
            set { _parentItem = value; }
        }
        /// <summary>
        /// 目录名
        /// </summary>
        public string ItemTitle
        {
            get { return _Text; }
            set
            {
                _Text = value;
                this.labtitle.Text = value;
            }
        }
        /// <summary>
        /// 是否展开
        /// </summary>
        public bool Exp
        {
            get { return _exp; }
            set
            {
                _exp = value;
            }
        }
        /// <summary>
        /// 是否有子节点
        /// </summary>
        public bool HasChild
        {
            get { return _hasChild; }
            set
            {
                _hasChild = value;
            }
        }
        /// <summary>
        /// 页码
        /// </summary>
        public string Page
        {
            get { return _Page; }
            set
            {
                _Page = value;
                // A null value throws here, because ToString is called on it.
                this.labpage.Text = value.ToString();
            }
        }
        /// <summary>
        /// 索引
        /// </summary>
        public long PageIndex
        {
            get { return _pageIndex; }
            set { _pageIndex = value; }
        }
        /// <summary>
        /// 添加日期
        /// </summary>
        public string DateStr
        {
            get { return _dateStr; }
            set
            {
                _dateStr = value;
                this.labdate.Text = value;
            }
        }
        /// <summary>
        /// 点击事件
        /// </summary>
        public event Action<UcItem> EventTrunPage;

        public UcItem()
        {
            InitializeComponent();
            this.Paint += new PaintEventHandler(UcItem_Paint);
            this.Load += new EventHandler(UcItem_Load);
            // Double buffering and redrawing on resize stop the custom background and bottom line
            // from flickering or leaving traces when the row is repainted or resized.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }

        private void UcItem_Load(object sender, EventArgs e)
        {
            // Reads Buttonstyle now, so a Buttonstyle changed after loading does not change the
            // height or the visible labels.
            SetFormHeight();
            //解决控件布局以后显示不美观问题
            labtitle.Location = new Point(labtitle.Location.X, 2);
            labpage.Location = new Point(labpage.Location.X, 5);
            // The whole-control click is wired only at load, while the title's click comes from
            // the designer, so both routes raise EventTrunPage through OnClick.
            Click += new EventHandler(UcItem_Click);
        }
        private void UcItem_Click(object sender, EventArgs e)
        {
            OnClick();
        }
        void UcItem_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect;
            rect = e.ClipRectangle;
            // Keeps the clip height but fixes the left edge at 5 and the width at Width - 20. For
            // the default width of 224, this fills x = 5 to 209, starting one pixel above the top.
            rect.X = 5;
            rect.Y = -1;
            rect.Size = new Size(Width - 20, rect.Height);
            if (_Selected)
            {
                e.Graphics.DrawRectangle(new Pen(UnselectedColor), rect);
                e.Graphics.FillRectangle(new SolidBrush(SelectedColor), rect);
            }
            else
            {
                e.Graphics.DrawRectangle(new Pen(UnselectedColor), rect);
            }
            // Draws the separator along y = Height over the same horizontal span as the fill, for
            // example from (5, 28) to (209, 28) at the default size.
            e.Graphics.DrawLine(new Pen(new SolidBrush(LineColor), 2), new Point(5, this.Height), new Point(Width - 20 + 5, Height));
        }

        /// <summary>
        /// 设置选中时的皮肤
        /// </summary>
        private void SetBackColor()
        {
            if (_Selected)
            {
                labdate.BackColor = SelectedColor;
                labpage.BackColor = SelectedColor;
                labtitle.BackColor = SelectedColor;
            }
            else
            {
                labdate.BackColor = UnselectedColor;
                labpage.BackColor = UnselectedColor;
                labtitle.BackColor = UnselectedColor;
            }
        }
        /// <summary>
        /// Catalog rows are 28 high without a date, BookMarks rows are 38 high with a date, and
        /// Default hides every label and shrinks the row to a 5-pixel strip. Any other style keeps
        /// the designer's height and labels.
        /// </summary>
        private void SetFormHeight()
        {
            switch (_buttonstyle)
            {
                case EnumButton.Catalog:
                    Height = 28;
                    labdate.Visible = false;
                    break;
                case EnumButton.BookMarks:
                    Height = 38;
                    labdate.Visible = true;
                    break;
                case EnumButton.Default:
                    labdate.Visible = false;
                    labpage.Visible = false;
                    labtitle.Visible = false;
                    Height = 5;
                    break;
                default:
                    break;
            }
        }

        private void OnClick()
        {
            if (EventTrunPage != null)
                EventTrunPage(this);
        }

        private void labtitle_Click(object sender, EventArgs e)
        {
            OnClick();
        }
    }
}
