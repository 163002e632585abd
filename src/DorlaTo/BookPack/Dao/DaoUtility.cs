/*
 * Static helpers that read the text of a parent/child element pair from a loaded XmlDocument and
 * convert it; the mappers call them with their root name as the path. A missing element reads as
 * empty text, which the numeric readers turn into 0 and the date reader into the current time.
 */
using System;
using System.Xml;
using System.Reflection;

namespace DorlaTo.BookPack.Dao
{
    public class DaoUtility
    {
        private static log4net.ILog _logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static string GetNoteStr(XmlDocument xmlDoc, string path, string nodeName)
        {
            string value = string.Empty;
            try
            {
                // The XPath is evaluated from the document node, so path must be the root
                // element's name. A missing node makes InnerText throw, which is caught, logged at
                // Info level and returned as an empty string.
                value = xmlDoc.SelectSingleNode(path + "/" + nodeName).InnerText.Trim();
            }
            catch (Exception)
            {
                string info = string.Format("GetNoteStr 失败: {0}, path = {1}/{2}", xmlDoc.DocumentElement.Name, path, nodeName);
                _logger.Info(info);
            }
            return value;
        }

        public static long GetNoteLong(XmlDocument xmlDoc, string path, string nodeName)
        {
            string value = GetNoteStr(xmlDoc, path, nodeName);
            if (string.IsNullOrEmpty(value))
                return 0;
            // NumberStyles.Any accepts signs, thousands separators, decimal points, currency
            // symbols and exponents in the current culture. The cast truncates, so "1,234.9" gives
            // 1234 and "-2.7" gives -2; unparsable text throws.
            decimal dvalue = decimal.Parse(value, System.Globalization.NumberStyles.Any);
            return (long)dvalue;
        }

        public static double GetNoteDouble(XmlDocument xmlDoc, string path, string nodeName)
        {
            string value = GetNoteStr(xmlDoc, path, nodeName);
            if (string.IsNullOrEmpty(value))
                return 0;
            return Double.Parse(value);
        }

        public static DateTime GetNoteDateTime(XmlDocument xmlDoc, string path, string nodeName)
        {
            string value = GetNoteStr(xmlDoc, path, nodeName);
            if (string.IsNullOrEmpty(value))
                return System.DateTime.Now;
            return DateTime.Parse(value);
        }
    }


}
