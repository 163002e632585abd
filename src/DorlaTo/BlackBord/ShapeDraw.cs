using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common;
using DorlaTo.Common.Global;
using log4net;

namespace DorlaTo.BlackBord
{
    public class ShapeDraw
    {
        private log4net.ILog _logger = log4net.LogManager.GetLogger("DorlaTo.Common.Controls.Blackbord");

        #region 常亮
        private const int CS_DropSHADOW = 8;
        private const int GCL_STYLE = (-26);
        #endregion
        #region Shape相关
        //当前绘图对象
        public dModes dmode { get; set; }
        public Shape CurrentShape { get; set; }
        public List<Shape> ListShape = new List<Shape>();
        #endregion
        #region 绘制相关
        private TransPanel canvas;
        //图像缓冲区
        public System.Windows.Forms.Control DrawCon;

        public Graphics _memGraphic;
        private Bitmap _memImage;

        //屏幕图形
        public Graphics _canavsGraphic;

        private Bitmap _backgroundImage;

        private bool _isDraw;
        #endregion

        private Brush EraserBrush = Brushes.White;
        //定义自定义鼠标指针
        private Cursor eraserCurosr { get; set; }

        private int itemp;

        [DllImport("kernel32.dll")]
        public static extern int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        [DllImport("user32", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern int mouse_event(int dwFlags, int dx, int dy, int cButtons, int dwExtraInfo);

        private const int MOUSEEVENTF_LEFTDOWN = 0x2;
        private const int MOUSEEVENTF_LEFTUP = 0x4;

        public ShapeDraw(TransPanel canva)
        {
            canvas = canva;

            string cury = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.Substring(0, AppDomain.CurrentDomain.BaseDirectory.LastIndexOf("bin")), "img", "teach\\paint\\1111111.cur");
            // A missing cursor file leaves the eraser without its own cursor.
            if (File.Exists(cury))
            {
                eraserCurosr = new Cursor(cury);
            }
        }

        private uint ParseRGB(Color color)
        {
            return (uint)(color.B << 16 | (color.G << 8 | color.R));
        }

        private Color RGB(int color)
        {
            int red = (0x000000FF & color);
            int green = (0x0000FF00 & color);
            green = green >> 8;
            int blue = (0x00FF0000 & color);
            blue = blue >> 16;
            return Color.FromArgb(red, green, blue);
        }

        #region 方法
        #region 图像操作
        //创建图像缓冲区
        public void CreateMemGraphics()
        {
            if (_memImage == null || _memGraphic == null)
            {
                _memImage = new Bitmap(canvas.Width, canvas.Height);
                _memGraphic = Graphics.FromImage(_memImage);
                _memGraphic.FillRectangle(EraserBrush, 0, 0, canvas.Width, canvas.Height);
            }
        }

        //释放图像缓冲区
        public void DisposeMemGraphics()
        {
            if (_memGraphic != null)
            {
                this._memGraphic.Dispose();
                this._memGraphic = null;
            }
            if (this._memImage != null)
            {
                this._memImage.Dispose();
                this._memImage = null;
            }
        }

        //创建屏幕图形
        public void CreateCanavsGraphics()
        {
            DisposeCanvasGraphics();
            this._canavsGraphic = this.canvas.CreateGraphics();
            _canavsGraphic.SmoothingMode = SmoothingMode.AntiAlias;
        }

        //释放屏幕图形
        public void DisposeCanvasGraphics()
        {
            if (this._canavsGraphic != null)
            {
                this._canavsGraphic.Dispose();
                this._canavsGraphic = null;
            }
        }

        //创建背景图形
        private void CreateBackgroundImage()
        {
            DisposeBackgroundImage();
            if (DrawCon != null)
            {
                _backgroundImage = PrintWindow(DrawCon);
            }
        }

        //释放背景图形
        private void DisposeBackgroundImage()
        {
            if (_backgroundImage != null)
            {
                _backgroundImage.Dispose();
                _backgroundImage = null;
            }
        }

        #endregion

        #region 绘图相关
        private Bitmap canvasPaint(Graphics g)
        {
            Bitmap _canavsBitMap = PrintWindow(DrawCon);
            Bitmap memBitMap = (Bitmap)_memImage.Clone();

            IntPtr tempMemdc = Win32Helper.CreateCompatibleDCSafe(g.GetHdc());
            Win32Helper.SelectObjectSafe(tempMemdc, memBitMap.GetHbitmap());

            Graphics GrMem = Graphics.FromHdc(tempMemdc);
            Graphics GrCanvas = Graphics.FromImage(_canavsBitMap);

            IntPtr A = GrMem.GetHdc();
            IntPtr B = GrCanvas.GetHdc();

            Win32Helper.TransparentBltSafe(B, 0, 0, canvas.Width, canvas.Height, A, 0, 0, _memImage.Width, _memImage.Height, ParseRGB(Color.White));

            GrMem.ReleaseHdc(A);
            GrCanvas.ReleaseHdc(B);

            GrMem.Dispose();
            GrCanvas.Dispose();

            memBitMap.Dispose();

            return _canavsBitMap;

        }

        //画到屏幕上
        public void Paint(Graphics g)
        {
            try
            {
                DebugString("shape paint");
                if (_memImage == null || _memGraphic == null)
                {
                    return;
                }

                IntPtr dc = g.GetHdc();
                IntPtr memdc = Win32Helper.CreateCompatibleDCSafe(dc);
                // Without GDI (no memory DC) the device context is handed back at once.
                if (memdc == IntPtr.Zero)
                {
                    g.ReleaseHdc(dc);
                    return;
                }
                IntPtr memImg = _memImage.GetHbitmap();
                IntPtr oldImg = Win32Helper.SelectObjectSafe(memdc, memImg);
                Graphics GrMem = Graphics.FromHdc(memdc);
                Graphics GrCanvas = Graphics.FromHdc(dc);

                IntPtr A = GrMem.GetHdc();
                IntPtr B = GrCanvas.GetHdc();

                Win32Helper.TransparentBltSafe(B, 0, 0, canvas.Width, canvas.Height, A, 0, 0, _memImage.Width, _memImage.Height, ParseRGB(Color.White));

                GrMem.ReleaseHdc(A);
                GrCanvas.ReleaseHdc(B);
                GrMem.Dispose();
                GrCanvas.Dispose();

                Win32Helper.SelectObjectSafe(memdc, oldImg);
                Win32Helper.DeleteObjectSafe(memImg);
                Win32Helper.DeleteDCSafe(memdc);
                g.ReleaseHdc(dc);
            }
            catch (Exception e)
            {
                _logger.ErrorFormat("shapedraw paint->{0}", e);
            }

        }

        #endregion
        #region 鼠标事件
        //鼠标移入事件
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
                case dModes.Text:
                    canvas.Cursor = Cursors.IBeam;
                    break;
                case dModes.Eraser:
                    break;
                default:
                    canvas.Cursor = Cursors.Default;
                    break;
            }
        }

        //鼠标移出
        public void MouseLeave(object sender, EventArgs e)
        {
            canvas.Cursor = Cursors.Default;

        }

        //鼠标按下
        public void MouseDown(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left && CurrentShape != null)
            {
                _isDraw = true;
                DebugString("shape mousedown -" + CurrentShape.GetType());
                CreateCanavsGraphics();
                Paint(_canavsGraphic);
                CreateMemGraphics();

                if (dmode == dModes.Brush)
                {
                    CurrentShape = CurrentShape.Clone();
                    CurrentShape.AddPoint(e.Location);
                    CurrentShape.PaintBegin(_canavsGraphic, _memGraphic);
                }
                else if (dmode == dModes.Eraser)
                {
                    CurrentShape = CurrentShape.Clone();
                    CurrentShape.AddPoint(e.Location);
                    CurrentShape.PaintBegin(_canavsGraphic, _memGraphic);
                }
            }
        }

        //鼠标移动
        public void MouseMove(object sender, MouseEventArgs e)
        {
            if (_isDraw)
            {
                try
                {
                    switch (dmode)
                    {
                        case dModes.Brush:
                            DrawBrush(e);
                            break;
                        case dModes.Eraser:
                            DrawBrush(e);
                            break;

                    }
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("shapedraw MouseMove->{0}", ex);
                }
            }
        }

        //鼠标弹上
        public void MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                switch (dmode)
                {
                    case dModes.Brush:
                        if (_canavsGraphic != null)
                        {
                            CurrentShape.PaingEnd(_canavsGraphic, _memGraphic);
                        }
                        break;
                    case dModes.Eraser:
                        if (_canavsGraphic != null)
                        {
                            CurrentShape.PaingEnd(_canavsGraphic, _memGraphic);
                        }
                        break;

                    default:
                        break;
                }
                DisposeCanvasGraphics();
                _isDraw = false;
                CurrentShape.FrmHeight = FrmBlackbord._thisHeigth;
                CurrentShape.FrmWidth = FrmBlackbord._thiswidth;
                ListShape.Add(CurrentShape);

                DisposeForMeyer();

                if (EndDrawEvent != null)
                {
                    EndDrawEvent.Invoke(this, e);
                }
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("shapedraw MouseUp->{0}", ex);
            }

        }
        #endregion

        private void DisposeForMeyer()
        {
            GC.Collect();
        }

        private void EraserEx(MouseEventArgs e)
        {
            if (DrawCon == null)
            {
                return;
            }

            Size SourceSize = new Size((int)CurrentShape.Width, (int)CurrentShape.Width);

            Bitmap TempBitMap = new Bitmap(SourceSize.Width, SourceSize.Height);
            Rectangle _SourceRcC;
            _SourceRcC = new Rectangle(e.Location, SourceSize);
            _SourceRcC.Offset(-8, -8);
            Console.WriteLine(SourceSize.Width + "  " + SourceSize.Height);
            Point Tp = canvas.PointToScreen(_SourceRcC.Location);

            Point drawConPoint = DrawCon.PointToClient(Tp);
            Console.WriteLine("x:" + drawConPoint.X + "  y:" + drawConPoint.Y);

            Rectangle _SourceRcP = new Rectangle(drawConPoint, SourceSize);
            Rectangle TargetRc = new Rectangle(new Point(0, 0), SourceSize);
            Graphics Gtxt = Graphics.FromImage(TempBitMap);
            Gtxt.DrawImage(_backgroundImage, TargetRc, _SourceRcP, GraphicsUnit.Pixel);
            _canavsGraphic.DrawImage(TempBitMap, _SourceRcC.Location);
            _memGraphic.FillRectangle(EraserBrush, _SourceRcC.Location.X, _SourceRcC.Location.Y, SourceSize.Width, SourceSize.Height);

            Gtxt.Dispose();
            TempBitMap.Dispose();
            Console.WriteLine("结束檫除");
            itemp++;
        }

        private void Eraser(MouseEventArgs e)
        {
            if (DrawCon == null)
            {
                return;
            }

            Size SourceSize = new Size((int)CurrentShape.Width, (int)CurrentShape.Width);

            Bitmap TempBitMap = new Bitmap(SourceSize.Width, SourceSize.Height);
            Rectangle SourceRec;
            SourceRec = new Rectangle(e.Location, SourceSize);
            SourceRec.Offset(-8, -8);
            Console.WriteLine(SourceSize.Width + "  " + SourceSize.Height);
            Point Tp = canvas.PointToScreen(SourceRec.Location);

            Point drawConPoint = DrawCon.PointToClient(Tp);
            Console.WriteLine("x:" + drawConPoint.X + "  y:" + drawConPoint.Y);


            Rectangle WinSize = new Rectangle(drawConPoint, SourceSize);

            Rectangle TargetRec = new Rectangle(new Point(0, 0), SourceSize);
            Graphics Gtxt = Graphics.FromImage(TempBitMap);
            Gtxt.DrawImage(_backgroundImage, TargetRec, WinSize, GraphicsUnit.Pixel);
            _canavsGraphic.DrawImage(TempBitMap, SourceRec.Location);

            _memGraphic.FillRectangle(EraserBrush,SourceRec.Location.X, SourceRec.Location.Y, SourceSize.Width, SourceSize.Height);


            Gtxt.Dispose();
            TempBitMap.Dispose();
            Console.WriteLine("结束檫除");
            itemp++;
        }

        private void PrintMemBitmap()
        {
            _memImage.Save(@"f:\123.bmp");
        }


        private void DisposeEraserCursor()
        {
            if (eraserCurosr != null)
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

        public void DrawShap(List<Shape> shapelist)
        {
            DrawVersionMethod(shapelist);
        }

        private void DrawVersionMethod(List<Shape> shapelist)
        {
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "DrawVersion", new object[] { shapelist });
        }

        /// <summary>
        /// 绘制画笔
        /// </summary>
        /// <param name="shapelist"></param>
        private void DrawVersion(List<Shape> shapelist)
        {
            try
            {
                CreateCanavsGraphics();
                Paint(_canavsGraphic);
                CreateMemGraphics();

                Bitmap drawImage = new Bitmap(canvas.Width, canvas.Height);
                Graphics g1 = Graphics.FromImage(drawImage);
                g1.SmoothingMode = SmoothingMode.AntiAlias;
                g1.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g1.Clear(Color.FromArgb(58, 114, 93));

                foreach (Shape shape in shapelist)
                {
                    _logger.Info(shape._typebrush);
                    if (shape._points.Count > 0)
                    {

                        Pen myPen = new Pen(shape.Color, shape.Width);
                        myPen.StartCap = LineCap.Round;
                        myPen.EndCap = LineCap.Round;
                        myPen.LineJoin = LineJoin.Round;
                        Brush brush = new SolidBrush(shape.Color);
                        List<Point> listpoint = new List<Point>();

                        double thisHeigth = 0;
                        double thisWidth = 0;

                        if (shape.FrmHeight == 0)
                        {
                            thisHeigth = 1;
                            thisWidth = 1;
                        }
                        else
                        {
                            thisHeigth = (double)FrmBlackbord._thisHeigth / (double)shape.FrmHeight;
                            thisWidth = (double)FrmBlackbord._thiswidth / (double)shape.FrmWidth;
                        }


                        foreach (Point p in shape._points)
                        {
                            Point newp = new Point((int)Math.Round((p.X * thisWidth)), (int)Math.Round((p.Y * thisHeigth)));
                            listpoint.Add(newp);
                        }

                        if (listpoint.Count == 1)
                        {
                            if (shape.Width == 55L)
                            {
                                for (int ii = 1; ii <= listpoint.Count; ii++)
                                {
                                    switch (shape._typebrush)
                                    {
                                        case "small":
                                            g1.FillEllipse(brush, listpoint[ii - 1].X - 30, listpoint[ii - 1].Y - 30, 60, 60);
                                            break;
                                        case "middle":
                                            g1.FillEllipse(brush, listpoint[ii - 1].X - 50, listpoint[ii - 1].Y - 50, 100, 100);
                                            break;
                                        case "big":
                                            g1.FillEllipse(brush, listpoint[ii - 1].X - 87, listpoint[ii - 1].Y - 87, 174, 174);
                                            break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (shape.Width == 55L)
                            {
                                for (int ii = 1; ii <= listpoint.Count; ii++)
                                {
                                    switch (shape._typebrush)
                                    {
                                        case "small":
                                            g1.FillEllipse(brush, listpoint[ii - 1].X - 30, listpoint[ii - 1].Y - 30, 60, 60);
                                            break;
                                        case "middle":
                                            g1.FillEllipse(brush, listpoint[ii - 1].X - 50, listpoint[ii - 1].Y - 50, 100, 100);
                                            break;
                                        case "big":
                                            g1.FillEllipse(brush, listpoint[ii - 1].X - 87, listpoint[ii - 1].Y - 87, 174, 174);
                                            break;
                                    }
                                }
                            }
                            else
                                g1.DrawLines(myPen, listpoint.ToArray());
                        }

                        listpoint.Clear();
                        myPen.Dispose();
                        myPen = null;
                        brush.Dispose();
                        brush = null;
                    }
                }
                _canavsGraphic.DrawImage(drawImage, 0, 0);           //画到显示画面。
                _memGraphic.DrawImage(drawImage, 0, 0);
                drawImage.Dispose();
                drawImage = null;
                DisposeCanvasGraphics();
                _isDraw = false;

                DisposeForMeyer();
            }
            catch (Exception e)
            {
                _logger.ErrorFormat("shapedraw DrawShap->{0}", e);
            }
        }

        private void DrawVersion_zhenjiang(List<Shape> shapelist)
        {
            try
            {
                CreateCanavsGraphics();
                Paint(_canavsGraphic);
                CreateMemGraphics();

                Bitmap drawImage = new Bitmap(canvas.Width, canvas.Height);
                Graphics g1 = Graphics.FromImage(drawImage);
                g1.SmoothingMode = SmoothingMode.AntiAlias;
                g1.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g1.Clear(Color.FromArgb(58, 114, 93));

                foreach (Shape shape in shapelist)
                {
                    if (shape._points.Count > 0)
                    {

                        Pen myPen = new Pen(shape.Color, shape.Width);
                        myPen.StartCap = LineCap.Round;
                        myPen.EndCap = LineCap.Round;
                        myPen.LineJoin = LineJoin.Round;
                        Brush brush = new SolidBrush(shape.Color);
                        List<Point> listpoint = new List<Point>();

                        double thisHeigth = (double)FrmBlackbord._thisHeigth / (double)shape.FrmHeight;
                        double thisWidth = (double)FrmBlackbord._thiswidth / (double)shape.FrmWidth;


                        foreach (Point p in shape._points)
                        {
                            Point newp = new Point((int)(p.X * thisWidth), (int)(p.Y * thisHeigth));
                            listpoint.Add(newp);
                        }

                        if (listpoint.Count == 1)
                        {
                            if (shape.Width == 55L)
                            {
                                for (int ii = 1; ii < listpoint.Count; ii++)
                                {
                                    switch (shape._typebrush)
                                    {
                                        case "small":
                                            g1.FillEllipse(brush, listpoint[ii - 1].X - 30, listpoint[ii - 1].Y - 30, 60, 60);
                                            break;
                                        case "middle":
                                            g1.FillEllipse(brush, listpoint[ii - 1].X - 50, listpoint[ii - 1].Y - 50, 100, 100);
                                            break;
                                        case "big":
                                            g1.FillEllipse(brush, listpoint[ii - 1].X - 87, listpoint[ii - 1].Y - 87, 174, 174);
                                            break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (shape.Width == 55L)
                            {
                                for (int ii = 1; ii < listpoint.Count; ii++)
                                {
                                    switch (shape._typebrush)
                                    {
                                        case "small":
                                            g1.FillEllipse(brush, listpoint[ii - 1].X - 30, listpoint[ii - 1].Y - 30, 60, 60);
                                            break;
                                        case "middle":
                                            g1.FillEllipse(brush, listpoint[ii - 1].X - 50, listpoint[ii - 1].Y - 50, 100, 100);
                                            break;
                                        case "big":
                                            g1.FillEllipse(brush, listpoint[ii - 1].X - 87, listpoint[ii - 1].Y - 87, 174, 174);
                                            break;
                                    }
                                }
                            }
                            else
                                g1.DrawLines(myPen, listpoint.ToArray());
                        }

                        listpoint.Clear();
                        myPen.Dispose();
                        myPen = null;
                        brush.Dispose();
                        brush = null;
                    }
                }

                _canavsGraphic.DrawImage(drawImage, 0, 0);           //画到显示画面。
                _memGraphic.DrawImage(drawImage, 0, 0);
                drawImage.Dispose();
                drawImage = null;
                DisposeCanvasGraphics();
                _isDraw = false;

                DisposeForMeyer();
            }
            catch (Exception e)
            {
                _logger.ErrorFormat("shapedraw DrawShap->{0}", e);
            }
        }

        //内存绘图
        public void Refresh(Bitmap img)
        {
            DisposeMemGraphics();
            DisposeCanvasGraphics();
            DisposeBackgroundImage();

            CreateMemGraphics();
            CreateCanavsGraphics();
            if (img == null)
            {
                _memGraphic.FillRectangle(EraserBrush, 0, 0, canvas.Width, canvas.Height);
            }
            else
            {
                _memGraphic.DrawImage(img, 0, 0);
            }
            DisposeForMeyer();
        }

        //截图
        public Bitmap MemoryShape
        {
            get
            {
                return _memImage;
            }
        }

        private Bitmap PrintWindow(System.Windows.Forms.Control frm)
        {
            if (frm == null)
            {
                return null;
            }

            try
            {
                Graphics wfg = frm.CreateGraphics();
                Bitmap mp = new Bitmap(frm.Size.Width, frm.Size.Height, wfg);
                Graphics mg = Graphics.FromImage(mp);

                IntPtr mIntPtr = mg.GetHdc();
                Win32Helper.PrintWindowSafe(frm.Handle, mIntPtr, 0);
                mg.ReleaseHdc(mIntPtr);
                mg.Dispose();
                wfg.Dispose();
                return mp;
            }
            catch (Exception e)
            {
                _logger.ErrorFormat("print window 错误代码：{0}-{1}", Marshal.GetLastWin32Error(), e);
                throw e;
            }

        }
        #region IDisposable 成员
        public void Dispose()
        {
            //当前图形绘制释放
            foreach (Shape s in ListShape)
                s.Dispose();
            ListShape.Clear();
            //释放鼠标光标
            DisposeEraserCursor();
            DisposeMemGraphics();
            DisposeCanvasGraphics();
            DisposeBackgroundImage();

            CurrentShape.Dispose();
            CurrentShape = null;
            DrawCon = null;
            canvas = null;
        }

        #endregion
        #endregion

        //清空当前绘制区域
        public void ClearDrawed()
        {
            _memImage = new Bitmap(canvas.Width, canvas.Height);
            _memGraphic = Graphics.FromImage(_memImage);
            this._memGraphic.FillRectangle(EraserBrush, 0, 0, canvas.Width, canvas.Height);
        }

        //调试函数
        private static void DebugString(string str)
        {
#if XUI_INFO
            System.Diagnostics.Trace.WriteLine(str);
#endif
        }

        #region 事件

        public event EventHandler<EventArgs> EndDrawEvent;
        #endregion


    }
}
