/*
 * Shows a flow layout panel with an optional image drawn at the bottom-left of the client area, at
 * its own pixel size. When FixedBackground is set, mouse-wheel and scroll handling suspend and
 * then restore window drawing around each scroll and force a repaint, so the image is redrawn in
 * place instead of scrolling with the content. The window's drag-full-windows setting is read when
 * the handle is created, and WndProc uses it to decide whether a matching scroll message is passed
 * on a second time with an adjusted wParam.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace DorlaTo.Teach.ZenmeVexList.View
{
    /// <summary>
    /// 背景固定的流式布局。
    /// </summary>
    /// <remarks>使用该类，用户可以获取一个背景固定的流式布局的工具 
    /// 用户可以使用该类，通过属性方式，直接设置相关参数。
    /// 若要使某个控件支持背景固定效果，则可以直接继承 FlowLayoutPanel
    /// 并建议使用双缓冲，避免闪烁！
    /// </remarks>
    [ToolboxBitmap(typeof(FixedBackgroundFlowLayoutPanel))]
    [ToolboxItem(true)]
    public class FixedBackgroundFlowLayoutPanel : FlowLayoutPanel
    {
        [DllImport("user32.dll", EntryPoint = "SystemParametersInfo", SetLastError = true)]
        static extern bool SystemParametersInfoGetBool(int action, uint param, ref bool vparam, uint init);

        /// <summary>
        /// Filled from SystemParametersInfo in OnHandleCreated; it stays false if the call fails.
        /// </summary>
        bool bolDragFullWindows;
        bool bolFixedBackground;

        private Image myBgImage;

        private Image myDrawLineImage;
        private const int SPI_GETDRAGFULLWINDOWS = 38;
        private const int WS_EX_COMPOSITED = 0x02000000;

        [DllImport("user32.dll")]
        static extern bool LockWindowUpdate(IntPtr hWnd);



        #region 覆写

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // On OS major versions above 5, adds composited painting alongside the
                // DoubleBuffered setting made in the constructor.
                if (Environment.OSVersion.Version.Major > 5)    cp.ExStyle |= WS_EX_COMPOSITED;
                return cp;
            }
        }
        /// <summary>
        /// 初始化对象实例
        /// </summary>
        /// <remarks>设置双缓冲，避免闪烁</remarks>
        public FixedBackgroundFlowLayoutPanel()
        {
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// 该方法保留，继承系统 。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleCreated(EventArgs e)
        {
            bolDragFullWindows = false;
            // The result is reset to false on failure, so a failed query behaves like the setting
            // being off.
            if (!SystemParametersInfoGetBool(SPI_GETDRAGFULLWINDOWS, 0, ref bolDragFullWindows, 0)) bolDragFullWindows = false;
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// Exceptions from the base call are swallowed. If no handle exists afterwards,
        /// RecreateHandle is tried once from the finally block.
        /// </summary>
        protected override void CreateHandle()
        {
            if (!this.IsHandleCreated)
            {
                try
                {
                    base.CreateHandle();
                }
                catch { }
                finally
                {
                    if (!this.IsHandleCreated)
                        this.RecreateHandle();
                }
            }
        }

        /// <summary>
        /// 固定背景属性，确保背景色不会随工具滚动条滚动
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(false)]
        public bool FixedBackground
        {
            get { return bolFixedBackground; }
            set { bolFixedBackground = value; }
        }


        /// <summary>
        /// 背景固定的区域图片
        /// </summary>
        [Category("Appearance")]
        public Image LogonImage
        {
            get { return myBgImage; }
            set { myBgImage = value; }
        }



        /// <summary>
        /// 附带线圈的图片，用于当工具添加完成后，附加效果
        /// </summary>
        [Category("Appearance")]
        public Image DrawLineImage
        {
            get{ return myDrawLineImage;}
            set{ myDrawLineImage = value;}
        }


        /// <summary>
        /// 重绘背景
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (myBgImage != null)
            {
                // Aligns the image's bottom edge with the client bottom: with a client height of
                // 493 and an image height of 120, it is drawn at y = 373. A taller image gets a
                // negative y and is clipped at the top. The image is drawn whether or not
                // FixedBackground is set.
                RectangleF localDestRect = new RectangleF(0, this.ClientSize.Height - myBgImage.Height, myBgImage.Width, myBgImage.Height);
                RectangleF localSourceRect = new RectangleF(0, 0, myBgImage.Width, myBgImage.Height);
                GraphicsUnit localGraphicsUnit = GraphicsUnit.Pixel;
                e.Graphics.DrawImage(myBgImage, localDestRect, localSourceRect, localGraphicsUnit);
            }
        }


        /// <summary>
        /// 鼠标滚轮事件。确保不会随鼠标滚轮滚动而产生闪烁的现象
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (bolFixedBackground)
            {
                // LockWindowUpdate with the handle suspends drawing while the base class scrolls.
                // Unlocking with IntPtr.Zero and then calling Invalidate repaints the whole
                // control, so the background image is redrawn at its fixed place.
                LockWindowUpdate(this.Handle);
                base.OnMouseWheel(e);
                LockWindowUpdate(System.IntPtr.Zero);
                this.Invalidate();
            }
            else base.OnMouseWheel(e);
        }



        /// <summary>
        /// 鼠标事件。确保不会随鼠标滚轮滚动而产生闪烁的现象
        /// </summary>
        /// <param name="se"></param>
        protected override void OnScroll(ScrollEventArgs se)
        {
            if (bolFixedBackground)
            {
                // While the thumb is dragged, the window is unlocked, repainted synchronously with
                // Refresh, and locked again. It stays locked until a scroll of another type, or a
                // mouse wheel, unlocks it.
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
        /// 该方法保留，继承系统 。
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Only messages addressed to this control's own handle, with one of the two checked
            // message values, are intercepted, and only while FixedBackground is on; everything
            // else goes to the base once.
            if (bolFixedBackground && m.HWnd == this.Handle)
            {
                if (m.Msg == 0x0114 || m.Msg == 0x0115)
                {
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

        #endregion
    }

}
