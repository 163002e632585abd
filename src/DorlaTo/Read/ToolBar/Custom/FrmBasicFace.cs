/*
 * A borderless popup panel with stepped corners, a gradient title strip and edges that can be
 * dragged to resize it. The constructor sets the paint styles and the images, then hooks Load. On
 * Load the panel follows the OwnerParentForm's moves and resizes through AdjustLocation, which
 * docks it under OwnerControl and sizes it from the Owner form's height. The window Region and the
 * painted border both come from CreatePath, so the clip shape and the outline match, and the
 * Region is rebuilt whenever the size changes. WndProc turns mouse hit tests into resize-edge or
 * caption codes, and Disposed unhooks the events attached on Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DorlaTo.Read.ToolBar.AppCode;
using DorlaTo.Read.ToolBar.Services;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Common.Catelog;
using System.Security.Permissions;

namespace DorlaTo.Read.ToolBar.Custom
{
    public partial class FrmBasicFace : Form
    {
        /// <summary>
        /// Win32 message and command values for starting a window move: WM_SYSCOMMAND is 0x112 and
        /// SC_MOVE is 0xF010.
        /// </summary>
        public const int WM_SYSCOMMAND = 274;
        public const int SC_MOVE = 61456;
        public const int HTCAPTION = 2;

        /// <summary>
        /// Native imports for releasing mouse capture and posting a system command; the title drag
        /// handler below calls the Win32 class's versions instead.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Activation messages, which WndProc answers by raising Deactivate and repainting;
        /// WM_NCHITTEST is the hit-test query it answers itself.
        /// </summary>
        private const int WM_ACTIVATEAPP = 0x1C;
        private const int WM_NCACTIVATE = 0x86;
        private const int WM_NCHITTEST = 0x84;
        /// <summary>
        /// Standard hit-test codes returned from WM_NCHITTEST, which make Windows treat the pointer
        /// as being over a resize border, a corner or the caption.
        /// </summary>
        private const int HT_LEFT = 10;
        private const int HT_RIGHT = 11;
        private const int HT_TOP = 12;
        private const int HT_TOPLEFT = 13;
        private const int HT_TOPRIGHT = 14;
        private const int HT_BOTTOM = 15;
        private const int HT_BOTTOMLEFT = 16;
        private const int HT_BOTTOMRIGHT = 17;
        private const int HT_CAPTION = 2;

        /// <summary>
        /// 关闭按钮
        /// </summary>
        public bool ShowCloseButton
        {
            get { return showCloseButton; }
            // Also toggles the button. The field starts true while the designer hides the button,
            // so the button only appears once this setter runs with true.
            set { showCloseButton = value; closeBtn.Visible = value; }
        }
        bool showCloseButton = true;

        /// <summary>
        /// Read by AdjustLocation: Query places the panel at the owner control's left edge, and any
        /// other value right-aligns it inside the owner form.
        /// </summary>
        [Browsable(true), Description("描述当前面板类型")]
        public EnumButton Buttonstyle
        {
            get
            {
                return _buttonstyle;
            }
            set
            {
                _buttonstyle = value;
            }
        }
        /// <summary>
        /// 窗体点阵大小
        /// </summary>
        public int MatrixRound
        {
            get
            {
                return mMatrixRound;
            }
            set
            {
                mMatrixRound = value;
                Refresh();
            }
        }
        EnumButton  _buttonstyle= EnumButton.Default;
        int mMatrixRound = 8;

        /// <summary>
        /// While true, WndProc reports resize codes near the edges; otherwise the whole surface
        /// answers as caption. The constructor sets it to true.
        /// </summary>
        bool cansize = false;
        [Browsable(true), Description("是否可以调整大小")]
        public bool CanCustomSize
        {
            get
            {
                return cansize;
            }
            set
            {
                cansize = value;
            }
        }
        /// <summary>
        /// Defaults to Right. The setter shows the matching corner grip images through
        /// SetDotVisible.
        /// </summary>
        CustomSizeModel _sizemodel = CustomSizeModel.Right;
        [Browsable(true), Description("调整窗体模式")]
        public CustomSizeModel FormCustomSizeModel
        {
            get
            {
                return _sizemodel;
            }
            set
            {
                _sizemodel = value;
                SetDotVisible();
            }
        }

        #region Fields and Properties (字段和属性)

        /// <summary>
        /// Colours read by the paint handler: border outline, separator line under the title strip,
        /// and the two ends of the title gradient.
        /// </summary>
        Color _borderColor = Color.Red;
        Color _lineColor = Color.Red;
        Color _Color1 = Color.Gainsboro;
        Color _Color2 = Color.White;
        LinearGradientMode gradientmode = LinearGradientMode.Vertical;
        FontStyle _fontstyle = FontStyle.Regular;
        /// <summary>
        /// Any value above zero enables the custom hit-testing in WndProc; at 1 it is always on.
        /// </summary>
        int BorderWidth = 1;

        #endregion Fields and Properties (字段和属性)

        #region 绑定教材类属性(BookData)

        /// <summary>
        /// Opaque payload for derived panels; nothing in this class reads it.
        /// </summary>
        private object _bookData = null;
        public object BookData
        {
            get
            {
                return _bookData;
            }
            set
            {
                _bookData = value;
            }
        }
        /// <summary>
        /// 当前书信息
        /// </summary>
        public CurrentCommidity CurrentBook { get; set; }
        #endregion 绑定教材类属性(BookData)
        #region 颜色属性

        /// <summary>
        /// 设置新颜色 底部边线颜色
        /// </summary>
        public Color LineColor
        {
            get
            {
                return _lineColor;
            }
            set
            {
                _lineColor = value;
                // Refresh repaints at once, so colour changes show without waiting for another
                // invalidation.
                this.Refresh();
            }
        }

        /// <summary>
        /// 设置边框颜色
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                _borderColor = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 设置标题颜色
        /// </summary>
        public Color Color1
        {
            get
            {
                return _Color1;
            }
            set
            {
                _Color1 = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 设置标题颜色
        /// </summary>
        public Color Color2
        {
            get
            {
                return _Color2;
            }
            set
            {
                _Color2 = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 设置渐变模式
        /// </summary>
        public LinearGradientMode GradientMode
        {
            get
            {
                return gradientmode;
            }
            set
            {
                gradientmode = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 设置标题颜色
        /// </summary>
        public Color TitleColor { get; set; }

        #endregion 颜色属性
        #region 标题属性
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 字体风格
        /// </summary>
        public FontStyle FontStyle
        {
            get
            {
                return _fontstyle;
            }
            set
            {
                _fontstyle = value;
            }
        }
        /// <summary>
        /// 标题位置
        /// </summary>
        public StringAlignment TextAlign { get; set; }

        #endregion
        /// <summary>
        /// _ownerctrl is the control the panel docks beneath, and _ownfrm is the form whose size
        /// and location events it follows. Both must be set before Load for the docking to be wired
        /// up.
        /// </summary>
        Control _ownerctrl = null;
        Form _ownfrm = null;
        /// <summary>
        /// 窗体父控件
        /// </summary>
        public Control OwnerControl
        {
            get
            {
                return _ownerctrl;
            }
            set
            {
                _ownerctrl = value;
            }
        }
        /// <summary>
        /// 属主
        /// </summary>
        public Form OwnerParentForm
        {
            get
            {
                return _ownfrm;
            }
            set
            {
                _ownfrm = value;
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public bool ShowTitle
        {
            // Only the designer label's visibility. The painted title comes from the form's Text
            // in the paint handler, not from this label.
            get
            {
                return label1.Visible;
            }
            set
            {
                label1.Visible = value;
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because initimg and the other setters touch the
        /// designer's child controls.
        /// </summary>
        public FrmBasicFace()
        {
            InitializeComponent();
            this.CanCustomSize = true;
            SetDoubleBuffer();
            // The real load logic lives in this handler; Form5_Load, which the designer attaches,
            // is empty.
            Load += new EventHandler(FrmBasicFace_Load);
            this.initimg();
        }

        /// <summary>
        /// The owner events are subscribed only if OwnerParentForm is already set when Load fires;
        /// setting it afterwards never hooks them. The Paint and SizeChanged handlers are attached
        /// here too, so no custom drawing happens before the first Load.
        /// </summary>
        private void FrmBasicFace_Load(object sender, EventArgs e)
        {
            if (_ownfrm != null)
            {
                OwnerParentForm.SizeChanged += new EventHandler(Owner_SizeChanged);
                OwnerParentForm.LocationChanged += new EventHandler(Owner_LocationChanged);
                AdjustLocation();
            }
            this.Disposed += new EventHandler(FrmBasicFace_Disposed);
            this.Paint += new PaintEventHandler(Form5_Paint);
            this.SizeChanged += new EventHandler(FrmBasicFace_SizeChanged);
            closeBtn.Click += new EventHandler(pbxClose_Click);
            // This runs after AdjustLocation, so the minimum becomes the docked size and
            // overwrites the minimum that AdjustLocation set.
            this.MinimumSize = this.Size;
            GraphicsPath path = CreatePath(this.Width, this.Height);
            // Clips the window to the stepped polygon, so the corner pixels outside it are neither
            // drawn nor hit.
            this.Region = new Region(path);
        }

        private void FrmBasicFace_SizeChanged(object sender, EventArgs e)
        {
            // Skips building a region from a zero-sized path, for example while the window has no
            // area.
            if (this.Width == 0 || this.Height == 0)
                return;
            GraphicsPath path = CreatePath(this.Width, this.Height);
            this.Region = new Region(path);
        }
        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbxClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs DisposedReference once the form is disposed, so derived panels can extend the
        /// cleanup by overriding it.
        /// </summary>
        private void FrmBasicFace_Disposed(object sender, EventArgs e)
        {
            DisposedReference();
        }
        /// <summary>
        /// 释放
        /// </summary>
        protected virtual void DisposedReference()
        {
            if (_ownfrm != null)
            {
                OwnerParentForm.SizeChanged -= new EventHandler(Owner_SizeChanged);
                OwnerParentForm.LocationChanged -= new EventHandler(Owner_LocationChanged);
            }
            this.Paint -= new PaintEventHandler(Form5_Paint);
            this.SizeChanged -= new EventHandler(FrmBasicFace_SizeChanged);
        }


        /// <summary>
        /// Empty hook with a chapter and index query signature, meant for derived panels; the base
        /// does nothing.
        /// </summary>
        public virtual void Query(string bookid, Charpter[] chapers, int[] indexs, string keyword = "")
        {
        }
        /// <summary>
        /// 显示资源
        /// </summary>
        private void initimg()
        {
            // In the designer the resource images are not loaded, so the form can open without
            // them.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            leftcorner.Image = DorlaTo.Common.Res.ImageResource.read_netresource_leftdot;
            pctRightCorner.Image = DorlaTo.Common.Res.ImageResource.read_netresource_dot;
            closeBtn.NormalImage = DorlaTo.Common.Res.ImageResource.read_resourcemanager_header_close_up;
            closeBtn.HoverImage = DorlaTo.Common.Res.ImageResource.read_resourcemanager_header_close_over;
            closeBtn.DownImage = DorlaTo.Common.Res.ImageResource.read_resourcemanager_header_close_over;
            closeBtn.SelectedImage = DorlaTo.Common.Res.ImageResource.read_resourcemanager_header_close_up;
        }

        /// <summary>
        /// 调整位置  
        /// </summary>
        public void AdjustLocation()
        {
            // All four guards must pass: an anchor control whose handle exists, an
            // OwnerParentForm, and a Form.Owner. Positioning reads this.Owner, not
            // OwnerParentForm.
            if (_ownerctrl == null) return;
            if (OwnerParentForm == null) return;
            if (!_ownerctrl.IsHandleCreated) return;
            if (this.Owner == null) return;
            Point a = new Point();
            // Screen coordinates of the anchor control's top-left corner. The Y value is kept and
            // X is then replaced or shifted.
            a = _ownerctrl.PointToScreen(new Point(0, 0));
            if (this._buttonstyle == EnumButton.Query)
            {
                a.X = a.X+2;
            }
            else
            { 
                // Right-aligns with a 5 px margin. For example, an owner at X=100 with width 800
                // and this panel at width 362 gives 100+800-362-5 = 533.
                a.X = this.Owner.Location.X + this.Owner.Width - this.Width - 5;
            }
            // Places the panel directly beneath the anchor control.
            a.Y = a.Y + _ownerctrl.Height;
            // The minimum is lowered before Height is assigned, so an older, larger MinimumSize
            // cannot clamp the new height. If the result would be zero or less, the minimum height
            // drops to 0.
            if (!FileDefineService.FrmScreentModel)
            {
                // In the default mode the height is the owner height minus 163; for example, an
                // owner 700 px tall gives 537.
                if ((Owner.Height - 163) > 0) MinimumSize = new Size(Width, Owner.Height - 163);
                else
                    MinimumSize = new System.Drawing.Size(Width, 0);
                this.Height = (Owner.Height - 163);
            }
            else
            {
                // In the other mode the height is the owner height minus 45 minus the anchor
                // height; for example, 700 - 45 - 30 gives 625.
                if (Owner.Height - 45 - _ownerctrl.Height > 0) MinimumSize = new Size(Width, Owner.Height - 45 - _ownerctrl.Height);
                else MinimumSize = new System.Drawing.Size(Width, 0);
                this.Height = Owner.Height - 45 - _ownerctrl.Height;
            }
            // Location is applied last, after the size is settled.
            this.Location = a;
        }



        private void Owner_LocationChanged(object sender, EventArgs e)
        {
            AdjustLocation();
        }
        private void Owner_SizeChanged(object sender, EventArgs e)
        {
            AdjustLocation();
        }

        /// <summary>
        /// The Right and Left cases only make one grip visible and leave the other grip as it was.
        /// Only All and None set both grips.
        /// </summary>
        private void SetDotVisible()
        {
            switch (_sizemodel)
            {
                case CustomSizeModel.All:
                    leftcorner.Visible = true;
                    pctRightCorner.Visible = true;
                    break;
                case CustomSizeModel.Right:
                    pctRightCorner.Visible = true;
                    break;
                case CustomSizeModel.Left:
                    leftcorner.Visible = true;
                    break;
                case CustomSizeModel.None:
                    leftcorner.Visible = false;
                    pctRightCorner.Visible = false;
                    break;
            }
        }

        private void pnltitlebar_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// UserPaint, AllPaintingInWmPaint and DoubleBuffer together draw off-screen in one pass,
        /// which avoids flicker. ResizeRedraw repaints the whole form on every resize, and
        /// UpdateStyles applies the flags to the live window.
        /// </summary>
        private void SetDoubleBuffer()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();
        }

        private void Form5_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
            // The path is built one pixel smaller than the form, so the 1 px border stroke falls
            // inside the Region; a full-size path would lose its right and bottom edges to
            // clipping.
            GraphicsPath path = CreatePath(Width - 1, Height - 1);
            // The title strip is a fixed 31 px tall. Its gradient always runs at 90 degrees from
            // Color1 to Color2; the GradientMode property is not consulted.
            Rectangle rect = new Rectangle(0, 0, Width, 31);
            using (Brush b = new LinearGradientBrush(rect, _Color1, _Color2, 90f))
            {
                e.Graphics.FillRectangle(b, rect);
            }
            using (Pen pen = new Pen(new SolidBrush(_lineColor), 1.5f))
            {
                // A separator line at y=31, just under the title strip.
                e.Graphics.DrawLine(pen, 0, 31, this.ClientRectangle.Right, 31);
            }
            using (Pen pen = new Pen(new SolidBrush(_borderColor), 1))
            {
                e.Graphics.DrawPath(pen, path);
            }
            // Overdraws the top border and the right-top stair steps in Color1, so those outline
            // pixels blend into the strip's top colour.
            using (Pen pen = new Pen(new SolidBrush(_Color1), 1.5f))
            {
                e.Graphics.DrawLine(pen, 6, 1, this.ClientRectangle.Right - 7, 1);
                e.Graphics.DrawLine(pen, this.ClientRectangle.Right - 6, 2, this.ClientRectangle.Right - 5, 2);
                e.Graphics.DrawLine(pen, this.ClientRectangle.Right - 5, 3, this.ClientRectangle.Right - 4, 3);
                e.Graphics.DrawLine(pen, this.ClientRectangle.Right - 4, 4, this.ClientRectangle.Right - 3, 4);
            }

            // The title is drawn from Text at 13 px. Centered mode does not measure the text: at
            // width 362 it starts at x=(362-24)/2=169, so the text begins near the middle rather
            // than being centred.
            Font f = new Font("宋体", 13, _fontstyle, GraphicsUnit.Pixel);
            if (TextAlign == StringAlignment.Center)
                e.Graphics.DrawString(this.Text, f, new SolidBrush(TitleColor), new PointF((this.Width - 24) / 2, 10));
            else
                e.Graphics.DrawString(this.Text, f, new SolidBrush(TitleColor), new PointF(10, 10));
        }
        /// <summary>
        /// 绘制窗口
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        static GraphicsPath CreatePath(int width, int height)
        {
            // The path runs clockwise around a 36-point polygon, with 9 points per corner forming
            // a 5 px staircase chamfer. For example, the top-left corner goes
            // (0,5),(1,5),(1,3),(2,3),(2,2),(3,2),(3,1),(5,1),(5,0), and at width 362 the top edge
            // ends at x=357. Very small sizes make the corner points cross.
            List<Point> list = new List<Point>();
            //左侧边线
            list.Add(new Point(0, 5));
            list.Add(new Point(1, 5));
            list.Add(new Point(1, 3));
            list.Add(new Point(2, 3));
            list.Add(new Point(2, 2));
            list.Add(new Point(3, 2));
            list.Add(new Point(3, 1));
            list.Add(new Point(5, 1));
            list.Add(new Point(5, 0));
            //顶侧边线
            list.Add(new Point(width - 5, 0));
            list.Add(new Point(width - 5, 1));
            list.Add(new Point(width - 3, 1));
            list.Add(new Point(width - 3, 2));
            list.Add(new Point(width - 2, 2));
            list.Add(new Point(width - 2, 3));
            list.Add(new Point(width - 1, 3));
            list.Add(new Point(width - 1, 5));
            list.Add(new Point(width, 5));
            //右侧边线
            list.Add(new Point(width, height - 5));
            list.Add(new Point(width - 1, height - 5));
            list.Add(new Point(width - 1, height - 3));
            list.Add(new Point(width - 2, height - 3));
            list.Add(new Point(width - 2, height - 2));
            list.Add(new Point(width - 3, height - 2));
            list.Add(new Point(width - 3, height - 1));
            list.Add(new Point(width - 5, height - 1));
            list.Add(new Point(width - 5, height));
            //底侧边线
            list.Add(new Point(5, height));
            list.Add(new Point(5, height - 1));
            list.Add(new Point(3, height - 1));
            list.Add(new Point(3, height - 2));
            list.Add(new Point(2, height - 2));
            list.Add(new Point(2, height - 3));
            list.Add(new Point(1, height - 3));
            list.Add(new Point(1, height - 5));
            list.Add(new Point(0, height - 5));
            Point[] vlist = list.ToArray();
            GraphicsPath path = new GraphicsPath();
            path.AddPolygon(vlist);
            return path;
        }

        /// <summary>
        /// The activation cases do not return, so base processing still runs after them. Only
        /// WM_NCHITTEST is fully answered here and skips the base.
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message Msg)
        {
            switch (Msg.Msg)
            {
                case WM_ACTIVATEAPP:
                    {
                        // WParam zero means the window or application is losing activation.
                        // Deactivate is raised explicitly, and the frame is repainted in both
                        // directions.
                        bool active = ((int)Msg.WParam != 0);
                        if (!active)
                        {
                            OnDeactivate(EventArgs.Empty);
                        }
                        this.Invalidate();
                        break;
                    }
                case WM_NCACTIVATE:
                    {
                        bool active = ((int)Msg.WParam != 0);
                        if (!active)
                        {
                            OnDeactivate(EventArgs.Empty);
                        }
                        this.Invalidate();
                    }
                    break;
            }
            if (BorderWidth > 0)
            {
                if (Msg.Msg == WM_NCHITTEST)
                {
                    // LParam holds screen coordinates: the shift pair sign-extends the low word
                    // into x, and the high word is y. Because Right and Bottom are screen
                    // positions for this top-level form, the two can be compared directly.
                    int x = (Msg.LParam.ToInt32() << 16) >> 16;
                    int y = Msg.LParam.ToInt32() >> 16;

                    // The 6 px corner zones are tested before the 2 px edge strips, so the corners
                    // win. For example, with Left=100 and width 362, Right is 462, and a point
                    // with x at or above 456 near the bottom resizes diagonally.
                    if (CanCustomSize && x >= this.Right - 6 && y >= this.Bottom - 6)
                    {
                        Msg.Result = new IntPtr(HT_BOTTOMRIGHT);
                    }
                    else if (CanCustomSize && x <= this.Left + 6 && y <= this.Top + 6)
                    {
                        Msg.Result = new IntPtr(HT_TOPLEFT);
                    }
                    else if (CanCustomSize && x <= this.Left + 6 && y >= this.Bottom - 6)
                    {
                        Msg.Result = new IntPtr(HT_BOTTOMLEFT);
                    }
                    else if (CanCustomSize && x >= this.Right - 6 && y <= this.Top + 6)
                    {
                        Msg.Result = new IntPtr(HT_TOPRIGHT);
                    }
                    else if (CanCustomSize && x >= this.Right - 2)
                    {
                        Msg.Result = new IntPtr(HT_RIGHT);
                    }
                    else if (CanCustomSize && y >= this.Bottom - 2)
                    {
                        Msg.Result = new IntPtr(HT_BOTTOM);
                    }
                    else if (CanCustomSize && x <= this.Left + 2)
                    {
                        Msg.Result = new IntPtr(HT_LEFT);
                    }
                    else if (CanCustomSize && y <= this.Top + 2)
                    {
                        Msg.Result = new IntPtr(HT_TOP);
                    }
                    else
                    {
                        // Everything else reports as caption, so dragging anywhere on the form's
                        // own surface moves the window. With CanCustomSize false, every point
                        // lands here.
                        Msg.Result = new IntPtr(HT_CAPTION);
                    }
                    // Returning keeps base.WndProc from replacing the hit-test result.
                    return;
                }
            }
            base.WndProc(ref Msg);
        }

        /// <summary>
        /// On a left press, mouse capture is released and a system command is sent to this window's
        /// handle, so Windows takes over the drag.
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, WM_SYSCOMMAND, 61449, 0);
            }
        }

        private void lblTitle_TextChanged(object sender, EventArgs e)
        {

        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }

        /// <summary>
        /// Attached by the designer and empty; the load work is done by FrmBasicFace_Load, which
        /// the constructor attaches.
        /// </summary>
        private void Form5_Load(object sender, EventArgs e)
        {

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }


    }
}
