/*
 * Paints a bookshelf background behind a flow of child items and keeps that background in step
 * with scrolling. The constructor loads left, center and right piece images. SizeChanged rebuilds
 * a middle strip by tiling the center piece across the width left between the two end pieces.
 * OnPaintBackground takes the row height from the first child whose bottom edge is below the top.
 * It then stacks bands of left piece, middle strip and right piece from the content top, offset by
 * the scroll position. When FixedBackground is on, the wheel, scroll events and raw scroll
 * messages lock and unlock window painting and force repaints, and RefreshLayout resets child
 * margins so the first item of each row gets a wider indent. Disposing the control releases the
 * piece images.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using log4net;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Miscellaneous;
namespace DorlaTo.Bookshelf
{
    [ToolboxBitmap(typeof(FixedBackgroundFlowLayoutPanel))]//设置自定义文件的图标
    [ToolboxItem(true)]//设置自定义文件是否显示在工具栏中
    public class FixedBackgroundFlowLayoutPanel : FlowLayoutPanel
    {
        /// <summary>
        /// Adds one extended window-style bit to the base creation parameters, but only when the OS
        /// major version is above 5; on older systems the base parameters pass through unchanged.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (Environment.OSVersion.Version.Major > 5)
                    cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        #region 日志专用

        /// <summary>
        /// Receives the message and stack trace of any exception caught while rebuilding the middle
        /// strip or painting the background, so neither one throws to the caller.
        /// </summary>
        ILog _logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region 属性

        /// <summary>
        /// Action code for SystemParametersInfo that asks whether windows are dragged with their
        /// full contents shown.
        /// </summary>
        private const int SPI_GETDRAGFULLWINDOWS = 0x0026;
        /// <summary>
        /// Filled in OnHandleCreated and kept false if the query fails; when false, WndProc
        /// dispatches each thumb-drag scroll message a second time.
        /// </summary>
        private bool bolDragFullWindows = false;
        private bool bolFixedBackground = false;
        private Image myBgImage = null;
        private Image myDrawLineImage = null;

        /// <summary>
        /// Only read in OnPaintBackground, where together with a non-null DrawLineImage it lets
        /// background painting go ahead.
        /// </summary>
        private bool _splitBookcase = false;
        [Category("Appearance"), DefaultValue(false)]
        public bool splitBookcase
        {
            get
            {
                return _splitBookcase;
            }
            set
            {
                _splitBookcase = value;
            }
        }

        private bool _showShadow = false;
        [Category("Appearance"), DefaultValue(false)]
        public bool showShadow
        {
            get
            {
                return _showShadow;
            }
            set
            {
                _showShadow = value;
            }
        }
        /// <summary>
        /// 书架左、中、右三段图片
        /// </summary>
        private Bitmap _leftImage, _centerImage, _rightImage;
        /// <summary>
        /// 中间段平铺后的图片
        /// </summary>
        private Image _middleImage;

        /// <summary>
        /// 行间间隔
        /// </summary>
        private int PnlHeight = 180;

        #endregion

        #region 构造方法

        /// <summary>
        /// The piece images are loaded before SizeChanged is hooked, because the resize handler
        /// reads their widths and heights.
        /// </summary>
        public FixedBackgroundFlowLayoutPanel()
        {
            this.DoubleBuffered = true;
            //双缓冲
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            InitializeImage();

            this.Disposed += FixedBackgroundFlowLayoutPanelTeacher_Disposed;
            this.SizeChanged += FixedBackgroundFlowLayoutPanelTeacher_SizeChanged;
        }

        /// <summary>
        /// Unhooks both handlers before releasing the images, so no later resize can touch images
        /// that are already disposed.
        /// </summary>
        void FixedBackgroundFlowLayoutPanelTeacher_Disposed(object sender, EventArgs e)
        {
            this.SizeChanged -= FixedBackgroundFlowLayoutPanelTeacher_SizeChanged;
            this.Disposed -= FixedBackgroundFlowLayoutPanelTeacher_Disposed;
            DisposedImage();
        }

        #endregion

        #region 方法

        [DllImport("user32.dll", EntryPoint = "SystemParametersInfo", SetLastError = true)]
        static extern bool SystemParametersInfoGetBool(int action,
        uint param, ref bool vparam, uint init);

        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        private static extern bool LockWindowUpdate(IntPtr hWnd);


        /// <summary>
        /// The drag setting is read once per handle creation, so a change to the system setting is
        /// only seen after the handle is recreated.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            bolDragFullWindows = false;
            if (!SystemParametersInfoGetBool(SPI_GETDRAGFULLWINDOWS,
             0, ref bolDragFullWindows, 0))
            {
                bolDragFullWindows = false;
            }

            base.OnHandleCreated(e);
        }

        /// <summary>
        /// Any exception from base handle creation is swallowed; if there is still no handle
        /// afterwards, RecreateHandle is tried once in the finally block.
        /// </summary>
        protected override void CreateHandle()
        {
            if (!IsHandleCreated)
            {
                try
                {
                    base.CreateHandle();
                }
                catch { }
                finally
                {
                    if (!IsHandleCreated)
                    {
                        RecreateHandle();
                    }
                }
            }
        }

        /// <summary>
        /// Switches on the painting locks and extra repaints in OnMouseWheel, OnScroll and WndProc;
        /// when it is off, all three just call the base.
        /// </summary>
        [Category("Appearance"), DefaultValue(false)]
        public bool FixedBackground
        {
            get { return bolFixedBackground; }
            set { bolFixedBackground = value; }
        }

        [Category("Appearance")]
        public Image LogonImage
        {
            get
            {
                return myBgImage;
            }
            set
            {
                myBgImage = value;
            }
        }

        /// <summary>
        /// Painting only checks whether this image is set; the image itself is not drawn here.
        /// </summary>
        [Category("Appearance")]
        public Image DrawLineImage
        {
            get
            {
                return myDrawLineImage;
            }
            set
            {

                myDrawLineImage = value;


            }
        }

        /// <summary>
        /// 初始化图
        /// </summary>
        private void InitializeImage()
        {
            _leftImage = DorlaTo.Common.Res.ImageResource.bookshelf_bookcase_iconview_l;
            _centerImage = DorlaTo.Common.Res.ImageResource.bookshelf_bookcase_iconview_c;
            _rightImage = DorlaTo.Common.Res.ImageResource.bookshelf_bookcase_iconview_r;
        }

        /// <summary>
        /// 释放图
        /// </summary>
        private void DisposedImage()
        {
            // Each field is disposed only when it is set and is then nulled, so a second call does
            // nothing.
            if (_leftImage != null) _leftImage.Dispose();
            if (_centerImage != null) _centerImage.Dispose();
            if (_rightImage != null) _rightImage.Dispose();
            if (_middleImage != null) _middleImage.Dispose();
            _leftImage = null;
            _centerImage = null;
            _rightImage = null;
            _middleImage = null;
            _middleImage = null;
        }

        /// <summary>
        /// 改变尺寸
        /// </summary>
        private void FixedBackgroundFlowLayoutPanelTeacher_SizeChanged(object sender, EventArgs e)
        {
            // Any exception is logged and leaves the previous middle strip in place, so a resize
            // never throws out of the event.
            try
            {
                // Get the bitmap and their size
                Bitmap leftImg = _leftImage;
                Bitmap scaleImg = _centerImage;
                Bitmap rightImg = _rightImage;

                // The strip must fill the width between the end pieces: a panel 800 wide with end
                // pieces 40 wide gives 720 before SizeUtility normalizes it. The strip height
                // follows the left piece.
                int mulCount = SizeUtility.NormalizeIntW(this, this.Width - leftImg.Width - rightImg.Width, "OnPaintBackground", 1, -1);

                int ScaleImgH = SizeUtility.NormalizeIntH(this, leftImg.Height, "OnPaintBackground", 1, -1);
                // A negative normalized width or height leaves the existing strip untouched.
                if (mulCount < 0 || ScaleImgH < 0) return;

                Color backColor = this.BackColor;//为了去除周围的细线

                Image scaleImg2 = DorlaTo.Common.CharHelper.ImageHelper.GenrateLayoutImage(scaleImg, mulCount, ScaleImgH, backColor, ImageLayout.Tile);
                // The old strip is disposed before it is replaced, so repeated resizes keep only
                // one strip alive.
                if (_middleImage != null) _middleImage.Dispose();
                _middleImage = scaleImg2;
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("{0}-{1}", ex.Message, ex.StackTrace);
            }


        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // With no visible area the base background is still painted, but no bookshelf bands
            // are drawn.
            if (this.Width < 1 || this.Height < 1)
            {
                return;
            }
            try
            {
                // Bands are drawn only when a middle strip exists or when splitBookcase is on and
                // DrawLineImage is set.
                if ((DrawLineImage != null && _splitBookcase) || _middleImage != null)
                {
                    Bitmap leftImg = _leftImage;
                    Bitmap scaleImg = _centerImage;
                    Bitmap rightImg = _rightImage;
                    Image scaleImg2 = _middleImage;

                    // Row height is the first child that reaches below the top edge, plus its top
                    // and bottom margins. With no such child, PnlHeight keeps its previous value,
                    // which starts at 180.
                    foreach (Control ctl in this.Controls)
                    {
                        if (ctl.Location.Y + ctl.Height > 0)
                        {
                            PnlHeight = ctl.Height + ctl.Margin.Top + ctl.Margin.Bottom;
                            break;
                        }
                    }

                    // Recomputed here so the middle band's width matches the current width between
                    // the end pieces.
                    int mulCount = SizeUtility.NormalizeIntW(this, this.Width - leftImg.Width - rightImg.Width, "OnPaintBackground", 1, -1);

                    Graphics g = e.Graphics;
                    // AutoScrollPosition.Y is zero or negative, so translating by it moves the
                    // bands up with the content. With Height 600 scrolled down 300, totalCount is
                    // 900 and a 180 row height draws bands at 0, 180, 360, 540 and 720 before the
                    // shift.
                    g.TranslateTransform(this.AutoScrollPosition.X, this.AutoScrollPosition.Y);
                    var totalCount = this.Height - this.AutoScrollPosition.Y;
                    for (int i = 0; i < totalCount; i += PnlHeight)
                    {
                        // Each band draws the left piece at x 0, the right piece flush with the
                        // right edge and the middle strip between them, all with the same height
                        // and passed through SizeUtility.
                        g.DrawImage(leftImg, SizeUtility.NormalizeRectangle(this, new Rectangle(0, i, leftImg.Width, PnlHeight), "OnPaintBackground", 1, -1));
                        g.DrawImage(rightImg, SizeUtility.NormalizeRectangle(this, new Rectangle(this.Width - rightImg.Width, i, rightImg.Width, PnlHeight), "OnPaintBackground", 1, -1));
                        g.DrawImage(scaleImg2, SizeUtility.NormalizeRectangle(this, new Rectangle(leftImg.Width, i, mulCount, PnlHeight), "OnPaintBackground", 1, -1));
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("{0}-{1}", ex.Message, ex.StackTrace);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Painting is locked while the base scrolls, then unlocked, and the whole control is
            // invalidated so the background is redrawn once at the new offset.
            if (bolFixedBackground)
            {
                //固定背景时滚动鼠标滚轮
                LockWindowUpdate(Handle);
                base.OnMouseWheel(e);
                LockWindowUpdate(IntPtr.Zero);
                //背景重绘
                Invalidate();
            }
            else
            {
                base.OnMouseWheel(e);
            }
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            // In both branches, painting is unlocked and the margins are recomputed before the
            // base scroll event runs.
            if (bolFixedBackground)
            {
                //固定背景时滚动条的事件处理
                if (se.Type == ScrollEventType.ThumbTrack)
                {
                    //拖拽滚动条时立即重绘，之后锁定更新
                    LockWindowUpdate(IntPtr.Zero);
                    RefreshLayout();
                    //重绘Panel控件
                    Refresh();
                    // After the immediate repaint, painting is locked again, so the window is not
                    // updated again until the next ThumbTrack event unlocks it for its own
                    // repaint.
                    LockWindowUpdate(Handle);
                }
                else
                {
                    //不是拖拽滚动条而是滚动条动了，则更新背景
                    LockWindowUpdate(IntPtr.Zero);
                    RefreshLayout();
                    // For scrolls that are not thumb drags, the repaint is only queued and
                    // painting stays unlocked.
                    Invalidate();
                }
            }
            base.OnScroll(se);

        }

        protected override void WndProc(ref Message m)
        {
            if (bolFixedBackground)
            {
                //如果是本控件的滚动消息，则进行处理
                if (m.HWnd == this.Handle)
                {
                    if (m.Msg == 0x114 || m.Msg == 0x115)//WM_HSCROLL、WM_VSCROLL
                    {
                        int v = m.WParam.ToInt32();
                        // The low four bits of wParam hold the scroll code; code 5 is the
                        // thumb-drag case.
                        if ((v & 0x000F) == 0x05)
                        {
                            //拖动滑块时的处理

                            base.WndProc(ref m);

                            // When full-window dragging is off, the message is sent to the base a
                            // second time with the scroll code lowered by one. Because the low
                            // bits are 5, subtracting one changes only the code and keeps the
                            // position in the high word.
                            if (!bolDragFullWindows)
                            {
                                v--;
                                m.WParam = new IntPtr(v);
                                base.WndProc(ref m);
                            }
                        }
                        else
                        {
                            //其他滚动按正常方式处理
                            base.WndProc(ref m);
                        }
                        // Scroll messages for this control are fully handled above and must not
                        // reach the base call below a second time.
                        return;
                    }
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Groups children into rows of equal count and gives the first child in each row a 56 left
        /// margin; every other child gets 7, with 19 on top and 9 at the bottom.
        /// </summary>
        public void RefreshLayout()
        {
            this.SuspendLayout();
            for (int i = 0; i < this.Controls.Count; i += 1)
            {
                Control childControl = this.Controls[i] as Control;
                // Items per row is the width minus the 56 indent, divided by the child width plus
                // 14 of horizontal margin. A panel 800 wide with 120-wide children gives 744 / 134
                // = 5, so indexes 0, 5 and 10 start rows.
                int count = (this.Width - 56) / (childControl.Width + 14);
                // When even one child no longer fits, the loop stops and the remaining children
                // keep their old margins.
                if (count == 0) break;
                else
                {
                    if (i % count == 0)
                        childControl.Margin = new Padding(56, 19, 7, 9);
                    else
                        childControl.Margin = new Padding(7, 19, 7, 9);
                }

            }
            // Layout is suspended while the margins change, then performed once so all children
            // move in a single pass.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
