/*
 * Draws its background image at natural size anchored to the bottom-left of the client area,
 * ignoring the scroll offset, so it stays put while content scrolls. With FixedBackground on, it
 * uses the same scheme as FixedBackgroundFlowLayoutPanel: painting is locked around wheel
 * scrolling, unlocked and repainted on scroll events, and thumb-drag messages are dispatched twice
 * when full-window dragging is off. Unlike that control, it does not recompute child layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace DorlaTo.Bookshelf
{
    public class FixedBackgroundPanel : Panel
    {
        private System.ComponentModel.IContainer components = null;
        private const int SPI_GETDRAGFULLWINDOWS = 0x0026;
        /// <summary>
        /// Set once per handle creation in OnHandleCreated and left false when the system query
        /// fails.
        /// </summary>
        private bool bolDragFullWindows = false;

        private bool bolFixedBackground = false;
        private Image myBgImage = null;

        [DllImport("user32.dll", EntryPoint = "SystemParametersInfo", SetLastError = true)]
        static extern bool SystemParametersInfoGetBool(int action,
        uint param, ref bool vparam, uint init);

        [DllImport("user32")]
        private static extern bool LockWindowUpdate(IntPtr hWnd);

        /// <summary>
        /// Disposes the container created in InitializeComponent before the base panel's own
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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

        public FixedBackgroundPanel()
        {
            InitializeComponent();

            // Only the parameterless constructor turns on double buffering; the container
            // constructor leaves the default.
            this.DoubleBuffered = true;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            bolDragFullWindows = false;
            if (!SystemParametersInfoGetBool(SPI_GETDRAGFULLWINDOWS, 0, ref bolDragFullWindows, 0))
            {
                bolDragFullWindows = false;
            }
            base.OnHandleCreated(e);
        }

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
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // Nothing beyond the base background is painted until LogonImage is set.
            if (myBgImage != null)
            {
                RectangleF srcRect = new RectangleF(
                 0,
                 0,
                 myBgImage.Width,
                 myBgImage.Height);
                // The top edge is the client height minus the image height. With a 500-high client
                // and a 120-high image, it draws at y 380; a taller image gets a negative y and
                // loses its top.
                RectangleF destRect = new RectangleF(
                 0,
                 this.ClientSize.Height - myBgImage.Height,
                 myBgImage.Width,
                 myBgImage.Height);

                GraphicsUnit gUnit = GraphicsUnit.Pixel;
                e.Graphics.DrawImage(myBgImage, destRect, srcRect, gUnit);
            }
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (bolFixedBackground)
            {
                // Painting is held off while the base scrolls, then released, and the whole panel
                // is invalidated so the fixed image is redrawn once.
                LockWindowUpdate(this.Handle);
                base.OnMouseWheel(e);
                LockWindowUpdate(IntPtr.Zero);
                this.Invalidate();
            }
            else
            {
                base.OnMouseWheel(e);
            }
        }
        protected override void OnScroll(ScrollEventArgs se)
        {
            if (bolFixedBackground)
            {
                // A thumb drag repaints at once and then locks painting again. Any other scroll
                // unlocks painting and only queues a repaint. Either way the base event still
                // runs.
                if (se.Type == ScrollEventType.ThumbTrack)
                {
                    LockWindowUpdate(IntPtr.Zero);
                    this.Refresh();
                    LockWindowUpdate(this.Handle);
                }
                else
                {
                    LockWindowUpdate(IntPtr.Zero);
                    this.Invalidate();
                }
            }
            base.OnScroll(se);
        }
        protected override void WndProc(ref Message m)
        {
            if (bolFixedBackground)
            {
                if (m.HWnd == this.Handle)
                {
                    if (m.Msg == 0x114 || m.Msg == 0x115)
                    {
                        int v = m.WParam.ToInt32();
                        // Scroll code 5 in the low four bits marks a thumb drag. Without
                        // full-window dragging the message is passed on again with the code
                        // lowered by one, which leaves the position in the high word as it is.
                        if ((v & 0x000F) == 0x05)
                        {
                            base.WndProc(ref m);
                            if (!bolDragFullWindows)
                            {
                                v--;
                                m.WParam = new IntPtr(v);
                                base.WndProc(ref m);
                            }
                        }
                        else
                        {
                            base.WndProc(ref m);
                        }
                        // Handled scroll messages return here so the base does not process them
                        // again.
                        return;
                    }
                }
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// Joins the given designer container, so that container controls this panel's disposal as
        /// well.
        /// </summary>
        public FixedBackgroundPanel(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }
    }
}
