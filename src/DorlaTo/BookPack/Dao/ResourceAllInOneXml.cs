/*
 * Serializes a list of resource records into one XML file and reads them back. ToXml writes a
 * declaration, a Resource root and one node element per resource, and CreateOneNode stores each
 * listed field as an attribute. FromXml selects the Resource/node elements and lets ReadNode fill
 * a new resource from each one. The thirty attribute names written by CreateOneNode are the names
 * ReadNode reads, so the two must change together. Fields outside that set, such as
 * res_content_type or parentid, are not written, so resources read back keep whatever a new
 * resource holds for them.
 */
using System;
using System.Collections.Generic;

using System.Xml;
using DorlaTo.Common.FileHelper;
using DorlaTo.Model.Database;
using DorlaTo.DataAccess.DBCore;
using DorlaTo.DataAccess.DBCore.Common;

namespace DorlaTo.BookPack.Dao
{
    /// <summary>
    /// 资源序列化辅助类
    /// </summary>
    public class ResourceAllInOneXml
    {
        //从书中取资源，并存到Xml
        public void ToXml(List<resource> resources, string fileName)
        {
            //删除原来的文件
            FileHelper.DeleteFile(fileName);
            //先创建一个XML
            XmlDocument xmlDoc = new XmlDocument();
            //创建xml表头声明
            XmlDeclaration xmldecl;
            string xmlVersion = "1.0";
            string xmlEncod = "UTF-8";
            //创建声明xml版本及字符编码
            xmldecl = xmlDoc.CreateXmlDeclaration(xmlVersion, xmlEncod, null);
            //添加xml表头版本及编码声明
            xmlDoc.AppendChild(xmldecl);

            // The root must stay named Resource, because FromXml only looks for node elements
            // under a root of that name.
            XmlNode rootXmlNode = xmlDoc.CreateElement("Resource");
            xmlDoc.AppendChild(rootXmlNode);

            foreach (resource res in resources)
            {
                XmlNode childNode = CreateOneNode(xmlDoc, res);
                rootXmlNode.AppendChild(childNode);
            }

            xmlDoc.Save(fileName);
        }

        //创建封一个xmlnode
        private XmlNode CreateOneNode(XmlDocument xmlDoc, resource res)
        {
            // The other long fields are cast to float? for NodeParam; a float keeps about seven
            // significant digits, so a value above 16777216 may be written rounded.
            NodeParam[] paramList =  {
                                  new NodeParam("id", res.id),
                                  new NodeParam("commidity_id",res.commidity_id),
                                  new NodeParam("commidity_platform_id",res.commidity_platform_id),
                                  new NodeParam("book_name",res.book_name),
                                  new NodeParam("index_id",(float?)res.index_id),
                                  new NodeParam("chapter_id",res.chapter_id),
                                  new NodeParam("chapter_name",res.chapter_name),
                                  new NodeParam("title",res.title),
                                  new NodeParam("filename",res.filename),
                                  new NodeParam("format_name",res.format_name),
                                  new NodeParam("res_format",res.res_format),
                                  new NodeParam("size", res.size.ToString()),
                                  new NodeParam("x", res.x),
                                  new NodeParam("y", res.y),
                                  new NodeParam("width", res.width),
                                  new NodeParam("height", res.height),
                                  new NodeParam("rotation", res.rotation),
                                  new NodeParam("layer", (float?)res.layer),
                                  new NodeParam("alpha", res.alpha),
                                  new NodeParam("is_locked", (float?)res.is_locked),
                                  new NodeParam("is_def_open",(float?)res.is_def_open),
                                  new NodeParam("attributes",res.attributes),
                                  new NodeParam("description",res.description),
                                  new NodeParam("is_hotzone", (float?)res.is_hotzone),
                                  new NodeParam("path",res.path),
                                  new NodeParam("res_type",res.res_type),
                                  new NodeParam("res_type_name",res.res_type_name),
                                  new NodeParam("create_time",res.create_time),
                                  new NodeParam("last_chage_time",res.last_chage_time),
                                  new NodeParam("user_platform_id",res.user_platform_id)
                                  
                              
                              };

            // The name node is the one matched by the Resource/node path in FromXml.
            XmlNode childNode = xmlDoc.CreateElement("node");
            //创名结点属性
            foreach (NodeParam np in paramList)
            {
                XmlAttribute xmlAtt = xmlDoc.CreateAttribute(np.Name);
                xmlAtt.Value = np.Value;
                // Attribute names in paramList must be distinct: appending an attribute whose name
                // is already on the element replaces the earlier one, so a repeated name would
                // keep only its last value.
                childNode.Attributes.Append(xmlAtt);


            }
            return childNode;
        }


        //////////////////////////////////////////////////////////////////
        //取资源
        public void FromXml(string fileName, List<resource> resources)
        {
            // The list is cleared before loading, so if Load throws on a missing or malformed file
            // the list is left empty rather than holding old entries.
            resources.Clear();

            XmlDocument dom = new XmlDocument();
            dom.Load(fileName);
            // The path is relative to the document, so it matches node children of a root element
            // named Resource; a file with another root gives an empty list and no error.
            XmlNodeList nodeList = dom.SelectNodes("Resource/node");
            foreach (XmlNode childNode in nodeList)
            {
                resource res = new resource();
                // Every selected node is added, even one with no attributes, which ReadNode leaves
                // as a plain new resource.
                ReadNode(childNode,res);
                resources.Add(res);
            }
        }

        /// <summary>
        /// 从xml中读数据
        /// </summary>
        /// <param name="node"></param>
        /// <param name="res"></param>
        private void ReadNode(XmlNode  node,resource res)
        {
            
            XmlAttributeCollection xmlAtt = node.Attributes;
            // A node without attributes is skipped. Otherwise all thirty attributes must exist:
            // the indexer returns null for a missing name and reading InnerText from null throws,
            // and Parse throws on non-numeric text, so one bad node stops the whole FromXml call.
            if (xmlAtt != null && xmlAtt.Count > 0)
            {
                #region 设置属资值
                res.id = xmlAtt["id"].InnerText.Trim();
                res.commidity_id = xmlAtt["commidity_id"].InnerText.Trim();
                res.commidity_platform_id = xmlAtt["commidity_platform_id"].InnerText.Trim();
                res.book_name = xmlAtt["book_name"].InnerText.Trim();
                // index_id, size, layer and the is_ flags must read as whole numbers; text such as
                // 2.5 makes long.Parse throw.
                res.index_id = long.Parse(xmlAtt["index_id"].InnerText.Trim());
                res.chapter_id = xmlAtt["chapter_id"].InnerText.Trim();
                res.chapter_name = xmlAtt["chapter_name"].InnerText.Trim();
                res.title = xmlAtt["title"].InnerText.Trim();
                res.filename = xmlAtt["filename"].InnerText.Trim();
                res.format_name = xmlAtt["format_name"].InnerText.Trim();
                res.res_format = xmlAtt["res_format"].InnerText.Trim();
                res.size = long.Parse(xmlAtt["size"].InnerText.Trim());
                // double.Parse uses the current culture, so the decimal separator expected here
                // follows the machine's regional settings.
                res.x = double.Parse(xmlAtt["x"].InnerText.Trim());
                res.y = double.Parse(xmlAtt["y"].InnerText.Trim());
                res.width = double.Parse(xmlAtt["width"].InnerText.Trim());
                res.height = double.Parse(xmlAtt["height"].InnerText.Trim());
                res.rotation = double.Parse(xmlAtt["rotation"].InnerText.Trim());
                res.layer = long.Parse(xmlAtt["layer"].InnerText.Trim());
                res.alpha = double.Parse(xmlAtt["alpha"].InnerText.Trim());
                res.is_locked = long.Parse(xmlAtt["is_locked"].InnerText.Trim());
                res.is_def_open = long.Parse(xmlAtt["is_def_open"].InnerText.Trim());
                res.attributes = xmlAtt["attributes"].InnerText.Trim();
                res.description = xmlAtt["description"].InnerText.Trim();
                res.is_hotzone = long.Parse(xmlAtt["is_hotzone"].InnerText.Trim());
                res.path = xmlAtt["path"].InnerText.Trim();
                res.res_type = xmlAtt["res_type"].InnerText.Trim();
                res.res_type_name = xmlAtt["res_type_name"].InnerText.Trim();
                res.create_time = xmlAtt["create_time"].InnerText.Trim();
                res.last_chage_time = xmlAtt["last_chage_time"].InnerText.Trim();
                res.user_platform_id = xmlAtt["user_platform_id"].InnerText.Trim();
                #endregion


            }
            

        }
    }
}
