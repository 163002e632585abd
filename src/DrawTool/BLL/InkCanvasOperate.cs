/*
 * Ties an InkCanvas to image files: it fills the canvas background with a snapshot of the screen
 * and saves what the canvas shows in three ways. The first renders the canvas into a
 * RenderTargetBitmap and encodes it as BMP, then decodes and saves it. The second writes the BMP
 * frame straight to a file. The third captures the screen with GDI+ and redraws the canvas strokes
 * over it as polylines before saving a PNG. ScreenOperate supplies the snapshot, and ImageOperate
 * does the bitmap conversion and encoding.
 */
using DrawTool.BaseClass;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DrawTool.BLL
{
    public class InkCanvasOperate
    {
        private ScreenOperate screenOper = new ScreenOperate();
        private ImageOperate imageOper = new ImageOperate();
        /// <summary>
        /// 设置画板
        /// </summary>
        /// <param name="inkCanvas"></param>
        public void SetInkCanvas(System.Windows.Controls.InkCanvas inkCanvas)
        {
            // The snapshot is sized from WPF's primary screen size and converted to a
            // BitmapSource, so the canvas shows a frozen picture of the screen under the ink.
            Bitmap bitmap = screenOper.GetScreenSnapshotWPF();
            BitmapSource bitmapsource = imageOper.ToBitmapSource(bitmap);
            System.Windows.Controls.Image image = new System.Windows.Controls.Image();
            image.Source = bitmapsource;
            inkCanvas.Background = new ImageBrush(bitmapsource);

        }

        /// <summary>
        /// 保持画笔图片
        /// </summary>
        /// <param name="name">存储的文件路径</param>
        /// <param name="inkDraw">画板</param>
        public void SaveInkCanvasImage(string name, System.Windows.Controls.InkCanvas inkDraw)
        {
            // The canvas goes through BMP bytes and back to a GDI+ Bitmap so that Bitmap.Save can
            // write it to the given path.
            Bitmap bitmap = imageOper.BytesToBitmap(SignatureToBitmapBytes(inkDraw));
            bitmap.Save(name);

        }
        /// <summary>
        /// 将画笔图片转成bit数组 
        /// </summary>
        /// <param name="inkDraw"></param>
        /// <returns></returns>
        public byte[] SignatureToBitmapBytes(System.Windows.Controls.InkCanvas inkDraw)
        {
            //位图参数设置
            RenderTargetBitmap rtb = new RenderTargetBitmap((int)inkDraw.Width, (int)inkDraw.Height, 96d, 96d, PixelFormats.Default);
            // Uses the canvas's Width and Height properties, not ActualWidth/ActualHeight, at 96
            // DPI, so the canvas needs explicit sizes for this to work.
            rtb.Render(inkDraw);
            return imageOper.SignatureToBitmapBytes(rtb);
        }

        private void SaveImageByInkCanvas(string filename, System.Windows.Controls.InkCanvas inkDraw)
        {
           
            double width = inkDraw.ActualWidth;
            double height = inkDraw.ActualHeight;
            // The size is rounded to whole pixels, for example an ActualWidth of 1365.6 gives
            // 1366.
            RenderTargetBitmap renderBitmap = new RenderTargetBitmap((int)Math.Round(width), (int)Math.Round(height), 0d, 0d, PixelFormats.Pbgra32);
            DrawingVisual dv = new DrawingVisual();
            using (DrawingContext dc = dv.RenderOpen())
            {
                VisualBrush vb = new VisualBrush(inkDraw);
                dc.DrawRectangle(vb, null, new System.Windows.Rect(new System.Windows.Point(), new System.Windows.Size(width, height)));
            }
            // The canvas itself is what gets rendered into the bitmap that is encoded below.
            renderBitmap.Render(inkDraw);
            //将位图写入到指定文件
            using (FileStream fs = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                BmpBitmapEncoder encoder = new BmpBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(renderBitmap));
                encoder.Save(fs);
            }
        }

        /// <summary>
        /// A width or height of -1 means the canvas's actual size is used, truncated to an int, so
        /// an ActualWidth of 1920.7 gives 1920.
        /// </summary>
        public void SaveImageByScreenInk(string filename, System.Windows.Controls.InkCanvas inkDraw, int rectWidth = -1, int rectHight = -1)
        {
            if (rectWidth == -1)
            {
                rectWidth = (int)inkDraw.ActualWidth;
            }
            if (rectHight == -1)
            {
                rectHight = (int)inkDraw.ActualHeight;
            }
            // Waits one second before capturing the screen.
            System.Threading.Thread.Sleep(1000);
            //save InkCanvas Strokes
            StrokeCollection strokes = inkDraw.Strokes;
            // All strokes are redrawn with this single width, taken from the canvas's default
            // drawing attributes rather than from each stroke.
            float inkWidth = (float)inkDraw.DefaultDrawingAttributes.Width;
            Bitmap bitmap = new Bitmap(rectWidth, rectHight);
            Graphics g = Graphics.FromImage(bitmap);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Copies the region from the screen's top-left corner. Stroke points are used
            // unchanged as bitmap coordinates, so they line up with the captured screen only where
            // canvas coordinates match screen coordinates.
            g.CopyFromScreen(new System.Drawing.Point(0, 0), new System.Drawing.Point(0, 0), new System.Drawing.Size(rectWidth, rectHight));
            try
            {
                foreach (Stroke stroke in strokes)
                {
                    DrawingAttributes drawAttr = stroke.DrawingAttributes;
                    System.Windows.Media.Color strokeColor = drawAttr.Color;
                    // DrawLines needs at least two points, so strokes with a single point are
                    // skipped.
                    if (stroke.StylusPoints.Count < 2)
                    {
                        continue;
                    }
                    PointF[] curvePoints = new PointF[stroke.StylusPoints.Count];
                    for (int i = 0; i < stroke.StylusPoints.Count; i++)
                    {
                        curvePoints[i] = new PointF((float)stroke.StylusPoints[i].X, (float)stroke.StylusPoints[i].Y);
                    }

                    // Only the stroke's RGB values are kept; alpha is forced to 255, so
                    // semi-transparent ink is drawn opaque.
                    g.DrawLines(new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,
                                strokeColor.R,
                                strokeColor.G,
                                           strokeColor.B), inkWidth), curvePoints);
                }

                bitmap.Save(filename, ImageFormat.Png);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The graphics object and bitmap are disposed whether or not saving succeeded.
                g.Dispose();
                bitmap.Dispose();
            }

        }

       
    }
}
