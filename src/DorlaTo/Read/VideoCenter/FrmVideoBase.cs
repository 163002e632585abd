/*
 * Provides a borderless skinned window base. The constructor turns on double-buffered user
 * painting, wires the close button and the mouse handlers, and loads six chrome images. OnPaint
 * clips the window to a shape with bevelled top corners, then tiles those images into a top band
 * and a bottom band. Pressing in the top strip hands the drag to the system move loop, and the
 * close button hides the form and raises CloseViseble.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;
using DorlaTo.Read.Controls.CustomButton;

namespace DorlaTo.Read.VideoCenter
{
    public partial class FrmVideoBase : Form
    {
        /// <summary>
        /// Chrome textures filled by LoadImage, tiled by OnPaint and disposed by DisposeImage;
        /// OnPaint builds a brush from each one, so all six must be loaded before the first paint
        /// outside the designer.
        /// </summary>
        private Image _lefttopconerImg;//左顶角
        private Image _titletopImg;//顶角
        private Image _righttopconerImg;//顶右角
        private Image _leftbottomconerImg;//底左角
        private Image _titlebottomImg;//底角
        private Image _rightbottomconerImg;//底右角
        /// <summary>
        /// Raised by closeBtn_Click after the form is hidden; the form is not closed, so listeners
        /// see a hide.
        /// </summary>
        public event EventHandler CloseViseble;
        [DllImport("user32.dll")]
        private static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        private static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Sending SC_MOVE plus HTCAPTION as a WM_SYSCOMMAND starts the system's mouse-driven move,
        /// as if the user dragged a caption bar.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MOVE = 0xF010;
        private const int HTCAPTION = 0x0002;

        /// <summary>
        /// 名称
        /// </summary>
        public string Label
        {
            get
            {
                return _label;
            }
            set
            {
                _label = value;
                title.Text = _label;
            }
        }
        /// <summary>
        /// 图片
        /// </summary>
        public Image IconImage
        {
            get
            {
                return _icon;
            }
            set
            {
                _icon = value;
                // A null value is stored but leaves the previously shown picture in place.
                if (_icon != null)
                    iconPic.Image = _icon;
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        protected string _label = string.Empty;

        /// <summary>
        /// 图片
        /// </summary>
        protected Image _icon = null;

        public FrmVideoBase(Image icon = null, string label = null)
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable |

            ControlStyles.SupportsTransparentBackColor |
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            title.Font = FontHelper.Instance.SongTiFont(16, FontStyle.Regular);
            // The arguments are taken only at run time, so in the designer the title stays empty
            // and no icon is shown.
            if (!this.DesignMode)
            {
                _icon = icon;
                _label = label;
            }
            if (_icon != null && !this.DesignMode)
                iconPic.Image = _icon;
            // A null label yields an empty title rather than the designer's placeholder text.
            if (_label != null)
                title.Text = _label;
            else
                title.Text = string.Empty;
            // The Disposed hook releases the six chrome images with the form, and LoadImage runs
            // last so they exist before any paint.
            Registor();
            this.Disposed += new EventHandler(FrmReadBase_Disposed);
            if (!this.DesignMode)
                LoadImage();
        }

        private void FrmReadBase_Disposed(object sender, EventArgs e)
        {
            DisposeImage();
        }

        public FrmVideoBase()
        {
            InitializeComponent();
            Registor();
            this.Disposed += new EventHandler(FrmReadBase_Disposed);
            if (!this.DesignMode)
                LoadImage();
        }


        #region Paint
        protected override void OnPaint(PaintEventArgs e)
        {

            // The region is rebuilt on every paint so it tracks the current size: the path steps
            // diagonally one pixel at a time from (0,3) to (3,0), runs along the top to
            // (Width-3,0), steps down to (Width,3), then follows the right, bottom and left edges
            // with square corners; for a 414-wide form the top edge spans x = 3 to 411.
            GraphicsPath shape = new GraphicsPath();
            shape.AddLine(0, 3 + 0, 0 + 1, 3 - 1);//左上角起始点
            shape.AddLine(0 + 1, 3 - 1, 0 + 2, 3 - 2);
            shape.AddLine(0 + 2, 3 - 2, 0 + 3, 3 - 3);
            shape.AddLine(0 + 3, 3 - 3, this.Width - 3, 0);//顶部
            shape.AddLine(this.Width - 3, 0, this.Width - 2, 3 - 2);//右上角
            shape.AddLine(this.Width - 2, 3 - 2, this.Width - 1, 3 - 1);
            shape.AddLine(this.Width - 1, 3 - 1, this.Width - 0, 3 - 0);
            shape.AddLine(this.Width - 0, 3 - 0, this.Width, this.Height);//右边
            shape.AddLine(this.Width, this.Height, 0, this.Height);//底部
            shape.AddLine(0, this.Height, 0, 3);//左边
            shape.CloseAllFigures();
            this.Region = new Region(shape);

            if (!this.DesignMode)
            {
                TextureBrush titleBrush = new TextureBrush(_titletopImg);//背景
                TextureBrush titlebottomBrush = new TextureBrush(_titlebottomImg);//底部背景
                TextureBrush lefttopBrush = new TextureBrush(_lefttopconerImg);
                TextureBrush rightTopBrush = new TextureBrush(_righttopconerImg);
                TextureBrush leftbottomBrush = new TextureBrush(_leftbottomconerImg);
                TextureBrush rightBottomBrush = new TextureBrush(_rightbottomconerImg);

                // The top band is 75 pixels tall: an 18-pixel left corner, a Width-36 middle and
                // an 18-pixel right corner. Translating each brush to its rectangle's left edge
                // makes the texture start there instead of repeating from the form's origin; at
                // width 414 the middle spans x = 18 to 396.
                e.Graphics.FillRectangle(lefttopBrush, 0, 0, 18, 75);
                titleBrush.TranslateTransform(18, 0);
                e.Graphics.FillRectangle(titleBrush, 18, 0, this.Width - 36, 75);
                rightTopBrush.TranslateTransform(this.Width - 18, 0);
                e.Graphics.FillRectangle(rightTopBrush, this.Width - 18, 0, 18, 75);

                // The bottom band mirrors the top at 39 pixels tall; at height 412 it starts at y
                // = 373, and the area between the bands gets no texture.
                leftbottomBrush.TranslateTransform(0, this.Height - 39);
                e.Graphics.FillRectangle(leftbottomBrush, 0, this.Height - 39, 18, 39);
                titlebottomBrush.TranslateTransform(18, this.Height - 39);
                e.Graphics.FillRectangle(titlebottomBrush, 18, this.Height - 39, this.Width - 36, 39);
                rightBottomBrush.TranslateTransform(this.Width - 18, this.Height - 39);
                e.Graphics.FillRectangle(rightBottomBrush, this.Width - 18, this.Height - 39, 18, 39);
                titleBrush.Dispose();
                titlebottomBrush.Dispose();
                lefttopBrush.Dispose();
                rightTopBrush.Dispose();
                leftbottomBrush.Dispose();
                rightBottomBrush.Dispose();
            }
            base.OnPaint(e);
        }
        #endregion


        private void LoadImage()
        {
            closeBtn.NormalImage = ImageResource.read_formBase_close_normal;
            closeBtn.OverImage = ImageResource.read_formBase_close_over;
            closeBtn.DownImage = ImageResource.read_formBase_close_down;
            _lefttopconerImg = ImageResource.read_formBase_left_top;
            _titletopImg = ImageResource.read_formBase_title_top;
            _righttopconerImg = ImageResource.read_formBase_right_top;
            _leftbottomconerImg = ImageResource.read_formBase_left_bottom;
            _titlebottomImg = ImageResource.read_formBase_titlebottom;
            _rightbottomconerImg = ImageResource.read_formBase_right_bottom;
        }
        /// <summary>
        /// These mouse handlers fire only for presses on the form surface itself, not on its child
        /// controls.
        /// </summary>
        void Registor()
        {
            closeBtn.Click += new EventHandler(closeBtn_Click);
            this.MouseDown += new MouseEventHandler(FrmReadBase_MouseDown);
            this.MouseUp += new MouseEventHandler(FrmReadBase_MouseUp);

        }

        void DisposeImage()
        {
            if (_lefttopconerImg != null)
                _lefttopconerImg.Dispose();
            if (_titletopImg != null)
                _titletopImg.Dispose();
            if (_righttopconerImg != null)
                _righttopconerImg.Dispose();
            if (_leftbottomconerImg != null)
                _leftbottomconerImg.Dispose();
            if (_titlebottomImg != null)
                _titlebottomImg.Dispose();
            if (_rightbottomconerImg != null)
                _rightbottomconerImg.Dispose();
        }

        /// <summary>
        /// ReleaseCapture drops the mouse capture taken on the press so the system move loop can
        /// track the pointer; the window then follows the mouse until the button is released.
        /// </summary>
        private void ToMove()
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        /// <summary>
        /// Refreshing after a resize rebuilds the clip region and redraws the chrome for the new
        /// size.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.Refresh();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
                this.Refresh();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            this.Refresh();
        }

        #region Event
        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            if (CloseViseble != null)
                CloseViseble(this, e);
        }

        private void FrmReadBase_MouseUp(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
        }

        private void FrmReadBase_MouseDown(object sender, MouseEventArgs e)
        {
            // Only presses in the top 45 pixels of the client area start a drag; a press at y = 30
            // moves the window, one at y = 60 does nothing.
            if (e.Y <= 45)
                ToMove();
        }
        #endregion
    }
}
