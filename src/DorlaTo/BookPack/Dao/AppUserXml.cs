/*
 * Maps an app_user to and from a flat XML file by reflection. Fields picks the public read-write,
 * non-indexed properties whose type, after unwrapping Nullable, is string, decimal or a primitive
 * other than IntPtr. FromXml and ToXml walk that same list, so each element name matches a
 * property. Values are written and parsed with the invariant culture, so numbers read back the
 * same on any machine locale.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Xml;
using DorlaTo.Common.FileHelper;
using DorlaTo.Model.Database;

namespace DorlaTo.BookPack.Dao
{
    /// <summary>
    /// Reads and writes app_user.xml, the user who made a package, as flat XML under the root
    /// AppUser: one element per public field of app_user that holds text or a number.
    /// </summary>
    public class AppUserXml
    {
        private string rootNodeName = "AppUser";

        public void FromXml(string xmlFileName, app_user user)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(xmlFileName);
            foreach (PropertyInfo p in Fields())
            {
                // A missing element leaves the property's current value untouched, so a file
                // written before a field existed still loads.
                if (xml.SelectSingleNode(rootNodeName + "/" + p.Name) == null)
                    continue;
                string value = DaoUtility.GetNoteStr(xml, rootNodeName, p.Name);
                // Unwrapping Nullable lets an int? property convert as int, since
                // Convert.ChangeType cannot target the Nullable type itself.
                Type type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                // Strings take the text as is, even when empty. A number with empty text is
                // skipped and keeps its current value, because ToXml writes null as "" and
                // ChangeType cannot parse "".
                if (type == typeof(string))
                    p.SetValue(user, value, null);
                else if (value.Length > 0)
                    p.SetValue(user, Convert.ChangeType(value, type, CultureInfo.InvariantCulture), null);
            }
        }

        public void ToXml(app_user user, string fileName)
        {
            FileHelper.DeleteFile(fileName);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlNode rootNote = xmlDoc.CreateElement(rootNodeName);
            xmlDoc.AppendChild(rootNote);
            foreach (PropertyInfo p in Fields())
            {
                object value = p.GetValue(user, null);
                XmlNode node = xmlDoc.CreateElement(p.Name);
                // With the invariant culture a decimal 1.5 is written as "1.5" even where the
                // local culture uses a comma, matching the parse in FromXml.
                node.InnerText = value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
                rootNote.AppendChild(node);
            }
            xmlDoc.Save(fileName);
        }

        private static PropertyInfo[] Fields()
        {
            // IsPrimitive is false for decimal, so decimal is added by name. IntPtr counts as
            // primitive, so it is excluded by name.
            return Array.FindAll(typeof(app_user).GetProperties(BindingFlags.Public | BindingFlags.Instance), p =>
            {
                Type type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                return p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0
                    && (type == typeof(string) || (type.IsPrimitive && type != typeof(IntPtr)) || type == typeof(decimal));
            });
        }
    }
}
