/*
 * Maps a BooksysDo to and from a flat XML file of seven text elements under Booksys. FromXml reads
 * each field through DaoUtility.GetNoteStr, and ToXml writes the same fields from a NodeParam list
 * in a fixed order. The element names in the two methods must stay in step, or a written value is
 * not read back. Times are kept as plain strings, with no parsing.
 */
using System.Xml;
using DorlaTo.BookPack.Do;
using DorlaTo.Common.FileHelper;

namespace DorlaTo.BookPack.Dao
{
    /// <summary>
    /// Reads and writes book.sys, the maker record of a package, as flat XML under the root Booksys.
    /// </summary>
    public class BooksysXml
    {
        private string rootNodeName = "Booksys";

        public void FromXml(string xmlFileName, BooksysDo booksys)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(xmlFileName);
            // Each field gets whatever GetNoteStr yields, with no presence check first, unlike
            // AppUserXml.FromXml.
            booksys.Version = DaoUtility.GetNoteStr(xml, rootNodeName, "Version");
            booksys.Sign = DaoUtility.GetNoteStr(xml, rootNodeName, "Sign");
            booksys.Description = DaoUtility.GetNoteStr(xml, rootNodeName, "Description");
            booksys.CreateTime = DaoUtility.GetNoteStr(xml, rootNodeName, "CreateTime");
            booksys.LastModifyTime = DaoUtility.GetNoteStr(xml, rootNodeName, "LastModifyTime");
            booksys.Creater = DaoUtility.GetNoteStr(xml, rootNodeName, "Creater");
            booksys.Area = DaoUtility.GetNoteStr(xml, rootNodeName, "Area");
        }

        public void ToXml(BooksysDo booksys, string fileName)
        {
            FileHelper.DeleteFile(fileName);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlNode rootNote = xmlDoc.CreateElement(rootNodeName);
            xmlDoc.AppendChild(rootNote);

            // This array fixes the element order in the file. A new field must be added both here
            // and in FromXml.
            NodeParam[] nodes ={new NodeParam("Version",booksys.Version),
                               new NodeParam("Sign",booksys.Sign),
                               new NodeParam("Description",booksys.Description),
                               new NodeParam("CreateTime",booksys.CreateTime),
                               new NodeParam("LastModifyTime",booksys.LastModifyTime),
                               new NodeParam("Creater",booksys.Creater),
                               new NodeParam("Area",booksys.Area),
            };
            foreach (NodeParam item in nodes)
            {
                XmlNode node = xmlDoc.CreateElement(item.Name);
                // InnerText escapes markup characters, so a Description holding "<" or "&" is
                // stored as text and not as child nodes.
                node.InnerText = item.Value;
                rootNote.AppendChild(node);
            }
            xmlDoc.Save(fileName);
        }
    }
}
