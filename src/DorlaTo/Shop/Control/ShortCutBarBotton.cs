/*
 * One row of the bar: a background picture that fills the control, a 14×14 marker picture and a
 * text label, whose images and colours Reload chooses from the current Style and selected state.
 * Each property setter stores its value and calls Reload, so the appearance follows every change;
 * the Selected setter also raises Selecting through OnSelect. A left click on any part of an
 * unselected button marks it selected and raises Selecting with true, while clicks on a selected
 * button do nothing, so only code clears the selection. For CENTER style the Paint handler draws
 * the background, the side borders and a top or bottom line itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Shop.Control
{
    /// <summary>
    /// 按钮触发切换时的事件类
    /// </summary>
    public class SelectEventArg : EventArgs
    {
        /// <summary>
        /// 按钮切换到的显示状态
        /// </summary>
        public bool Selected 
        { 
            // True when raised by a click; when raised from the Selected setter it carries
            // whatever value was assigned.
            get { return _selected; }
        }
        private bool _selected = false;

        public SelectEventArg(bool selected) 
        {
            _selected = selected;
        }
    }

    /// <summary>
    /// 导航条按钮
    /// </summary>
    public partial class ShortCutBarBotton : UserControl
    {
        /// <summary>
        /// 获取或设置按钮的样式(此属性仅供内部使用)
        /// </summary>
        public ShortCutBottonStyle Style 
        {
            // ShortCutBar assigns this: TOP for its first row, BOTTOM for its last, CENTER for
            // those between, and CENTER for the last row while it is selected.
            get { return _style; }
            set 
            {
                _style = value;
                Reload();
            }
        }

        private ShortCutBottonStyle _style = ShortCutBottonStyle.TOP;

        /// <summary>
        /// 获取或设置上位图片(可以不设，如果设置，将本图片添加到深色背景位置)
        /// </summary>
        public Image TopImage
        {
            get { return _topImg; }
            set 
            {
                _topImg = value;
                Reload();
            }
        }

        private Image _topImg = null;

        /// <summary>
        /// 获取或设置下位图片(可以不设)
        /// </summary>
        public Image BottomImage 
        {
            get { return _bottomImg; }
            set 
            {
                _bottomImg = value;
                Reload();
            }
        }

        private Image _bottomImg = null;

        /// <summary>
        /// 获取或设置位于当前条目上边的展开标记图片
        /// </summary>
        public Image SelectImage 
        {
            get { return _selectImg; }
            set 
            {
                _selectImg = value;
                Reload();
            }
        }

        private Image _selectImg = null;

        /// <summary>
        /// 获取或设置要添加到控件条目上的覆盖图片
        /// </summary>
        public Image LostImage 
        {
            get { return _lostImg; }
            set 
            {
                _lostImg = value;
                Reload();
            }
        }

        private Image _lostImg = null;

        /// <summary>
        /// 获取或设置背景颜色
        /// </summary>
        public Color BackgroundColor
        {
            get { return _backgroundClr; }
            set
            {
                _backgroundClr = value;
                Reload();
            }
        }

        private Color _backgroundClr = Color.White;

        /// <summary>
        /// 获取或设置边框颜色
        /// </summary>
        public Color BoardColor
        {
            get { return _boradClr; }
            set
            {
                _boradClr = value;
                Reload();
            }
        }

        private Color _boradClr = Color.Black;

        /// <summary>
        /// 获取或设置按钮选定状态
        /// </summary>
        public bool Selected
        {
            // The setter reloads and then calls OnSelect, which reloads again and raises
            // Selecting, so assigning even the current value raises the event.
            get { return _selected; }
            set 
            {
                _selected = value;
                Reload();
                OnSelect(_selected);
            }
        }

        private bool _selected = false;

        /// <summary>
        /// 获取或设置按钮文字
        /// </summary>
        public string Label
        {
            get { return _text; }
            set 
            {
                _text = value;
                Reload();
            }
        }

        private string _text = string.Empty;

        /// <summary>
        /// 获取或设置文字颜色
        /// </summary>
        public System.Drawing.Color SelectedTextColor
        {
            get { return _selectTxtClr; }
            set 
            {
                _selectTxtClr = value;
                Reload();
            }
        }

        private Color _selectTxtClr = Color.Blue;

        /// <summary>
        /// 获取或设置文字颜色
        /// </summary>
        public System.Drawing.Color LostTextColor
        {
            get { return _lostTxtClr; }
            set
            {
                _lostTxtClr = value;
                Reload();
            }
        }

        private Color _lostTxtClr = Color.Black;

        /// <summary>
        /// 获取按钮唯一标识，只读
        /// </summary>
        public string Id
        {
            get { return _guid; }
        }

        private string _guid = string.Empty;

        /// <summary>
        /// 当前按钮是否是被选中按钮之后的按钮
        /// </summary>
        public bool IsAfterSelected
        {
            // The setter only repaints, because this flag is read only by the Paint handler to
            // choose between a top and a bottom border line.
            get { return _isafterselected; }
            set
            {
                _isafterselected = value;
                this.Refresh();
            }
        }

        private bool _isafterselected = false;

        //切换按钮状态时触发的事件
        public event EventHandler<SelectEventArg> Selecting;


        public ShortCutBarBotton()
        {
            InitializeComponent();
            // The marker size is set again after InitializeComponent and once more on Load, so it
            // stays 14×14.
            itemLbl.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(16.0F, FontStyle.Regular);
            _guid = Guid.NewGuid().ToString();
            listPic.Size = new Size(14, 14);
        }

        /// <summary>
        /// 重载按钮
        /// </summary>
        public void Reload()
        {
            // TOP and BOTTOM show the background picture with their own image, while CENTER hides
            // it so the fill and borders drawn by the Paint handler are visible.
            switch (_style)
            {
                case ShortCutBottonStyle.TOP:
                    backgroudPic.Image = _topImg;
                    backgroudPic.Visible = true;
                    break;
                case ShortCutBottonStyle.BOTTOM:
                    backgroudPic.Image = _bottomImg;
                    backgroudPic.Visible = true;
                    break;
                case ShortCutBottonStyle.CENTER:
                    backgroudPic.Visible = false;
                    break;
            }

            // The selected state chooses both the marker image and the text colour.
            if (_selected)
            {
                listPic.Image = _selectImg;
                itemLbl.ForeColor = _selectTxtClr;
            }
            else
            {
                listPic.Image = _lostImg;
                itemLbl.ForeColor = _lostTxtClr;
            }

            // The marker is pinned at x 177 whatever the button's width.
            listPic.Location = new Point(177, 8);
            itemLbl.Text = _text;
            itemLbl.BackColor = _backgroundClr;
            // Refresh forces a repaint so the CENTER borders match the new state.
            this.Refresh();
        }

        //用户触发按钮切换时的事件
        //selected:点击后的状态显示
        private void OnSelect(bool selected) 
        {
            // Reload runs before the event so listeners see the updated look.
            Reload();
            if (Selecting != null)
                Selecting(this, new SelectEventArg(selected));
        }

        //绘制按钮边框/底色
        private void ShortCutBarBotton_Paint(object sender, PaintEventArgs e)
        {
            // Only CENTER buttons are painted here; TOP and BOTTOM are covered by the background
            // picture docked to fill the control.
            if (_style == ShortCutBottonStyle.CENTER)
            {
                // The whole area is filled and vertical border lines are drawn at x 0 and at Width
                // − 1.
                e.Graphics.FillRectangle(new SolidBrush(_backgroundClr), new Rectangle(new Point(0, 0), new Size(this.Width, this.Height)));
                e.Graphics.DrawLine(new Pen(_boradClr, 1), new Point(0, 0), new Point(0, this.Height));
                e.Graphics.DrawLine(new Pen(_boradClr, 1), new Point(this.Width - 1, 0), new Point(this.Width - 1, this.Height));
            }
            // A selected CENTER button, or an unselected one flagged as above the selection, draws
            // its line at the bottom (y = Height − 1); any other unselected CENTER button draws it
            // at the top (y 0).
            if (_style == ShortCutBottonStyle.CENTER && _selected)
            {
                e.Graphics.DrawLine(new Pen(_boradClr, 1), new Point(0, this.Height - 1), new Point(this.Width, this.Height - 1));
            }
            else if (_style == ShortCutBottonStyle.CENTER && !_selected)
            {
                if (_isafterselected)
                {
                    e.Graphics.DrawLine(new Pen(_boradClr, 1), new Point(0, this.Height - 1), new Point(this.Width, this.Height - 1));
                }
                else
                {
                    e.Graphics.DrawLine(new Pen(_boradClr, 1), new Point(0, 0), new Point(this.Width, 0));
                }
            }
       }

        //用户点击文字区域
        private void itemLbl_MouseDown(object sender, MouseEventArgs e)
        {
            // The same left-click rule is wired to the label, the background picture, the marker
            // picture and the bare control, since each child control receives its own mouse
            // events; the field is set directly and OnSelect then reloads and raises Selecting
            // with true.
            if (e.Button == MouseButtons.Left && !_selected)
            {
                _selected = true;
                this.Refresh();
                OnSelect(true);
            }
        }

        //用户点击背景区域
        private void backgroudPic_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && !_selected)
            {
                _selected = true;
                this.Refresh();
                OnSelect(true);
            }
        }

        //用户点击展开图片
        private void listPic_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && !_selected)
            {
                _selected = true;
                this.Refresh();
                OnSelect(true);
            }
        }

        //用户点击其他区域
        private void ShortCutBarBotton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && !_selected)
            {
                _selected = true;
                this.Refresh();
                OnSelect(true);
            }
        }

        private void ShortCutBarBotton_Load(object sender, EventArgs e)
        {
            // Reasserts the 14×14 marker size when the control is first loaded.
            listPic.Size = new Size(14, 14);
        }
    }
}
