/*
 * Offers static helpers. The Clone methods copy a commidity, commidity_book, resource or app_user
 * by mapping the object onto a new instance of the same type through EmitMapper's default manager.
 * StringFormat shortens text to a pixel width with "...", measuring each candidate with the given
 * Graphics and Font.
 */
using DorlaTo.Common.Tools;
using DorlaTo.Core.OutInterface;
using DorlaTo.Model.Database;
using System.Windows.Forms;
using DorlaTo.Define;
using EmitMapper;
using System.Drawing;
using System.Security.Cryptography;
using DorlaTo.Common.ICore;
using DorlaTo.ICore.IBookPack;

namespace DorlaTo.BookPack.Utility
{
    public class ComUtility
    {

        public static commidity CloneCommidity(commidity src)
        {
            ObjectsMapper<commidity, commidity> mapper = ObjectMapperManager.DefaultInstance.GetMapper<commidity, commidity>();
            // Returns a new object built from src by the same-type mapper, not src itself.
            return mapper.Map(src);
        }


        public static commidity_book CloneCommidity_book(commidity_book src)
        {
            ObjectsMapper<commidity_book, commidity_book> mapper = ObjectMapperManager.DefaultInstance.GetMapper<commidity_book, commidity_book>();
            return mapper.Map(src);
        }


        public static resource CloneResource(resource src)
        {
            ObjectsMapper<resource, resource> mapper = ObjectMapperManager.DefaultInstance.GetMapper<resource, resource>();
            return mapper.Map(src);
        }


        public static app_user CloneApp_user(app_user src)
        {
            ObjectsMapper<app_user, app_user> mapper = ObjectMapperManager.DefaultInstance.GetMapper<app_user, app_user>();
            return mapper.Map(src);
        }




        /// <summary>
        /// Returns str unchanged if it fits width. If prefixCount is shorter than str and the first
        /// prefixCount characters plus "..." are narrower than width, the remaining width is filled
        /// with trailing characters, keeping start and end. Otherwise it keeps as many leading
        /// characters as fit beside "...".
        /// </summary>
        public static string StringFormat(Graphics g, Font ft, string str, float width, int prefixCount)
        {
            if (g.MeasureString(str, ft).Width <= width)
                return str;

            string proStr = "";
            SizeF size = new SizeF(0, 0);
            bool flag = false;
            if (prefixCount < str.Length)
            {
                proStr = str.Substring(0, prefixCount) + "...";
                size = g.MeasureString(proStr, ft);
                flag = true;
            }

            // Example: width 100 and "abcd..." measures 40, so leftWidth is 60. Characters are
            // taken from the end until the tail measures 60 or more; i++ then drops the character
            // that overflowed.
            if (flag && size.Width < width)
            {
                string temp = "";
                float leftWidth = width - size.Width;
                int i = str.Length - 1;
                for (; i > 0; i--)
                {
                    temp = str[i] + temp;
                    size = g.MeasureString(temp, ft);
                    if (size.Width >= leftWidth)
                    {
                        i++;
                        break;
                    }
                }
                proStr += str.Substring(i);
                return proStr;
            }
            else
            {
                string temp = "";
                // Reached when prefixCount is at least the length or the prefix form is too wide;
                // the width of "..." is reserved first.
                size = g.MeasureString("...", ft);
                float leftWidth = width - size.Width;
                int i = 0;
                for (; i < str.Length; i++)
                {
                    temp += str[i];
                    size = g.MeasureString(temp, ft);
                    if (size.Width >= leftWidth)
                    {
                        // Keeps the characters before the one that overflowed; when the first
                        // character alone overflows, only "..." is left.
                        break;
                    }
                }
                proStr = str.Substring(0, i) + "...";
                return proStr;
            }
        }
    }
}
