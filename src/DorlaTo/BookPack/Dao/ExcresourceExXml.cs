/*
 * Maps a commidity_res_treasure to and from a flat XML file rooted at "CommidityExcr", with five
 * child elements. FromXml fills the passed object in place through DaoUtility lookups, where
 * absent elements read as an empty string or 0. ToXml deletes the target file and writes one
 * element per NodeParam, in list order.
 */
using System;
using System.Xml;
using DorlaTo.Common.FileHelper;
using DorlaTo.Model.Database;
using System.Windows.Forms;

namespace DorlaTo.BookPack.Dao
{
    public class ExcresourceExXml
    {
        public void FromXml(string xmlFileName, commidity_res_treasure com_excr)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(xmlFileName);
            com_excr.id = GetNoteStr(xml, "ComId");
            com_excr.platform_id = GetNoteStr(xml, "PlatformID");
            com_excr.source = GetNoteStr(xml, "Source");
            // Year text is parsed as decimal and truncated toward zero, so "12.8" gives 12;
            // non-numeric text throws.
            com_excr.year = GetNoteLong(xml, "Year");
            com_excr.book_edtion = GetNoteStr(xml, "BookEdtion");
        }

        public void ToXml(commidity_res_treasure com_excr, string fileName)
        {
            FileHelper.DeleteFile(fileName);
            XmlDocument xmlDoc = new XmlDocument();

            XmlDeclaration xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDoc.AppendChild(xmldecl);
            XmlNode rootNote = xmlDoc.CreateElement(rootNodeName);
            xmlDoc.AppendChild(rootNote);

            // Year is passed to NodeParam as a float; the other four values are strings.
            NodeParam[] nodes ={new NodeParam("ComId",com_excr.id),
                               new NodeParam("PlatformID",com_excr.platform_id),
                               new NodeParam("Source",com_excr.source),
                               new NodeParam("Year",(float)com_excr.year),
                               new NodeParam("BookEdtion",com_excr.book_edtion),
            };
            foreach (NodeParam item in nodes)
            {
                XmlNode node = xmlDoc.CreateElement(item.Name);
                node.InnerText = item.Value;
                rootNote.AppendChild(node);
            }
            xmlDoc.Save(fileName);
        }

        /// <summary>
        /// Serves as both the root element name and the lookup path, so writing and reading stay in
        /// step only while both use it.
        /// </summary>
        private string rootNodeName = "CommidityExcr";
        private string GetNoteStr(XmlDocument xmlDoc, string nodeName)
        {
            return DaoUtility.GetNoteStr(xmlDoc, rootNodeName, nodeName);
        }

        private long GetNoteLong(XmlDocument xmlDoc, string nodeName)
        {
            return DaoUtility.GetNoteLong(xmlDoc, rootNodeName, nodeName);
        }

        /// <summary>
        /// Same lookup parsed as a double in the current culture, giving 0 for empty or absent
        /// text.
        /// </summary>
        private double GetNoteDouble(XmlDocument xmlDoc, string nodeName)
        {
            return DaoUtility.GetNoteDouble(xmlDoc, rootNodeName, nodeName);
        }
    }
}
