/*
 * Builds the list of installed font families the app offers, plus a fixed list of size choices.
 * Load sorts the system families by name in descending order, keeps those that support the regular
 * style, and then keeps only names found in FAMILYNAMES. The result is in descending name order,
 * not whitelist order; for example Verdana comes before Arial. FontFamilies stays null until Load
 * has assigned it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DorlaTo.CommonCon
{
    public static class FontHelper
    {
        /// <summary>
        /// Matching is an exact, case-sensitive comparison against FontFamily.Name.
        /// </summary>
        private static readonly string[] FAMILYNAMES = new string[]{"宋体","新宋体","仿宋_GB2312","楷体_GB2312","仿宋","微软雅黑","楷体","黑体","Arial","Arial Black","Calibri","Comic Sans MS","Courier New","Georgia","Lucida Sans Unicode","Times New Roman","Trebuchet MS","Verdana","Webdings","Segoe UI","Symbol","Tahoma"};
        public static FontFamily[] FontFamilies = null;
        public static readonly int[] FontSize = new int[] { 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 40, 44, 48, 54, 60, 66, 72, 80, 88, 96 };

        public static void Load()
        {
            //载入默认字体样式
            List<FontFamily> _list = new List<FontFamily>();
            List<FontFamily> _tempList = new List<FontFamily>();
            FontFamily.Families.OrderByDescending(item => item.Name).ToList().ForEach(item =>
            {
                if (item.IsStyleAvailable(System.Drawing.FontStyle.Regular))
                {
                    _list.Add(item);
                }
            });
            _list.ForEach(item =>
            {
                if (FAMILYNAMES.Contains(item.Name))
                {
                    _tempList.Add(item);
                }
            });
            // The array is assigned once, at the end, so readers see either null or the complete
            // filtered list.
            FontFamilies = _tempList.ToArray();
        }
    }
}
