/*
 * Works out the pixel height needed to lay out equal tiles in rows that wrap at a control's width,
 * and holds settings and resource paths fixed once from the application base directory. Both
 * layout overloads take columns as the floor of width over one tile's footprint, and rows as the
 * ceiling of tile count over columns.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace DorlaTo.LearningTools.AppCode
{
    public static class CommonFileDefine
    {
        /// <summary>
        /// Example: ctrlwidth 1000 with margins of 10 and 10, imargin 5 and iwidth 100 gives
        /// (980+10)/110 = 9 columns, so 20 tiles need 3 rows. With iheight 50, iyimargin 4 and top
        /// and bottom margins of 10, the result is 10+10+150+16 = 186.
        /// </summary>
        public static int SetTableLayout(int ctrlwidth, int tabnum, int iheight, int iwidth, int leftmargin, int rightmargin, int imargin, int topmargin, int iyimargin, int buttommargin)
        {
           
            var availableWidth=ctrlwidth-leftmargin-rightmargin;           
            var columnCount=  Math.Floor( (((availableWidth+imargin*2)*1f)/(iwidth+imargin*2)));          
            // tabnum / columnCount is int over double, so this is real division. When no column
            // fits, columnCount is 0 and the result is infinity, which makes Convert.ToInt32 throw
            // OverflowException.
            var sheight= Math.Ceiling(tabnum / columnCount);
            
            return topmargin + buttommargin + Convert.ToInt32(sheight*iheight+(sheight-1) * iyimargin * 2);
        }

        private static readonly string _app = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string EmulateFile = Path.Combine(_app, @"config\Learning\LearningSetting.xml");
        public static readonly string NLearnFile = Path.Combine(_app, @"config\Learning\NewLearningSetting.xml");
        public static readonly string PhysicalModel = Path.Combine(_app, @"tool\学科工具图片");
        public static readonly string SharpModel = Path.Combine(_app, @"img\learningTools\SharpModel");
        public static readonly string PhysicalAnimal = Path.Combine(_app, @"tool\仿真实验\初中物理");
        public static readonly string ChemicalAnimal = Path.Combine(_app, @"tool\仿真实验\初中化学");
        public static readonly string MathImageModel = Path.Combine(_app, @"tool\学科工具图片\数学\图形实例");


        public static int SetTableLayout(int ctrlwidth, int tabnum, int iheight, int iwidth, int leftmargin, int rightmargin, int topmargin, int buttommargin)
        {

            var availableWidth = ctrlwidth ;
            var columnCount = Math.Floor((((availableWidth) * 1f) / (iwidth + leftmargin+ rightmargin)));
            var sheight = Math.Ceiling(tabnum / columnCount);
            // When no column fits, the control width is returned instead of a height.
            if (sheight == double.PositiveInfinity) { Console.WriteLine("aaa"+sheight); return ctrlwidth; }
            // Each row takes iheight plus both margins. For example, 7 tiles of width 200 with
            // margins 5 and 5 in 640 pixels give 3 columns and 3 rows, so the result is
            // (5+5+30)*3+5 = 125.
            return (topmargin+buttommargin+ iheight) * Convert.ToInt32(sheight)+5;
        }

        public static Size GetDefaultgsSize
        {
            get { return new Size(200, 30); }
        }
    }
}
