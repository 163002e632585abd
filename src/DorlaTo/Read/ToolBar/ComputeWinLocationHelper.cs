/*
 * Computes where a toolbar of size winsize should appear next to a selection drawn between two
 * points inside a window rectangle. The points are first reordered into top-left and bottom-right
 * corners. The selection is then tested against the window shrunk by half the toolbar size on each
 * side. The placement depends on whether the selection lies inside that area, overlaps it or falls
 * outside it.
 */
using System;
using System.Drawing;
using System.Linq;

namespace DorlaTo.Read.ToolBar
{
    /// <summary>
    /// NOTE:计算窗体的位置
    /// </summary>
    public class ComputeWinLocationHelper
    {
        /// <summary>
        /// Created lazily on the first access to GetInstance and reused after that.
        /// </summary>
        private static ComputeWinLocationHelper m_instance;
        /// <summary>
        /// 单例模式,获取默认实例
        /// </summary>
        public static ComputeWinLocationHelper GetInstance
        {
            get
            {
                if(m_instance==null)
                    m_instance = new ComputeWinLocationHelper();
                return m_instance;

            }
        }
        public Point GetLocation(Rectangle winrect,Point pt1,Point pt2,Size winsize,System.Windows.Forms.Form paraent)
        {
            Point resultP=new Point();
            Point porgp=new Point ();
            // Whatever order the two points arrive in, after this block pt1 holds the smaller X
            // and Y and pt2 the larger; for example, (50,80) and (10,20) become (10,20) and
            // (50,80).
            if (pt2.X < pt1.X) {
                if (pt1.Y < pt2.Y) {
                    porgp = pt1;
                    pt1 = new Point(pt2.X, pt1.Y);
                    pt2 = new Point(porgp.X, pt2.Y);
                }
                else {
                    porgp = pt1;//3 -> 1
                    pt1 = new Point(pt2.X, pt2.Y);
                    pt2 = new Point(porgp.X, porgp.Y);
                }


            }
            else {
                if (pt2.Y < pt1.Y) {
                    porgp = pt1;
                    pt1 = new Point(pt1.X, pt2.Y);
                    pt2 = new Point(pt2.X, porgp.Y);
                }
            }
            // Halving here and doubling later drops an odd pixel: a width of 101 becomes 50, then
            // a rectangle width of 100.
            int selectwidth = (pt2.X - pt1.X)/2;
            int selectheight=(pt2.Y-pt1.Y)/2;

            //创建一个可移动工具框范围，缩小上下左右边距，外边在内部运动，缩小边距
            Rectangle reallocate=new Rectangle(winrect.X+winsize.Width/2,
                    winrect.Y+winsize.Height/2,
                    winrect.Width-winsize.Width,
                    winrect.Height-winsize.Height);

            // With winrect (0,0,800,600) and a 200x40 toolbar, the allowed area computed above is
            // (100,20,600,560).
            Rectangle selecteRect = new Rectangle(
                pt1,
                new Size(selectwidth*2,selectheight*2));
            //----------------------------------------------
            //如果选择区域包含在工具框区域，计算水平中心
            if(reallocate.Contains(selecteRect)){
                Console.WriteLine("pt1:"+pt1);
                // Centres the toolbar horizontally over the selection. It sits just above the
                // selection unless pt1.Y minus the toolbar height is under half that height, in
                // which case it stays at pt1.Y. With height 40, pt1.Y 30 keeps y at 30, while
                // pt1.Y 100 gives 60.
                resultP = new Point(pt1.X+selectwidth-winsize.Width/2,
                        (pt1.Y-winsize.Height)<winsize.Height/2?pt1.Y:pt1.Y-winsize.Height);
                Console.WriteLine("pt:"+resultP);
            }

            else {//----------------------------------------------
                    //如果选择区域部分位于工具框区域，选取交集

                    Rectangle malreclt=reallocate;
                    if(reallocate.IntersectsWith(selecteRect)){
                        //获取相交的计算范围
                        malreclt.Intersect(selecteRect);

                        //1、如果处于最上放3/2以下，则貌似
                        Rectangle topfirstregion=reallocate;
                        topfirstregion.Height=winsize.Height;
                        
                        //1、如果处于最下方3/2以下，则貌似
                        Rectangle bottomfirstregion=reallocate;
                        bottomfirstregion.Height=winsize.Height;
                        bottomfirstregion.Y=reallocate.Y+reallocate.Height-bottomfirstregion.Height;


                        // An overlap inside the top strip puts the toolbar below the selection,
                        // one inside the bottom strip puts it above, and any other overlap puts it
                        // above the overlap. In every case x is half a toolbar to the left of the
                        // overlap.
                        if (topfirstregion.Contains(malreclt)) {
                            resultP=new Point(malreclt.X-winsize.Width/2,pt2.Y);
                        }
                        else if (bottomfirstregion.Contains(malreclt)) {
                            resultP = new Point(malreclt.X - winsize.Width / 2, pt1.Y-bottomfirstregion.Height);
                        }
                        else {
                            resultP=new Point(malreclt.X - winsize.Width / 2, malreclt.Y-winsize.Height);
                        }
                        
                    }//----------------------------------------------
                    else {

                        //如果不相交，就在之前的范围内，左右中心对齐

                        if (pt1.Y > reallocate.Y + reallocate.Height) {
                            // A selection entirely below the area puts the toolbar above pt1, with
                            // x clamped at 0. Otherwise the toolbar goes at pt1.X, half a toolbar
                            // height above the area's top.
                            resultP = new Point(pt1.X - winsize.Width/2 <= 0 ? 0 : (pt1.X - winsize.Width / 2), (pt1.Y-winsize.Height));
                        }
                        else
                            resultP=new Point( pt1.X,reallocate.Y-winsize.Height/2) ;

                    }




            }
            return resultP;
        }
    }
}
