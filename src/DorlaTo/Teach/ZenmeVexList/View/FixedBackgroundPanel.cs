/*
 * Provides a panel that can draw an image at the bottom-left of its client area and keep it in
 * place while the content scrolls. It uses the same wheel, scroll and window-message handling as
 * FixedBackgroundFlowLayoutPanel, driven by the FixedBackground flag and by the drag-full-windows
 * setting read when the handle is created. A components container is created by
 * InitializeComponent and disposed in Dispose. The IContainer constructor registers the panel with
 * that container but does not turn on DoubleBuffered.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace DorlaTo.Teach.ZenmeVexList.View
{
    /// <summary>
    /// 背景固定的面板。
    /// </summary>
    /// <remarks>使用该类，用户可以获取一个背景不随滚动而移动的面板</remarks>
    public class FixedBackgroundPanel : Panel
    {
        [DllImport("user32.dll", EntryPoint = "SystemParametersInfo", SetLastError = true)]
        static extern bool SystemParametersInfoGetBool(int action, uint param, ref bool vparam, uint init);

        /// <summary>
        /// Read in OnHandleCreated; when it is false, WndProc sends a matching scroll message a
        /// second time with wParam reduced by one.
        /// </summary>
        bool bolDragFullWindows;
        bool bolFixedBackground;

        private Image myBgImage;



        private const int SPI_GETDRAGFULLWINDOWS = 38;
        private System.ComponentModel.IContainer components;

        [DllImport("user32.dll")]
        static extern bool LockWindowUpdate(IntPtr hWnd);


        /// <summary>
        /// 该方法保留，继承系统 。
        /// </summary>
        public FixedBackgroundPanel()
        {
            InitializeComponent();
            // Double buffering is enabled only in the parameterless constructor.
            this.DoubleBuffered = true;

        }
       

        /// <summary>
        /// 该方法保留，继承系统 。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleCreated(EventArgs e)
        {
            bolDragFullWindows = false;
            // A failed query leaves the value false, which makes WndProc take the second-send
            // path.
            if (!SystemParametersInfoGetBool(SPI_GETDRAGFULLWINDOWS, 0, ref bolDragFullWindows, 0)) bolDragFullWindows = false;
            base.OnHandleCreated(e);
        }


        /// <summary>
        /// 是否使用固定背景属性
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(false)]
        public bool FixedBackground
        {
            get { return bolFixedBackground; }
            set { bolFixedBackground = value; }
        }

        /// <summary>
        /// 固定背景属性图片
        /// </summary>
        [Category("Appearance")]
        public Image LogonImage
        {
            get { return myBgImage; }
            set { myBgImage = value; }
        }


        /// <summary>
        /// 该方法保留，继承系统 。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (myBgImage != null)
            {
                // The image's bottom edge sits on the client bottom; for example, a 300-pixel-high
                // client and a 100-pixel image give y = 200. The image is drawn at its own pixel
                // size, not scaled.
                RectangleF localDestRect = new RectangleF(0, this.ClientSize.Height - myBgImage.Height, myBgImage.Width, myBgImage.Height);
                RectangleF localSourceRect = new RectangleF(0, 0, myBgImage.Width, myBgImage.Height);
                GraphicsUnit localGraphicsUnit = GraphicsUnit.Pixel;
                e.Graphics.DrawImage(myBgImage, localDestRect, localSourceRect, localGraphicsUnit);
            }
        }

        /// <summary>
        /// 该方法保留，继承系统 。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (bolFixedBackground)
            {
                // Drawing is suspended during the base wheel scroll, then unlocked, and a full
                // invalidate redraws the image at the client bottom.
                LockWindowUpdate(this.Handle);
                base.OnMouseWheel(e);
                LockWindowUpdate(System.IntPtr.Zero);
                this.Invalidate();
            }
            else base.OnMouseWheel(e);
        }

        /// <summary>
        ///  该方法保留，继承系统 。
        /// </summary>
        /// <param name="se"></param>
        protected override void OnScroll(ScrollEventArgs se)
        {
            if (bolFixedBackground)
            {
                // During thumb dragging the panel is unlocked, repainted immediately and relocked.
                // Other scroll types only unlock it and queue a repaint. In both cases the base
                // OnScroll runs last.
                if (se.Type == ScrollEventType.ThumbTrack)
                {
                    LockWindowUpdate(System.IntPtr.Zero);
                    this.Refresh();
                    LockWindowUpdate(this.Handle);
                }
                else
                {
                    LockWindowUpdate(System.IntPtr.Zero);
                    this.Invalidate();
                }
            }
            base.OnScroll(se);
        }


        /// <summary>
        ///  该方法保留，继承系统 。
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            if (bolFixedBackground && m.HWnd == this.Handle)
            {
                if (m.Msg == 0x0114 || m.Msg == 0x0115)
                {
                    // With the low nibble equal to 5, the base handles the message. When
                    // drag-full-windows is off, it is handled again with wParam minus one; for
                    // example, 0x00020005 becomes 0x00020004.
                    int myTemp = m.WParam.ToInt32();
                    /* 0x0005: restling 
                     * 0x0003: maximum 
                     * 0x0002: minimum */
                    /* When resting, there are two messages processed in 
                     * the initial order: Scroll (bottom = 1) - the end 
                     * of the message to continue triggered. With bottom 
                     * = 0 condition, the easy way is to first handle the 
                     * scrolling to completion. */
                    if ((myTemp & 0xF) == 0x0005)
                    {
                        base.WndProc(ref m);
                        if (!bolDragFullWindows)
                        {
                            /* Finally set the input information for the bottom level */
                            myTemp -= 1;
                            m.WParam = new System.IntPtr(myTemp);
                            base.WndProc(ref m);
                        }
                    }
                    else base.WndProc(ref m);
                }
                else base.WndProc(ref m);
            }
            else base.WndProc(ref m);
        }

        #region 使用旧的方法的程序

        /// <summary>
        /// 该方法保留，继承系统 。
        /// </summary>
        /// <param name="container"></param>
        public FixedBackgroundPanel(IContainer container)
        {
            // The panel is added to the supplied container before its own components container is
            // created.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// 该方法保留，继承系统 。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container created in InitializeComponent before the base
            // panel is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
