/*
 * Collects the installed font families that support the regular style and are named in
 * FAMILYNAMES, along with a fixed list of point sizes. The constructor runs the two filters in
 * turn and stores what passes both in FontFamilies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace DorlaTo.LearningTools.AppCode
{
   public class FontStyleHelper
    {
        #region 为换肤准备的字体控件
        public readonly string[] FAMILYNAMES = new string[] { "新宋体", "仿宋_GB2312", "楷体_GB2312", "仿宋", "宋体", "微软雅黑", "楷体", "黑体", "Arial", "Arial Black", "Calibri", "Comic Sans MS", "Courier New", "Georgia", "Lucida Sans Unicode", "Times New Roman", "Trebuchet MS", "Verdana", "Webdings", "Segoe UI", "Symbol", "Tahoma" };
        public readonly FontFamily[] FontFamilies = null;
  
        public readonly int[] FontSize = new int[] { 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36 };
        public FontStyleHelper()
        {
            #region family

            List<FontFamily> _list = new List<FontFamily>();
            List<FontFamily> _tempList = new List<FontFamily>();
            // Sorting by name in descending order here sets the order of FontFamilies, not the
            // order of FAMILYNAMES.
            FontFamily.Families.OrderByDescending(item => item.Name).ToList().ForEach(item =>
            {
                if (item.IsStyleAvailable(FontStyle.Regular))
                {
                    _list.Add(item);
                }
                
            });
            _list.ForEach(item =>
            {
                // Names must match exactly and case-sensitively, and listed names that are not
                // installed are left out.
                if (FAMILYNAMES.Contains(item.Name))
                {
                    _tempList.Add(item);
                }
            });
            FontFamilies = _tempList.ToArray();
            #endregion
        }
        #endregion
    }
}
