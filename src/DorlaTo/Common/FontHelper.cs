/*
 * Holds one shared SimSun font family, looked up once among the installed families by its Chinese
 * or English names, with the generic sans-serif family as fallback. It makes new pixel-sized fonts
 * from that family.
 */
using System;
using System.Drawing;
using System.Linq;

namespace DorlaTo.Common
{
    /// <summary>
    /// 界面字体：宋体(没有安装时用系统的无衬线字体)，字号以像素计，与设计器中的字体一致。
    /// </summary>
    public class FontHelper
    {
        private static readonly FontHelper _instance = new FontHelper();
        public static FontHelper Instance { get { return _instance; } }

        private readonly FontFamily _songTi;

        private FontHelper()
        {
            _songTi = FontFamily.Families.FirstOrDefault(f => f.Name == "宋体" || f.Name == "SimSun" || f.Name == "NSimSun")
                ?? FontFamily.GenericSansSerif;
        }

        /// <summary>宋体字体族</summary>
        public FontFamily SongTiFamily { get { return _songTi; } }

        /// <summary>
        /// 宋体字体，size 以像素计。每次返回新的字体，由调用者管理。
        /// </summary>
        public Font SongTiFont(float size, FontStyle style = FontStyle.Regular)
        {
            FontStyle s = style;
            // Falls back to Regular when the family lacks the requested style, because the Font
            // constructor rejects such a style.
            if (!_songTi.IsStyleAvailable(s)) s = FontStyle.Regular;
            return new Font(_songTi, size, s, GraphicsUnit.Pixel);
        }
    }
}
