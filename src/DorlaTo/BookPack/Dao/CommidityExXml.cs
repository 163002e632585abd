/*
 * Converts a commidity_book to and from a flat XML file whose single root element, named by
 * rootNodeName, holds one child element per field. FromXml loads the file and fills the passed
 * object in place through the private wrappers, which forward to DaoUtility with rootNodeName as
 * the parent path. ToXml deletes the target file and writes a new document built from a NodeParam
 * list. Both directions use the same element names, so a name changed in one method must be
 * changed in the other, or that field will read back as empty or 0.
 */
using System;
using System.Xml;
using DorlaTo.Common.FileHelper;
using DorlaTo.Model.Database;
using System.Windows.Forms;

namespace DorlaTo.BookPack.Dao
{
    public class CommidityExXml
    {
        /// <summary>
        /// Fills combook in place rather than returning a new object. An absent child element
        /// yields an empty string or 0 through DaoUtility, while non-numeric text in a numeric
        /// element throws from the parse.
        /// </summary>
        public void FromXml(string xmlFileName, commidity_book combook)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(xmlFileName);
            combook.id = GetNoteStr(xml, "ComId");
            combook.platform_id = GetNoteStr(xml, "PlatformID");
            combook.isbn = GetNoteStr(xml, "Isbn");
            combook.publisher_book_description = GetNoteStr(xml, "PublisherBookDescription");
            // Numeric elements are parsed as decimal and truncated toward zero, so the text "12.9"
            // stores 12.
            combook.printed_time = GetNoteLong(xml, "PrintedTime");
            combook.printedinfo = GetNoteStr(xml, "Printedinfo");
            combook.printedinfo_id = GetNoteStr(xml, "PrintedinfoId");
            combook.main_creator = GetNoteStr(xml, "MainCreator");
            combook.language = GetNoteStr(xml, "Language");
            combook.title = GetNoteStr(xml, "Title");
            combook.rightinfo = GetNoteStr(xml, "Rightinfo");
            combook.pagesize = GetNoteStr(xml, "Pagesize");
            combook.pagecount = GetNoteLong(xml, "Pagecount");
            combook.def_page_index = GetNoteLong(xml, "DefPageIndex");
            combook.content_page_index = GetNoteLong(xml, "ContentPageIndex");
            combook.has_version = GetNoteStr(xml, "HasVersion");
            combook.replaced_by = GetNoteStr(xml, "ReplacedBy");
            combook.replaces = GetNoteStr(xml, "Replaces");
            combook.version_of = GetNoteStr(xml, "VersionOf");
            combook.leaner = GetNoteStr(xml, "Leaner");
            combook.uri = GetNoteStr(xml, "Uri");
        }

        /// <summary>
        /// The document is built entirely in memory and written once, by Save at the end.
        /// </summary>
        public void ToXml(commidity_book combook, string fileName)
        {
            FileHelper.DeleteFile(fileName);
            XmlDocument xmlDoc = new XmlDocument();

            XmlDeclaration xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDoc.AppendChild(xmldecl);
            // The root element's name must equal rootNodeName, because FromXml's lookups use it as
            // the XPath parent.
            XmlNode rootNote = xmlDoc.CreateElement(rootNodeName);
            xmlDoc.AppendChild(rootNote);

            // Numeric fields are passed to NodeParam as float, except printed_time, which is
            // passed as its ToString text; the element text comes from NodeParam.Value.
            NodeParam[] nodes ={new NodeParam("ComId",combook.id),
                               new NodeParam("PlatformID",combook.platform_id),
                               new NodeParam("Isbn",combook.isbn),
                               new NodeParam("PublisherBookDescription",combook.publisher_book_description),
                               new NodeParam("PrintedTime",combook.printed_time.ToString()),
                               new NodeParam("Printedinfo",combook.printedinfo),
                               new NodeParam("PrintedinfoId",combook.printedinfo_id),
                               new NodeParam("MainCreator",combook.main_creator),
                               new NodeParam("Language",combook.language),
                               new NodeParam("Title",combook.title),
                               new NodeParam("Rightinfo",combook.rightinfo),
                               new NodeParam("Pagesize",combook.pagesize),
                               new NodeParam("Pagecount",(float)combook.pagecount),
                               new NodeParam("DefPageIndex",(float)combook.def_page_index),
                               new NodeParam("ContentPageIndex",(float)combook.content_page_index),
                               new NodeParam("HasVersion",combook.has_version),
                               new NodeParam("ReplacedBy",combook.replaced_by),
                               new NodeParam("Replaces",combook.replaces),
                               new NodeParam("VersionOf",combook.version_of),
                               new NodeParam("Leaner",combook.leaner),
                               new NodeParam("Uri",combook.uri),
            };
            // Children are appended in array order, so the file's element order follows this list;
            // reading does not depend on that order because lookups are by name.
            foreach (NodeParam item in nodes)
            {
                XmlNode node = xmlDoc.CreateElement(item.Name);
                node.InnerText = item.Value;
                rootNote.AppendChild(node);
            }
            xmlDoc.Save(fileName);
        }

        /// <summary>
        /// Shared by ToXml, as the root element name, and by the wrappers, as the XPath parent, so
        /// writing and reading stay in step.
        /// </summary>
        private string rootNodeName = "CommidityBook";
        /// <summary>
        /// Returns the trimmed text of CommidityBook/nodeName, or an empty string when the element
        /// is absent.
        /// </summary>
        private string GetNoteStr(XmlDocument xmlDoc, string nodeName)
        {
            return DaoUtility.GetNoteStr(xmlDoc, rootNodeName, nodeName);
        }

        private long GetNoteLong(XmlDocument xmlDoc, string nodeName)
        {
            return DaoUtility.GetNoteLong(xmlDoc, rootNodeName, nodeName);
        }

        /// <summary>
        /// Same lookup parsed as a double, giving 0 for empty or absent text.
        /// </summary>
        private double GetNoteDouble(XmlDocument xmlDoc, string nodeName)
        {
            return DaoUtility.GetNoteDouble(xmlDoc, rootNodeName, nodeName);
        }
    }
}
