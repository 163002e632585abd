using System;
using System.Text;

namespace DorlaTo.Common.CharHelper
{
    /// <summary>
    /// Pinyin initials of Chinese text, worked out from the GB2312 code of each character
    /// (first-level characters, which GB2312 sorts by pinyin).
    /// </summary>
    public static class ChineseCharHelper
    {
        // First GB2312 code of each initial A..Z; I, U and V start no syllable and repeat the next start.
        private static readonly int[] AreaCodes =
        {
            45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 48119, 49062, 49324, 49896,
            50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52698, 52698, 52980, 53689, 54481, 55290
        };

        private static Encoding _gb2312;

        private static Encoding Gb2312
        {
            get
            {
                if (_gb2312 == null)
                {
                    try { _gb2312 = Encoding.GetEncoding(936); }
                    catch (Exception) { _gb2312 = Encoding.Default; }
                }
                return _gb2312;
            }
        }

        /// <summary>
        /// The initials of the text: "语文" gives "YW"; letters and digits are kept (letters in
        /// upper case) and other characters are left out.
        /// </summary>
        public static string GetSpell(string text)
        {
            if (string.IsNullOrEmpty(text)) return string.Empty;
            StringBuilder result = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                char initial = GetInitial(c);
                if (initial != '\0') result.Append(initial);
            }
            return result.ToString();
        }

        /// <summary>
        /// The initial of one character; '\0' when it has none.
        /// </summary>
        public static char GetInitial(char c)
        {
            if (c < 128)
                return char.IsLetterOrDigit(c) ? char.ToUpperInvariant(c) : '\0';
            byte[] bytes = Gb2312.GetBytes(c.ToString());
            if (bytes.Length < 2) return '\0';
            int code = bytes[0] * 256 + bytes[1];
            for (int i = 0; i < 26; i++)
            {
                if (code >= AreaCodes[i] && code < AreaCodes[i + 1] && AreaCodes[i] != AreaCodes[i + 1])
                    return (char)('A' + i);
            }
            return '\0';
        }
    }
}
