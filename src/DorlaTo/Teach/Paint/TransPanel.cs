/*
 * Lays a panel over a page that draws strokes through a ShapeDraw and otherwise lets the mouse
 * reach what lies beneath. While IsPaint is false it answers hit tests as transparent. While
 * IsPaint is true it handles messages normally and forwards mouse events to the ShapeDraw, unless
 * its mode is Null. Paint events go to ShapeDraw.Paint over a background that is never painted,
 * and ChangingPageRefresh keeps one cached stroke bitmap per page number.
 */
namespace DorlaTo.Teach.Paint
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;


    public class TransPanel : Panel
    {
        /// <summary>
        /// Set by a forwarded mouse down and cleared by mouse up, so moves are forwarded only
        /// during a press that began on this panel.
        /// </summary>
        private bool _drawEnable;
        public bool IsPaint = false;

        private const int WM_NCHITTEST = 0x0084;
        private const int HTTRANSPARENT = -1;

       public ShapeDraw DrawObj { get; set; }
        /// <summary>
        /// Stroke bitmaps keyed by page number and owned here; entries are clones, disposed when
        /// replaced.
        /// </summary>
        Dictionary<int, Bitmap> _pageMemory = new Dictionary<int, Bitmap>();

        public TransPanel()
        {
            this.MouseDown += new MouseEventHandler(ControlContainer_MouseDown);
            this.MouseEnter += new System.EventHandler(ControlContainer_MouseEnter);
            this.MouseLeave += new System.EventHandler(ControlContainer_MouseLeave);
            this.MouseMove += new MouseEventHandler(ControlContainer_MouseMove);
            this.MouseUp += new MouseEventHandler(ControlContainer_MouseUp);
            this.Paint += new PaintEventHandler(TransPanel_Paint);
            this.Disposed += new EventHandler(TransPanel_Disposed);
            this.VisibleChanged += new EventHandler(TransPanel_VisibleChanged);
         
            SetStyle();
        }

        /// <summary>
        /// The ShapeDraw is made on the first visibility change rather than in the constructor; the
        /// mouse and paint handlers all need it to exist.
        /// </summary>
        void TransPanel_VisibleChanged(object sender, EventArgs e)
        {
            if (DrawObj == null)
            {
                DrawObj = new ShapeDraw(this);
            }
        }

        void TransPanel_Disposed(object sender, EventArgs e)
        {
            if (DrawObj != null)
            {
                DrawObj.Dispose();
                DrawObj = null;
            }
        }

      private void SetStyle()
        {
            base.SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.CacheText, true);

            //防止更新控件内样式时控件被选中
            base.SetStyle(ControlStyles.Selectable, false);
            // Opaque together with the empty OnPaintBackground means the panel never paints a
            // background of its own, so only the blitted strokes are drawn.
            base.SetStyle(ControlStyles.Opaque | ControlStyles.SupportsTransparentBackColor, true);
            UpdateStyles();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the WS_EX_TRANSPARENT extended window style (0x20).
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            //do nothing
        }

        private void TransPanel_Paint(object sender, PaintEventArgs e)
        {
            DrawObj.Paint(e.Graphics);
        }

        private void ControlContainer_MouseDown(object sender, MouseEventArgs e)
        {
            if (DrawObj.dmode == dModes.Null)
            {
                return;
            }
            _drawEnable = true;
            DrawObj.MouseDown(sender, e);
        }

        private void ControlContainer_MouseEnter(object sender, System.EventArgs e)
        {
            if (DrawObj.dmode == dModes.Null)
            {
                return;
            }

            DrawObj.MouseEnter(sender, e);
        }

        private void ControlContainer_MouseLeave(object sender, System.EventArgs e)
        {
            if (DrawObj.dmode == dModes.Null)
            {
                return;
            }

            DrawObj.MouseLeave(sender, e);
        }

        private void ControlContainer_MouseMove(object sender, MouseEventArgs e)
        {
            if (DrawObj.dmode == dModes.Null)
            {
                return;
            }

            if (_drawEnable)
            {
                DrawObj.MouseMove(sender, e);
            }
        }

        private void ControlContainer_MouseUp(object sender, MouseEventArgs e)
        {
            if (DrawObj.dmode == dModes.Null)
            {
                return;
            }

            DrawObj.MouseUp(sender, e);

            _drawEnable = false;
        }

        protected override void WndProc(ref Message message)
        {
            if (IsPaint)
            {
                //绘制
                base.WndProc(ref message);
            }
            else
            {
                // Answering HTTRANSPARENT makes Windows send the mouse to the window underneath,
                // so this panel gets no mouse events while not painting.
                if (message.Msg == WM_NCHITTEST)
                {
                    //鼠标穿透
                    message.Result = (System.IntPtr)HTTRANSPARENT;
                }
                else
                {
                    base.WndProc(ref message);
                }
            }
        }


        /// <summary>
        /// Saves the current strokes under lastPageNumber and shows the strokes cached for
        /// curPageNumber, or a blank white layer if none are cached. From page 1 to a cached page
        /// 2: page 2's bitmap is cloned, a clone of the live bitmap replaces page 1's entry,
        /// Refresh draws the page 2 clone, and that clone is disposed.
        /// </summary>
        internal void ChangingPageRefresh(int lastPageNumber,int curPageNumber)
        {

            Bitmap bitmap = null;


            #region 控制换页的缓存
            if (_pageMemory.ContainsKey(curPageNumber))
            {
               // Cloned because it is disposed right after Refresh, which leaves the cached entry
               // intact.
               bitmap = (Bitmap)_pageMemory[curPageNumber].Clone();
            }

            // Saving has to come before Refresh, which disposes the live bitmap that MemoryShape
            // returns; with no bitmap yet, nothing is saved.
            if (DrawObj.MemoryShape != null)
            {
                if (_pageMemory.ContainsKey(lastPageNumber))
                {
                    _pageMemory[lastPageNumber].Dispose();
                    _pageMemory[lastPageNumber] = (Bitmap)this.DrawObj.MemoryShape.Clone();
                }
                else
                {
                    _pageMemory.Add(lastPageNumber, (Bitmap)DrawObj.MemoryShape.Clone());
                }
            }

            DrawObj.Refresh(bitmap);

            if (bitmap != null)
            {
                bitmap.Dispose();
            }
            #endregion
        }

        public void InvalidateEx()
        {
            if (IsPaint)
            {
               this.BringToFront();
            }
           
        }
    }
}
