/*
 * Keeps the drawing layer for a TransPanel. Each stroke is drawn both onto a Graphics of the panel
 * and into an off-screen bitmap of the page's strokes on white. Paint then copies that bitmap onto
 * any target, treating white as transparent. A stroke runs MouseDown, then MouseMove calls, then
 * MouseUp: down opens the panel Graphics, repaints the stored strokes and makes the bitmap if it
 * is missing; moves feed the current Shape or the eraser; up finishes the shape and closes the
 * panel Graphics. Refresh swaps the bitmap when the page changes.
 */
namespace DorlaTo.Teach.Paint
{
    using System.Drawing.Drawing2D;
    using System.Drawing;
    using System;
    using System.Windows.Forms;
    using System.IO;
    using System.Runtime.InteropServices;
    using log4net;
    using SharpFormEditorDemo;
    using DorlaTo.Common.CharHelper;

    /// <summary>
    /// 每一页还有自己的绘图层。
    ///  画板是公用的
    /// </summary>
    public class ShapeDraw
    {
        TransPanel canvas;
        /// <summary>
        /// Off-screen copy of every stroke on the current page, white where nothing is drawn; it
        /// lives until DisposeMemGraphics or Refresh, and MemoryShape exposes it.
        /// </summary>
        Bitmap _memImage;
        Graphics _memGraphic;
        /// <summary>
        /// Graphics on the panel itself, opened at mouse down and by Refresh and closed at mouse
        /// up; drawing on it shows at once but is not kept.
        /// </summary>
        Graphics _canavsGraphic;
        Bitmap _backgroundImage;

        /// <summary>
        /// True from a left-button press with a current shape until the next mouse up; MouseMove
        /// does nothing while it is false.
        /// </summary>
        bool _isDraw = false;

        public dModes dmode { get; set; }
        /// <summary>
        /// Tool template for Brush mode; each mouse down replaces it with its Clone, which copies
        /// only Width, Color, IsDrawing and IsEraser.
        /// </summary>
        public Shape CurrentShape { get; set; }

        private Cursor eraserCurosr { get; set; }
        private ILog _logger = LogManager.GetLogger("moduleTeach");
        #region 构造函数

        /// <summary>
        /// The eraser cursor is loaded from img\teach\paint\Eraser.ico under the application base
        /// directory. A missing file gives the default cursor.
        /// </summary>
        public ShapeDraw(TransPanel canva)
        {
            canvas = canva;

            string eCurosrIco = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "img", "teach\\paint\\Eraser.ico");

            this.eraserCurosr = File.Exists(eCurosrIco) ? new Cursor(eCurosrIco) : Cursors.Default;
        }

        #endregion

        #region 画板操作



        /// <summary>
        /// Packs a colour as a Win32 COLORREF, 0x00BBGGRR, with red in the low byte: white becomes
        /// 0x00FFFFFF and pure red 0x000000FF.
        /// </summary>
        private uint ParseRGB(Color color)
        {
            return ((uint)color.B << 16) | ((uint)((ushort)((ushort)color.G << 8) | color.R));
        }

        private Color RGB(int color)
        {
            int _r = (0x000000FF & color);
            int _g = (0x0000FF00 & color) >> 8;
            int _b = (0x00FF0000 & color) >> 16;

            return Color.FromArgb(_r, _g, _b);
        }


        /// <summary>
        /// Builds the stroke bitmap only when one is missing, so strokes persist across mouse
        /// downs. A side outside 1..2000 is logged and set to 10: a 2400-pixel-wide panel gets a
        /// 10-pixel-wide bitmap, which Paint stretches back to the panel size.
        /// </summary>
        private void CreateMemGraphics()
        {
            if (_memImage!=null && _memGraphic!=null)
            {
                return;
            }

            int width = canvas.Width;
            int height = canvas.Height;

            if (width<1 || width>2000)
            {
                _logger.Debug("宽度不在范围内");
                _logger.Debug(width);
                width = 10;
            }

            if (height <1 || height>2000)
            {
                _logger.Debug("高度不在范围内");
                _logger.Debug(height);
                height = 10;
            }


            this._memImage = new Bitmap(width, height);
            this._memGraphic = Graphics.FromImage(_memImage);
            _memGraphic.SmoothingMode = SmoothingMode.HighQuality;
            // The white fill leaves the whole bitmap transparent under Paint's white colour key
            // until strokes are drawn.
            this._memGraphic.FillRectangle(EraserBrush, 0, 0, width, height);
        }

        public void DisposeMemGraphics()
        {
            if (_memGraphic != null)
            {
                _memGraphic.Dispose();
                _memGraphic = null;
            }

            if (_memImage != null)
            {
                _memImage.Dispose();
                _memImage = null;
            }
        }

        private void CreateCanavsGraphics()
        {
            DisposeCanvasGraphics();
            _canavsGraphic = canvas.CreateGraphics();

            _canavsGraphic.SmoothingMode = SmoothingMode.HighQuality;
        }

        private void DisposeCanvasGraphics()
        {
            if (_canavsGraphic!=null)
            {
                _canavsGraphic.Dispose();
                _canavsGraphic = null;
            }
        }

        /// <summary>
        /// 擦除时需要创建背景图
        /// </summary>
        private void CreateBackgroundImage()
        {
            DisposeBackgroundImage();
           
            if(MessageFilter.msgFilter.CurrentPreviewPage!=null)
            {
               this._backgroundImage = PrintWindow(MessageFilter.msgFilter.CurrentPreviewPage);
            }
        }

        private void DisposeBackgroundImage()
        {
            if (_backgroundImage != null)
            {
                _backgroundImage.Dispose();
                _backgroundImage = null;
            }
        }

        /// <summary>
        /// Returns a new bitmap, owned by the caller, of the preview page with the strokes laid
        /// over it at panel size from the origin; white stroke pixels let the page show through.
        /// </summary>
        private Bitmap canvasPaint(Graphics g)
        {

            Bitmap fullPageImage = PrintWindow(MessageFilter.msgFilter.CurrentPreviewPage);

           Bitmap memImaggee = (Bitmap)_memImage.Clone();
            IntPtr handle1 = Win32Helper.CreateCompatibleDCSafe(g.GetHdc());
            Win32Helper.SelectObjectSafe(handle1, memImaggee.GetHbitmap());

            Graphics g3 = Graphics.FromHdc(handle1);

           Graphics g2 = Graphics.FromImage(fullPageImage);

            //获取graphic对象关联的设备上下文
            IntPtr hdc3 = g3.GetHdc();
            IntPtr hdc2 = g2.GetHdc();

            Win32Helper.TransparentBltSafe(
                hdc2,                                   //目标图DC
                0,                                      //绘制起始X点
                0,                                      //绘制起始Y点
                canvas.Width,                           //绘制图宽度
                canvas.Height,                          //绘制图高度

                hdc3,                                   //源图DC
                0,                                      //源图起始X点
                0,                                      //源图起始Y点
                _memImage.Width,                        //源图宽度
                _memImage.Height,                       //源图高度

                ParseRGB(Color.White));                 //透明色
            g3.ReleaseHdc(hdc3);                        //释放DC占用的GDI资源
            g2.ReleaseHdc(hdc2);                        //释放DC占用的GDI资源
             g3.Dispose();
            g2.Dispose();
            memImaggee.Dispose();
            return fullPageImage;

        }

        /// <summary>
        /// Copies the stroke bitmap onto g through a memory DC that holds a GDI copy of it,
        /// stretching from the bitmap's size to the panel's and skipping white pixels. Before the
        /// bitmap exists it draws nothing; errors are logged, not thrown.
        /// </summary>
        public void Paint(Graphics g)
        {
            IntPtr handle = IntPtr.Zero;
            try
            {
                DebugString("shape paint");
                if (this._memImage == null || this._memGraphic == null)
                {
                    return;
                }


                handle = g.GetHdc();
                IntPtr handle1 = Win32Helper.CreateCompatibleDCSafe(handle);
                // GetHbitmap makes a separate GDI bitmap, which can be deleted only after the old
                // object is selected back into the memory DC.
                IntPtr handle2 = _memImage.GetHbitmap();
                IntPtr oldObject = Win32Helper.SelectObjectSafe(handle1, handle2);

                Graphics g3 = Graphics.FromHdc(handle1);

                Graphics g2 = Graphics.FromHdc(handle);

                //获取graphic对象关联的设备上下文
                IntPtr hdc3 = g3.GetHdc();
                IntPtr hdc2 = g2.GetHdc();

                Win32Helper.TransparentBltSafe(
                   hdc2, 											//目标图DC
                   0, 												//绘制起始X点
                   0, 												//绘制起始Y点
                   canvas.Width, 								//绘制图宽度
                   canvas.Height, 								//绘制图高度

                   hdc3, 											//源图DC
                   0, 												//源图起始X点
                   0, 												//源图起始Y点
                   _memImage.Width, 								//源图宽度
                   _memImage.Height, 							//源图高度

                   ParseRGB(Color.White)); 										//透明色

                g3.ReleaseHdc(hdc3);							 //释放DC占用的GDI资源
                g2.ReleaseHdc(hdc2);							 //释放DC占用的GDI资源

                //释放hdc操作
                g3.Dispose();
                g2.Dispose();
                Win32Helper.SelectObjectSafe(handle1, oldObject);
                Win32Helper.DeleteObjectSafe(handle2);
                Win32Helper.DeleteDCSafe(handle1);
            }
            catch(Exception ex)
            {
                _logger.ErrorFormat("shapedraw paint->{0}",ex);
            }
            finally
            {
                // The outer HDC is released last, after the Graphics built on it are disposed,
                // also when the blit failed, so that the canvas can be drawn on again.
                if (handle != IntPtr.Zero) g.ReleaseHdc(handle);
            }

        }
        #endregion

        #region 事件操作

        public void MouseEnter(object sender, EventArgs e)
        {
            switch (dmode)
            {
                case dModes.Ellipse:
                    canvas.Cursor = Cursors.Cross;
                    break;

                case dModes.Line:
                    canvas.Cursor = Cursors.Cross;
                    break;

                case dModes.Brush:
                    canvas.Cursor = Cursors.Cross;
                    break;

                case dModes.Rectangle:
                    canvas.Cursor = Cursors.Cross;
                    break;

                case dModes.Path:
                    canvas.Cursor = Cursors.Cross;
                    break;

                case dModes.Eraser:
                    canvas.Cursor = eraserCurosr;
                    break;
                case dModes.Text:
                    canvas.Cursor = Cursors.IBeam;
                    break;

                default:
                    canvas.Cursor = Cursors.Default;
                    break;
            }
        }
        public void MouseLeave(object sender, EventArgs e)
        {
            canvas.Cursor = Cursors.Default;
        }
        public void MouseDown(object sender, MouseEventArgs e)
        {
            // Right clicks and a missing tool are ignored, which leaves _isDraw false so the moves
            // that follow do nothing.
            if (e.Button == MouseButtons.Left && CurrentShape!=null)
            {
                _isDraw = true;


                DebugString("shape mousedown -"+this.CurrentShape.GetType());

                CreateCanavsGraphics();

                // Repainting the stored strokes onto the fresh panel Graphics brings the panel up
                // to date before the new stroke is drawn over it.
                this.Paint(_canavsGraphic);
                // Created after that repaint, so on the very first stroke Paint finds no bitmap
                // and returns without drawing.
                CreateMemGraphics();

                if (dmode == dModes.Brush)
                {
                    // Clone copies no points, so each stroke starts apart from the last; the new
                    // object stays in CurrentShape for the moves and the mouse up.
                    CurrentShape = CurrentShape.Clone();
                    CurrentShape.AddPoint(e.Location);
                    CurrentShape.PaintBegin(_canavsGraphic, _memGraphic);
                }
                else if (dmode == dModes.Eraser)
                {
                    // The page is captured once per erase stroke, so erasing restores the page as
                    // it looked at this mouse down.
                    CreateBackgroundImage();
                }
            }
        }
        public void MouseMove(object sender, MouseEventArgs e)
        {
            if (this._isDraw)
            {
                try
                {
                    switch (dmode)
                    {
                        case dModes.Brush:
                            {
                                DrawBrush(e);

                                break;
                            }

                        case dModes.Eraser:
                            {
                                Eraser(e);
                                break;
                            }
                    }
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("shapedraw MouseMove->{0}", ex);
                }


            }
        }
        public void MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                switch (dmode)
                {
                    case dModes.Brush:
                        {

                            if (_canavsGraphic != null)
                            {
                                // PaingEnd runs only when a mouse down or Refresh has opened the
                                // panel Graphics; the arrowed line shapes add their final drawing
                                // here.
                                CurrentShape.PaingEnd(_canavsGraphic, _memGraphic);
                            }



                            break;
                        }
                    case dModes.Eraser:
                        {

                            break;
                        }
                }

                // Runs in every mode, so no panel Graphics is left open after a stroke and the
                // next stroke needs a new mouse down.
                this.DisposeCanvasGraphics();

                _isDraw = false;

            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("shapedraw MouseUp->{0}", ex);
            }
         
        }


        /// <summary>
        /// White must match the colour key that Paint passes to TransparentBlt, or erased and
        /// cleared areas would cover the page instead of showing it.
        /// </summary>
        private Brush EraserBrush=Brushes.White;
        private void Eraser(MouseEventArgs e)
        {
            if (MessageFilter.msgFilter.CurrentPreviewPage == null)
            {
                return;
            }

            Size size = new Size((int)this.CurrentShape.Width, (int)this.CurrentShape.Width);

            Bitmap b = new Bitmap(size.Width, size.Height);
   
            Rectangle src = new Rectangle(e.Location, size);
            // Shifts the square so the pointer sits 8 pixels inside its top-left corner: Width 20
            // at (100,50) erases (92,42) to (112,62).
            src.Offset(-8, -8);
          
            var p = canvas.PointToScreen(src.Location);
            // The corner is mapped through screen coordinates into the preview page's client
            // coordinates, where the snapshot was taken, since the panel and the page need not
            // share an origin.
            var point = MessageFilter.msgFilter.CurrentPreviewPage.PointToClient(p);



            Rectangle src1 = new Rectangle(point, size);         
            Rectangle des = new Rectangle(new Point(0,0), size);

            Graphics g = Graphics.FromImage(b);
            g.DrawImage(this._backgroundImage, des, src1, GraphicsUnit.Pixel);
            // Putting the page pixels back on the panel hides the stroke now; the white fill below
            // removes it from the stored bitmap so later repaints stay erased.
            this._canavsGraphic.DrawImage(b, src.Location);

            _memGraphic.FillRectangle(EraserBrush, src.Location.X, src.Location.Y, size.Width, size.Height);

            g.Dispose();
            b.Dispose();
        }

        private void PrintMemBitmap()
        {
            _memImage.Save("f:\\123.bmp");
         
        }

        private void DisposeEraserCursor()
        {
            if (eraserCurosr!= null)
            {
                eraserCurosr.Dispose();
                eraserCurosr = null;
            }
        }


        private void DrawBrush(MouseEventArgs e)
        {
            DebugString("shape mousemove");
            CurrentShape.Painting(_canavsGraphic, _memGraphic, e.Location);
        }

        #endregion
        #region 刷新操作

        /// <summary>
        /// 重置页面操作
        /// </summary>
        public void Refresh(Bitmap img)
        {
            // The old bitmap must go first because CreateMemGraphics keeps an existing one; a
            // MemoryShape reference taken earlier then points at a disposed bitmap.
            DisposeMemGraphics();
            DisposeCanvasGraphics();
            DisposeBackgroundImage();

            CreateMemGraphics();
            CreateCanavsGraphics();

            if (img == null)
            {
                //clear
                _memGraphic.FillRectangle(EraserBrush, 0, 0, canvas.Width, canvas.Height);
            }
            else
            {
                _memGraphic.DrawImage(img, 0, 0);
            }
        }


        #endregion


        #region 公共属性

        /// <summary>
        /// Returns the live stroke bitmap, not a copy, or null before the first stroke or after
        /// disposal; the next Refresh disposes it, so callers that keep it must clone it.
        /// </summary>
        public Bitmap MemoryShape
        {
            get
            {
               return this._memImage;
            }
        }


        #endregion


        #region 私有方法

        /// <summary>
        /// Captures frm by having Windows render it with PrintWindow, with no flags, into a new
        /// caller-owned bitmap of the control's size. A null control gives null; failures are
        /// logged with the last Win32 error and rethrown.
        /// </summary>
        private Bitmap PrintWindow(Control frm)
        {
            if (frm == null)
            {
                return null;
            }

            try
            {
                Graphics dcGraph = frm.CreateGraphics();
                Bitmap backgroundImage = new Bitmap(frm.Size.Width, frm.Size.Height, dcGraph);

                Graphics g2 = Graphics.FromImage(backgroundImage);
                IntPtr hdc = g2.GetHdc();
                Win32Helper.PrintWindowSafe(frm.Handle, hdc, 0);

                g2.ReleaseHdc(hdc);
                g2.Dispose();
                dcGraph.Dispose();

                return backgroundImage;
            }
            catch (Exception ex)
            {
                this._logger.ErrorFormat("print window 错误代码：{0}-{1}", Marshal.GetLastWin32Error(),ex);
                throw ex;
            }
          
        }



        #endregion
        public void Dispose()
        {
            DisposeEraserCursor();
            DisposeMemGraphics();
            DisposeCanvasGraphics();
            DisposeBackgroundImage();

            if (CurrentShape != null)
            {
                CurrentShape.Dispose();
            }
            this.CurrentShape = null;
            this.canvas = null;
        }

        #region 记录调试语句

        private static void DebugString(string str)
        {
        }

        #endregion
    }
}
