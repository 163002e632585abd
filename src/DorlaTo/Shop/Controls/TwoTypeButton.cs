/*
 * A picture box that switches between a normal and a selected image, with an optional centred text
 * label and a 4-pixel coloured strip along the bottom edge while selected. Selection changes come
 * from the Selected property or from a mouse down on the box or its label. Each applies the image,
 * then the label's bold or regular font and its colour, and then ToUnderline adds or removes the
 * strip. Size changes, visibility changes and label size changes all go through Adjust, which
 * re-centres the label and resizes the strip. The class itself only stores GroupId.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DorlaTo.Common;
namespace DorlaTo.Shop.Controls
{
    /// <summary>
    /// 双状态图片按钮
    /// </summary>
    public class TwoTypeButton : PictureBox
    {
        /// <summary>
        /// 图片
        /// </summary>
        private Image _normalimg = null;
        private Image _selectedimg = null;

        /// <summary>
        /// 正常状态时的图片
        /// </summary>
        public Image NormalImage
        {
            get { return _normalimg; }
            set 
            { 
                _normalimg = value;
                // The displayed image changes at once only while unselected; while selected, the
                // new normal image waits until the button is deselected.
                if (!_selected) Image = _normalimg;
            }
        }
        /// <summary>
        /// 选中状态时的图片
        /// </summary>
        public Image SelectedImage
        {
            get { return _selectedimg; }
            set 
            { 
                // Unlike NormalImage, this never refreshes the displayed image, even while
                // selected; the new image appears on the next selection or mouse down.
                _selectedimg = value; 
            }
        }

        /// <summary>
        /// 获取或设置组件所属分组ID ,同一容器中相同GroupId的将作为单选处理
        /// </summary>
        [Category("GroupId"), Description("单选分组ID")]
        public string GroupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }
        /// <summary>
        /// 标志是否选中
        /// </summary>
        private bool _selected = false;
        /// <summary>
        /// 标志是否选中
        /// </summary>
        public bool Selected
        {
            get { return _selected; }
            set 
            {
                // Assigning the current value returns early, so restyling and underline work
                // happen only on a real change.
                if (_selected == value) return;
                _selected = value;
                if (_selected)
                {
                    if (_lbl != null)
                    {
                        _lbl.Font = _lbl.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Bold);
                        _lbl.ForeColor = _selectedlblclr;
                    }
                    Image = _selectedimg;
                }
                else 
                {
                    if (_lbl != null)
                    {
                        _lbl.Font = _lbl.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
                        _lbl.ForeColor = _normallblclr;
                    }
                    Image = _normalimg;
                }
                // Runs in both directions, so the strip appears on selection and goes away on
                // deselection when DisplayUnderline is set.
                ToUnderline();
            }
        }
        /// <summary>
        /// 获取或设置按钮上显示的文字
        /// </summary>
        [Category("GroupId"), Description("单选分组ID")]
        public string Label
        {
            get { return _label; }
            set
            {
                if (_label == value) return;
                _label = value;
                ShowLabel();
            }
        }

        /// <summary>
        /// 标志是否需要底线
        /// </summary>
        private bool _dispUnderline = false;

        private string _groupId = string.Empty;
        private string _label = string.Empty;

        private Label _lbl = null;
        private Color _normallblclr = Color.Black;
        private Color _selectedlblclr = Color.White;
        /// <summary>
        /// 标志是否需要底线
        /// </summary>
        [Category("GroupId"), Description("单选分组ID")]
        public bool DisplayUnderline
        {
            get { return _dispUnderline; }
            set 
            {
                _dispUnderline = value;
                // Takes effect at once: toggling it while selected adds or removes the strip
                // immediately, and while unselected nothing shows until the next selection.
                ToUnderline();
            }
        }

        private Color _underlineclr = Color.FromArgb(0,154,201);
        /// <summary>
        /// The single strip panel is created once and reused; ToUnderline adds it to Controls or
        /// removes it rather than recreating it.
        /// </summary>
        private Panel _underline = new Panel();

        private IContainer components = null;

        public TwoTypeButton()
        {
            InitializeComponent();
            BackColor = System.Drawing.Color.Transparent;
            this.SizeMode = PictureBoxSizeMode.StretchImage;
            // Resizing and becoming visible both route to Adjust, which keeps the label centred
            // and the strip on the bottom edge.
            this.SizeChanged += new System.EventHandler(TwoTypeButton_SizeChanged);
            VisibleChanged += new EventHandler(TwoTypeButton_VisibleChanged);
        }

        void TwoTypeButton_VisibleChanged(object sender, System.EventArgs e)
        {
            if (this.Visible) Adjust();
        }
        /// <summary>
        /// 初始化组件(组件容器初始化时调用)
        /// </summary>
        /// <param name="container"></param>
        public TwoTypeButton(IContainer container)
        {
            // This constructor only registers with the container and creates components. It does
            // not set the transparent background, the stretch mode or the size and visibility
            // handlers that the parameterless constructor sets.
            container.Add(this);
            InitializeComponent();
        }
        /// <summary>
        /// 执行重新定位
        /// </summary>
        public void Adjust()
        { 
            if (_lbl != null)  
            {
                // The size handler is detached while the label moves, so any size event raised
                // during the move cannot re-enter Adjust.
                _lbl.SizeChanged -= new EventHandler(lbl_SizeChanged);
                // Centres the label horizontally, 5 pixels from the top: a width of 120 and a
                // label width of 40 give x = 40, and a label wider than the button gets a negative
                // x.
                _lbl.Location = new Point((Width - _lbl.Width)/ 2 , 5);
                _lbl.SizeChanged += new EventHandler(lbl_SizeChanged);
            }
            // The strip is kept in step here even when it is not added: for Height 40 the 4-pixel
            // strip sits at y = 36 across the full width.
            _underline.Size = new Size(Width, 4);
            _underline.Location = new Point(0, Height - _underline.Height);
        }
        private void ShowLabel() 
        {
            // Empty text removes and disposes the label, so no blank child is left over the image.
            if (_label.Length == 0)
            {
                if (_lbl != null)
                {
                    Controls.Remove(_lbl);
                    _lbl.Dispose();
                    _lbl = null;
                }
            }
            else
            {
                // The label is created only once. Later text changes reuse it and restyle it as
                // unselected, with the regular font and normal colour, even while the button is
                // selected.
                if (_lbl == null) _lbl = new Label();
                _lbl.Text = _label;
                _lbl.AutoSize = true;
                _lbl.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
                _lbl.ForeColor = _normallblclr;
                // The label sizes itself, so new text changes its size, and this handler then
                // calls Adjust to keep it centred.
                _lbl.SizeChanged += new EventHandler(lbl_SizeChanged);
                // Mouse downs on the child label are handled separately, because they do not reach
                // this PictureBox's OnMouseDown.
                _lbl.MouseDown += new MouseEventHandler(_lbl_MouseDown);
                _lbl.TextAlign = ContentAlignment.MiddleCenter;
                _lbl.BackColor = Color.Transparent;
                Controls.Add(_lbl);
            }
        }

        private void ToUnderline() 
        {
            // The strip shows only when both flags are set; any other combination removes it.
            if (_dispUnderline && _selected)
            {
                _underline.BackColor = this._underlineclr;
                _underline.Size = new System.Drawing.Size(Width, 4);
                _underline.Location = new Point(0, Height - _underline.Height);
                // Anchoring to all four sides keeps the strip stretched along the bottom when the
                // button resizes.
                _underline.Anchor = ( (System.Windows.Forms.AnchorStyles)(
                             (System.Windows.Forms.AnchorStyles.Top 
                            | System.Windows.Forms.AnchorStyles.Bottom 
                            | System.Windows.Forms.AnchorStyles.Left  
                            | System.Windows.Forms.AnchorStyles.Right) ));
                _underline.VisibleChanged += new EventHandler(_underline_VisibleChanged);
                Controls.Add(_underline);
            }
            else 
            {
                // The Contains check turns removal into a no-op when the strip was never added.
                if (Controls.Contains(_underline))
                {
                    _underline.VisibleChanged -= new EventHandler(_underline_VisibleChanged);
                    this.Controls.Remove(_underline);
                }
            }
        }
        /// <summary>
        /// A mouse down always selects and never deselects. It writes _selected directly, which
        /// skips the Selected setter's equality check, so an already selected button is restyled
        /// again.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Image = _selectedimg;
            if (_lbl != null) 
            {
                _lbl.Font = _lbl.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Bold);
                _lbl.ForeColor = _selectedlblclr;
            }
            _selected = true;
            ToUnderline();
            // Called last, so MouseDown subscribers see the button already selected.
            base.OnMouseDown(e);
        }

        private void TwoTypeButton_SizeChanged(object sender, System.EventArgs e)
        {
            Adjust();
        }

        private void lbl_SizeChanged(object sender, System.EventArgs e)
        {
            Adjust();
        }

        private void _lbl_MouseDown(object sender, MouseEventArgs e)
        {
            // Unlike OnMouseDown, a label click on an already selected button changes nothing and
            // raises no MouseDown.
            if (_selected) return;
            Image = _selectedimg;
            if (_lbl != null)
            {
                _lbl.Font = _lbl.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Bold);
                _lbl.ForeColor = _selectedlblclr;
            }
            _selected = true;
            ToUnderline();
            // Raises this button's MouseDown, so subscribers also hear of clicks on the label; the
            // event args are the ones the label received.
            base.OnMouseDown(e);
        }

        private void _underline_VisibleChanged(object sender, EventArgs e)
        {
            // Repaints the strip whenever its visibility changes.
            _underline.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; child controls still in Controls are
            // disposed by the base Control.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
