/*
 * Draws one page tile of a pager strip and reports left clicks on it through ActionEvent.
 * PageNumber sets the mode: below zero hides the tile, zero makes it an "add" tile drawn from an
 * image, and any other value shows the number in a circle. Mouse enter and leave handlers swap the
 * border, circle and text colors between the Default and Selected sets. IsSelectStated holds the
 * selected look by raising those same events. Each paint recomputes the layout rectangles from the
 * client area and then draws the layers, with colors blended by Opacity unless it is 255.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using log4net;
using DorlaTo.Common.Res;
using DorlaTo.Common.ICore;

namespace DorlaTo.Common.Controls
{
    /// <summary>
    /// 页面缩略图
    /// </summary>
    [ToolboxBitmap(typeof(UcPageThumb))]
    public partial class UcPageThumb : UserControl
    {
        #region 绘图区域

        /// <summary>
        /// Border, content and circle rectangles are rebuilt by CalacRectangle at every paint.
        /// _closeButtonRect is only read, by the click hit test.
        /// </summary>
        private Rectangle _borderRect;
        private Rectangle _contentRect;
        private Rectangle _circleRect;
        private Rectangle _closeButtonRect;

        /// <summary>
        /// Returns the content rectangle from the most recent paint; before the first paint it is
        /// an empty rectangle.
        /// </summary>
        public Rectangle ContentBound { 
            get {
                return _contentRect ;
            }
        }
        #endregion

        #region 绘图设计

        private String _circleText;
        private Size _circleSize;
        private int _borderWidth;
        /// <summary>
        /// 255 means colors are drawn as they are, alpha included; any other value replaces each
        /// color's alpha when drawing.
        /// </summary>
        private int _opacity = 255;
        #endregion

        #region 绘图设计--状态颜色管理

        /// <summary>
        /// Set only through IsSelectStated. While true, MouseLeave does not restore the default
        /// colors.
        /// </summary>
        private bool _isSelectStated = false;
        private bool _eventDiabled = false;
        ILog _logger = LogManager.GetLogger("UcPageThumb");
        #region 缩略图状态色配置
        /// <summary>
        /// Public fields are read when the pointer enters or leaves, so a change shows only on the
        /// next enter or leave.
        /// </summary>
        public Color DefaultBorderColor = ColorTranslator.FromHtml("#747474");
        public Color DefaultCircleColor = ColorTranslator.FromHtml("#747474");
        public Color DefaultForeColor1 = ColorTranslator.FromHtml("#ffffff");
        public int DefaultBorderWidth = 0;
        /// <summary>
        /// 当前正选中页状态色
        /// </summary>
        public Color SelectedBorderColor= ColorTranslator.FromHtml("#ffdb00");
        public Color SelectedCircleColor = ColorTranslator.FromHtml("#ffdb00");
        public Color SelectedForeColor = ColorTranslator.FromHtml("#ff2400");
        public int SelectedBorderWidth = 3;
        #endregion
        #endregion
         
        /// <summary>
        /// InitializeComponent runs first, so SetOpacity's Transparent BackColor replaces the
        /// designer's gray. AddEvent attaches the mouse handlers once; EventDisabled and
        /// EnableEvent can change that later.
        /// </summary>
        public UcPageThumb()
        {
            InitializeComponent();
            SetOpacity();
            AddEvent();
        }

        #region 事件定义

        /// <summary>
        /// The three mouse-button handlers only swap the add image; numbered tiles keep their
        /// background image unchanged.
        /// </summary>
        private void UcPageThumb_MouseDown(object sender, MouseEventArgs e)
        {
            if (IsAddStated)
            {
                SetBackgroundImage(ImageResource.teach_pager_add_down);
            }
        }

        private void UcPageThumb_MouseHover(object sender, EventArgs e)
        {
            if (IsAddStated) {
                SetBackgroundImage(ImageResource.teach_pager_add_over );
            }
        }

        private void UcPageThumb_MouseUp(object sender, MouseEventArgs e)
        {
            if (IsAddStated)
            {
                SetBackgroundImage(ImageResource.teach_pager_add_up );
            }
        }

        /// <summary>
        /// Changes colors only; it does not request a repaint.
        /// </summary>
        private void UcPageThumb_MouseLeave(object sender, EventArgs e)
        {
            if (IsSelectStated) return;
            BorderWidth = DefaultBorderWidth ;
            BorderColor = DefaultBorderColor;
            CircleColor = DefaultCircleColor;
            this.ForeColor = DefaultForeColor1;
        }

        /// <summary>
        /// Add tiles never take the selected colors. IsSelectStated = true also reaches this
        /// handler, through OnMouseEnter.
        /// </summary>
        private void UcPageThumb_MouseEnter(object sender, EventArgs e)
        {
            if (IsAddStated)
                return;
            BorderWidth = SelectedBorderWidth;
            BorderColor = this.SelectedBorderColor;
            CircleColor = SelectedCircleColor;
            this.ForeColor = SelectedForeColor;
        }

        /// <summary>
        /// Only left clicks raise ActionEvent. The close area is tested before the content area, so
        /// a point in both counts as Remove. A click outside both keeps the default: Add on the add
        /// tile, Selected otherwise.
        /// </summary>
        private void PageThumb_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            NodeActionType nodeActionType = NodeActionType.Selected ;
            if (IsAddStated) nodeActionType = NodeActionType.Add;

            //关闭区域
            if (_closeButtonRect.Contains(e.Location))
            {

                nodeActionType = NodeActionType.Remove;
            }
            //选择区域
            else if (_contentRect.Contains(e.Location))
            {
                if (IsAddStated)
                    nodeActionType = NodeActionType.Add;
                else
                    nodeActionType = NodeActionType.Selected;
            }

            if(ActionEvent!=null)
              ActionEvent(this, nodeActionType);
        }


        #endregion

        #region 绘图辅助方法

        /// <summary>
        /// 设置透明
        /// </summary>
        private void SetOpacity()
        {
            // SupportsTransparentBackColor must be set before BackColor becomes Transparent, or
            // the assignment throws. With Opaque set the framework erases nothing and OnPaint
            // draws everything, starting with the parent's background beneath the tile.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.Opaque, true);
            this.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Layout is recomputed here, so BorderWidth or CircleSize changes apply on the next paint
        /// without any extra call.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The drawing order is the layering: the parent's background, the border, then the
            // background inside it, then the image, circle and text on top. Any exception is
            // logged and leaves the tile partly drawn. This includes an Opacity outside 0–255
            // reaching Color.FromArgb.
            try
            {
                OnPaintBackground(e);

                CalacRectangle(this.ClientRectangle);


                DrawBorder(e.Graphics);


                DrawBackground(e.Graphics);


                DrawBackgroundImage(e.Graphics);


                DrawCircle(e.Graphics);


                DrawText(e.Graphics);
            }
            catch (Exception ex)
            {

                _logger.ErrorFormat("{0}-{1}", ex.Message, ex.StackTrace);
            }
        }

        private void CalacRectangle(Rectangle clipRect)
        {
            // Layout follows the client area, not the clip rectangle. For a full 108 × 85 repaint
            // with BorderWidth 3 and CircleSize 30 × 30, the rectangles are: border (1, 1, 105,
            // 82), content (3, 3, 102, 79), circle at (39, 27).
            _borderRect = new Rectangle(clipRect.Location, clipRect.Size);
            // Half the pen width, because GDI+ centers a pen on the rectangle's edge. An odd width
            // of 3 gives an offset of 1.
            int outline = BorderWidth / 2 ;
            // With width 0 the border rectangle stays the full client area.
            if (BorderWidth != 0)
            {
                _borderRect.Offset(outline, outline);
                _borderRect.Width -= BorderWidth;
                _borderRect.Height -= BorderWidth;
            }

            // The content rectangle is inset by the full BorderWidth on each side. With width 0 it
            // equals the client area.
            _contentRect = new Rectangle(clipRect.Location, clipRect.Size);
            _contentRect.X = clipRect.X + BorderWidth;
            _contentRect.Y = clipRect.Y+BorderWidth;
            _contentRect.Width = _contentRect.Width - 2 * BorderWidth;
            _contentRect.Height = _contentRect.Height - 2 * BorderWidth;

            _circleRect = new Rectangle();
            // Integer division centers the circle. An odd leftover pixel goes to the right and
            // bottom: a 31-wide gap gives an offset of 15.
            _circleRect.X = _contentRect.X + (_contentRect.Width - CircleSize.Width) / 2;
            _circleRect.Y = _contentRect.Y + (_contentRect.Height - CircleSize.Height) / 2;
            _circleRect.Size = CircleSize;

        }

        /// <summary>
        /// Skipped for add tiles and when BorderDiabled is set. A BorderWidth of 0 still creates a
        /// pen, which GDI+ draws as its thinnest line.
        /// </summary>
        private void DrawBorder(Graphics graphics)
        {
            if (IsAddStated)
                return;
            if (BorderDiabled)
                return;
            // Example: Opacity 128 with border color #ffdb00 gives ARGB (128, 255, 219, 0).
            Color color = Color.FromArgb(Opacity, BorderColor);
            using (Pen pen = Opacity == 255 ? new Pen(BorderColor,BorderWidth) : new Pen(color,BorderWidth))
            {
                graphics.DrawRectangle(pen, _borderRect);
            }
        }

        private void DrawBackground(Graphics graphics)
        {
            // BackColor is Transparent after SetOpacity, so at Opacity 255 this fill adds nothing
            // over the parent's background.
            Color color = Color.FromArgb(Opacity, this.BackColor);
            using (SolidBrush brush = Opacity == 255 ? new SolidBrush(this.BackColor) : new SolidBrush(color))
            {
                graphics.FillRectangle(brush, _contentRect);
            }
        }

        /// <summary>
        /// The whole source image is scaled into the target rectangle. Add tiles stretch it over
        /// the border rectangle, since they draw no border; numbered tiles keep it inside the
        /// content area.
        /// </summary>
        private void DrawBackgroundImage(Graphics graphics)
        {
            if (BackgroundImageDiabled)
                return;
            if (this.BackgroundImage != null)
            {
                Rectangle rect = _contentRect;
                if (IsAddStated)
                    rect = _borderRect;
                graphics.DrawImage(this.BackgroundImage, rect, new Rectangle(0, 0, this.BackgroundImage.Width, this.BackgroundImage.Height), GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// An unset CircleSize is 0 × 0, which gives an empty ellipse at the content's center.
        /// </summary>
        private void DrawCircle(Graphics graphics)
        {
            if (IsAddStated || CircleDisabled)
                return;

            Color color = Color.FromArgb(Opacity, CircleColor);
            using (SolidBrush brush =Opacity==255? new SolidBrush(CircleColor): new SolidBrush(color))
            {
                graphics.FillEllipse(brush, _circleRect);
            }
        }

        /// <summary>
        /// The text is measured within CircleSize and centered on the circle. Example: circle at
        /// (39, 27) of 30 × 30 with text measuring 14 × 12 is drawn at (47, 36).
        /// </summary>
        private void DrawText(Graphics graphics)
        {
            if (IsAddStated || TextDisabled)
                return;
            Color color = Color.FromArgb(Opacity, this.ForeColor);
            SizeF size = graphics.MeasureString(CircleText, this.Font, CircleSize);

            float x = _circleRect.X + (_circleRect.Width - size.Width) / 2;

            float y = _circleRect.Y + (_circleRect.Height - size.Height) / 2;
           
            using (SolidBrush brush = Opacity == 255 ? new SolidBrush(this.ForeColor) : new SolidBrush(color))
            {
                graphics.DrawString(CircleText, this.Font, brush, x, y);
            }
        }

        /// <summary>
        /// No range check here. Values outside 0–255 reach Color.FromArgb at paint time, and
        /// OnPaint logs that failure.
        /// </summary>
        [Category("PageThumb")]
        [Description("透明度")]
        public int Opacity
        {
            get { return _opacity; }
            set { _opacity = value; }
        }

        [Category("PageThumb")]
        [Description("圆文本")]
        public String CircleText
        {
            get { return _circleText; }
            set { _circleText = value; }
        }

        [Category("PageThumb")]
        [Description("圆大小")]
        public Size CircleSize
        {
            get { return _circleSize; }
            set { _circleSize = value; }
        }

        [Category("PageThumb")]
        [Description("圆颜色")]
        public Color CircleColor
        {
            get { return _circleColor; }
            set { _circleColor = value; }
        }

        [Category("PageThumb")]
        [Description("边框宽度")]
        public int  BorderWidth
        {
            get { return _borderWidth; }
            set { _borderWidth = value; }
        }

        [Category("PageThumb")]
        [Description("边框颜色")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; }
        }

        /// <summary>
        /// 设置图片
        /// </summary>
        /// <param name="img"></param>
        private void SetBackgroundImage(Image img)
        {

            if(this.BackgroundImage!=null)
            this.BackgroundImage.Dispose();
            this.BackgroundImage = img;
        }
        /// <summary>
        /// 刷新控件
        /// </summary>
        private void RefreshControl()
        {
            if (this.Parent != null)
                this.Parent.Refresh();
        }
        #endregion


        #region 状态控制
        /// <summary>
        /// Zero marks the add tile. A negative number, including the initial int.MinValue, marks an
        /// empty, hidden tile.
        /// </summary>
        public bool IsAddStated
        {
            get { return this.PageNumber == 0; }
        }

        public bool IsEmptyStated
        {
            get { return this.PageNumber < 0; }
        }

        /// <summary>
        /// Raises MouseEnter or MouseLeave so the registered handlers apply or clear the selected
        /// colors. If those handlers have been detached, only the flag changes.
        /// </summary>
        public bool IsSelectStated {
            get { return _isSelectStated;}
            set {
                _isSelectStated = value;
                if (_isSelectStated)
                    this.OnMouseEnter(new EventArgs());
                else
                    this.OnMouseLeave(new EventArgs());
            }
        }
        #endregion


        #region 事件管理
        /// <summary>
        /// 事件操作类型
        /// </summary>
        public event Action<UcPageThumb, NodeActionType> ActionEvent;

        /// <summary>
        /// Each call adds the six handlers again, so calling it twice makes each handler run twice
        /// per event.
        /// </summary>
        private void AddEvent() {

            this.MouseClick += new MouseEventHandler(PageThumb_MouseClick);
            this.MouseEnter += new EventHandler(UcPageThumb_MouseEnter);
            this.MouseLeave += new EventHandler(UcPageThumb_MouseLeave);
            this.MouseUp += new MouseEventHandler(UcPageThumb_MouseUp);
            this.MouseHover += new EventHandler(UcPageThumb_MouseHover);
            this.MouseDown += new MouseEventHandler(UcPageThumb_MouseDown);
        }

        /// <summary>
        /// Removing a handler that is not attached does nothing, so this is harmless on a tile with
        /// no handlers.
        /// </summary>
        private void RemoveEvent()
        {

            this.MouseClick -= new MouseEventHandler(PageThumb_MouseClick);
            this.MouseEnter -= new EventHandler(UcPageThumb_MouseEnter);
            this.MouseLeave -= new EventHandler(UcPageThumb_MouseLeave);
            this.MouseUp -= new MouseEventHandler(UcPageThumb_MouseUp);
            this.MouseHover -= new EventHandler(UcPageThumb_MouseHover);
            this.MouseDown -= new MouseEventHandler(UcPageThumb_MouseDown);
        }

        /// <summary>
        /// Each id from 0 to 5 attaches one handler, in the order click, enter, leave, up, hover,
        /// down. Other ids are ignored. Attaching an id already attached makes that handler run
        /// twice.
        /// </summary>
        public void EnableEvent( params int[] eventID)
        {
            foreach (var item in eventID)
            {
                switch (item)
                {
                    case 0:
                        this.MouseClick += new MouseEventHandler(PageThumb_MouseClick);
                        break;
                    case 1:
                        this.MouseEnter += new EventHandler(UcPageThumb_MouseEnter);
                        break;
                    case 2:
                        this.MouseLeave += new EventHandler(UcPageThumb_MouseLeave);
                        break;
                    case 3:
                        this.MouseUp += new MouseEventHandler(UcPageThumb_MouseUp);
                        break;
                    case 4:
                        this.MouseHover += new EventHandler(UcPageThumb_MouseHover);
                        break;
                    case 5:
                        this.MouseDown += new MouseEventHandler(UcPageThumb_MouseDown);
                        break;
                    default:
                        break;
                }
                }
            
        }
        #endregion


        /// <summary>
        /// Window styles are read when the handle is created. An Opacity change after that has no
        /// effect here until the handle is created again.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                if (Opacity == 255)
                {
                    return base.CreateParams;
                }
                else {
                    // Opacity below 255 adds one extended window style bit to the base parameters.
                    CreateParams cp = base.CreateParams;
                    cp.ExStyle |= 0x20;
                    return cp;
                }
            }
        }

        /// <summary>
        /// 关闭按钮禁用
        /// </summary>
        public bool CloseDisabled { get; set; }
        public bool TextDisabled { get; set; }
        public bool CircleDisabled { get; set; }
        public bool BorderDiabled { get; set; }
        public bool BackgroundImageDiabled { get; set; }
        public bool RectangleDisabled { get; set; }
        /// <summary>
        /// The setter always removes the handlers first, then adds them back only when the value is
        /// true. Repeated assignments therefore never stack subscriptions.
        /// </summary>
        public bool EventDisabled {
            get
            {
                return _eventDiabled;
            }
            set {
                RemoveEvent();
                if (value == true)
                {
                    AddEvent();
                }
                _eventDiabled = value;
            }
        }
        private Color _circleColor = Color.White;
        private Color _borderColor = Color.Black;
        /// <summary>
        /// int.MinValue starts the tile in the empty state, although visibility is only applied
        /// once the setter runs.
        /// </summary>
        private int _pageNumber = int.MinValue;

        /// <summary>
        /// Example: 3 makes the tile visible, clears its image and sets CircleText to "3". 0 shows
        /// the add image with close disabled. -1 hides the tile, and the else branch still sets
        /// CircleText to "-1".
        /// </summary>
        public int PageNumber
        {
            get { return _pageNumber; }
            set
            {
                _pageNumber = value;

                if (IsEmptyStated) {
                    // The image is dropped without being disposed here, unlike in
                    // SetBackgroundImage.
                    this.BackgroundImage = null;
                    this.Visible = false;
                }
                else
                    this.Visible = true;
                if (IsAddStated)
                {
                    CloseDisabled = true;
                    SetBackgroundImage(ImageResource.teach_pager_add_up);
                }
                else {
                    CloseDisabled = false;
                    this.BackgroundImage = null;
                    this.CircleText = _pageNumber.ToString();
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // The translucent drawing goes over the parent's background, not over the tile's
            // previous look, so a narrower or reverted border leaves nothing of the old one.
            if (this.Parent == null)
                return;
            GraphicsState state = pevent.Graphics.Save();
            pevent.Graphics.TranslateTransform(-this.Left, -this.Top);
            InvokePaintBackground(this.Parent, new PaintEventArgs(pevent.Graphics, this.Bounds));
            pevent.Graphics.Restore(state);
        }
    }
}
