/*
 * Reads and writes resource records as XML in two layouts. ToXml saves each resource to its own
 * file, named after its id in a target directory, with one child element per field under a
 * Resource root. FromXml reads such files back through the GetXML helpers, which fall back to
 * empty text or 0 instead of throwing. FromXml2_1 builds a resource from the attributes of an
 * element in the 2.1 layout, taking book fields from a BookModel and size and type from the file
 * on disk.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.IO;
using DorlaTo.Common.FileHelper;
using DorlaTo.Model.Database;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Common.SysDicHelper;
using DorlaTo.Common.Global;

namespace DorlaTo.BookPack.Dao
{
    /// <summary>
    /// 资源序列化辅助类
    /// </summary>
    public class ResourceXml
    {
        /// <summary>
        /// Root element name for files written by ToXml; the GetNote methods also pass it to
        /// DaoUtility.
        /// </summary>
        string rootNodeName = "Resource";
        //从书中取资源，并存到Xml
        public void ToXml(resource[] resources, string dstDir)
        {
            foreach (resource res in resources)
            {
                //文件名
                string fileName = Path.Combine(dstDir, res.id + ".xml");
                ToXml(res, fileName);
            }
        }
        /// <summary>
        /// Same as the array overload, for a list.
        /// </summary>
        public void ToXml(List<resource> resources, string dstDir)
        {
            foreach (resource res in resources)
            {
                string fileName = Path.Combine(dstDir, res.id + ".xml");
                ToXml(res, fileName);
            }
        }
        /// <summary>
        /// Builds a Resource root with one child element per field, in paramList order, then saves
        /// over fileName. It writes thirty-six fields, six more than ResourceAllInOneXml, and each
        /// element name is the one FromXml(xmlFileName, res) looks up, so a field renamed here must
        /// also be renamed there.
        /// </summary>
        public void ToXml(resource res, string fileName)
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
            //设置资源表头节点
            XmlNode rootNode = xmlDoc.CreateElement(rootNodeName);
            //添加根节点
            xmlDoc.AppendChild(rootNode);

            //创建参数列表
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
                                  new NodeParam("user_platform_id",res.user_platform_id),
                                  new NodeParam("res_content_type",res.res_content_type),
                                  new NodeParam("res_content_type_name",res.res_content_type_name),
                                  new NodeParam("res_media_type",res.res_media_type),
                                  new NodeParam("res_media_type_name",res.res_media_type_name),
                                  new NodeParam("parentid",res.parentid),
                                  new NodeParam("adaptive_type",res.adaptive_type)                                 
                              };

            //////////////////////////////////////////////////////////////
            foreach (NodeParam np in paramList)
            {
                XmlNode childNode = xmlDoc.CreateElement(np.Name);
                // Setting InnerText stores the value as escaped text, so characters such as < or &
                // in a title or description survive the round trip.
                childNode.InnerText=np.Value;

                rootNode.AppendChild(childNode);
            }



            xmlDoc.Save(fileName);
        }
        //////////////////////////////////////////////////////////////////
        //取资源。如果资源为空。则从文件中读
        public void FromXml(string srcDir, List<resource> resources)
        {
            // Every file directly in srcDir, subdirectories excluded, is loaded as one resource,
            // with no extension filter. A non-XML file makes XElement.Load throw partway through,
            // leaving the list with only the resources read before it. Order follows GetFiles,
            // which does not promise sorting.
            resources.Clear();

            DirectoryInfo dirInfo = new DirectoryInfo(srcDir);
            FileInfo[] fileInfos = dirInfo.GetFiles();

            for (int i = 0; i < fileInfos.Length; ++i)
            {
                resource res = new resource();
                FromXml(fileInfos[i].FullName, res);
                resources.Add(res);
            }
        }

        /// <summary>
        /// Returns the text of the direct child element called name, or an empty string when there
        /// is none; Value joins all the text inside that element.
        /// </summary>
        private string GetXMLStr(XElement xRes, string name)
        {
            string value = "";

            XElement element = xRes.Element(name);
            if (element != null)
            {
                value = element.Value;
            }

            return value;
        }

        /// <summary>
        /// Returns 0 when the element is missing and also when its text is not an integer, because
        /// TryParse sets value to 0 on failure: 12 gives 12, while 12.5 or empty text gives 0.
        /// </summary>
        private long GetXMlLon(XElement xRes, string name)
        {
            long value = 0;

            XElement element = xRes.Element(name);
            if (element != null)
            {
                long.TryParse(element.Value, out value);
            }

            return value;
        }

        /// <summary>
        /// Same fallback to 0 as GetXMlLon; TryParse without a format provider reads the text with
        /// the current culture.
        /// </summary>
        private double GetXMlDou(XElement xRes, string name)
        {
            double value = 0;

            XElement element = xRes.Element(name);
            if (element != null)
            {
                double.TryParse(element.Value, out value);
            }

            return value;
        }



        /// <summary>
        /// The three attribute readers follow the same fallback rules as the element readers above,
        /// but read attributes of xRes itself; FromXml2_1 uses them.
        /// </summary>
        private string GetXMLStrAttribute(XElement xRes, string name)
        {
            string value = "";

            XAttribute attribute = xRes.Attribute(name);
            if (attribute != null)
            {
                value = attribute.Value;
            }

            return value;
        }

        private long GetXMlLonAttribute(XElement xRes, string name)
        {
            long value = 0;

            XAttribute attribute = xRes.Attribute(name);
            if (attribute != null)
            {
                long.TryParse(attribute.Value, out value);
            }

            return value;
        }

        private double GetXMlDouAttribute(XElement xRes, string name)
        {
            double value = 0;

            XAttribute attribute = xRes.Attribute(name);
            if (attribute != null)
            {
                double.TryParse(attribute.Value, out value);
            }

            return value;
        }

        public void FromXml(string xmlFileName, resource res)
        {
            // Load returns the root element, and its name is not checked. Every field goes through
            // the lenient helpers, so a file without some elements, adaptive_type for example,
            // still loads with that field empty or 0; only an unreadable or malformed file throws.
            XElement res_xml = XElement.Load(xmlFileName);

            res.id = GetXMLStr(res_xml, "id");
            res.commidity_id = GetXMLStr(res_xml, "commidity_id");
            res.commidity_platform_id = GetXMLStr(res_xml, "commidity_platform_id");
            res.book_name = GetXMLStr(res_xml, "book_name");
            res.index_id = GetXMlLon(res_xml, "index_id");
            res.chapter_id = GetXMLStr(res_xml, "chapter_id");
            res.chapter_name = GetXMLStr(res_xml, "chapter_name");
            res.title = GetXMLStr(res_xml, "title");
            res.filename = GetXMLStr(res_xml, "filename");
            res.format_name = GetXMLStr(res_xml, "format_name");
            res.res_format = GetXMLStr(res_xml, "res_format");
            res.size = GetXMlLon(res_xml, "size");
            res.x = GetXMlDou(res_xml, "x");
            res.y = GetXMlDou(res_xml, "y");
            res.width = GetXMlDou(res_xml, "width");
            res.height = GetXMlDou(res_xml, "height");
            res.rotation = GetXMlDou(res_xml, "rotation");
            res.layer = GetXMlLon(res_xml, "layer");
            res.alpha = GetXMlDou(res_xml, "alpha");
            res.is_locked = GetXMlLon(res_xml, "is_locked");
            res.is_def_open = GetXMlLon(res_xml, "is_def_open");
            res.attributes = GetXMLStr(res_xml, "attributes");
            res.description = GetXMLStr(res_xml, "description");
            res.is_hotzone = GetXMlLon(res_xml, "is_hotzone");
            res.path = GetXMLStr(res_xml, "path");
            res.res_type = GetXMLStr(res_xml, "res_type");
            res.res_type_name = GetXMLStr(res_xml, "res_type_name");
            res.create_time = GetXMLStr(res_xml, "create_time");
            res.last_chage_time = GetXMLStr(res_xml, "last_chage_time");
            res.user_platform_id = GetXMLStr(res_xml, "user_platform_id");
            res.res_content_type = GetXMLStr(res_xml, "res_content_type");
            res.res_content_type_name = GetXMLStr(res_xml, "res_content_type_name");
            res.res_media_type = GetXMLStr(res_xml, "res_media_type");
            res.res_media_type_name = GetXMLStr(res_xml, "res_media_type_name");
            res.parentid = GetXMLStr(res_xml, "parentid");
            res.adaptive_type = GetXMLStr(res_xml, "adaptive_type");
        }

        //根据2.1结构读资源
        public void FromXml2_1(XElement xmlDoc, resource res,BookModel bookModel,string curpath)
        {
            //资源
            res.id = GetXMLStrAttribute(xmlDoc, "res_id");
            // Book fields come from bookModel.commidity rather than from the element, so bookModel
            // and its commidity must be set.
            res.commidity_id = bookModel.commidity.id;
            res.commidity_platform_id = bookModel.commidity.platform_id;
            res.book_name = bookModel.commidity.com_name;
            // book_index counts from 1 and index_id from 0: book_index 3 gives 2, and a missing or
            // non-numeric attribute gives -1.
            res.index_id = GetXMlLonAttribute(xmlDoc, "book_index") - 1;
            res.chapter_id = GetXMLStrAttribute(xmlDoc, "chapter_id");
            res.chapter_name = GetXMLStrAttribute(xmlDoc, "chapter_label");
            res.title = GetXMLStrAttribute(xmlDoc, "label");
            string path = GetXMLStrAttribute(xmlDoc, "path");
            int pos = path.LastIndexOf("/");
            // filename is the part of path after the last slash: res/img/a.png has its last slash
            // at 7, so Substring(8, 13 - 7 - 1) gives a.png. A path without a slash gives pos -1
            // and the whole path, and a missing path gives an empty filename.
            res.filename = path.Substring(pos + 1, path.Length - pos - 1);
            res.format_name = GetXMLStrAttribute(xmlDoc, "reference_type");
            //兼容旧版的qti格式
            if(res.format_name=="xpt")res.format_name = "resource";
            res.res_format = res.format_name;
            //文件大小
            FileInfo theFileInfo = new FileInfo(Path.Combine(curpath, path));
            // size is the length of the file at path resolved against curpath, so that file must
            // exist; FileInfo.Length throws FileNotFoundException otherwise. res.path keeps the
            // unresolved value.
            res.size = theFileInfo.Length;
            res.x = GetXMlDouAttribute(xmlDoc, "x");
            res.y = GetXMlDouAttribute(xmlDoc,"y");
            res.width = GetXMlDouAttribute(xmlDoc,"width");
            res.height = GetXMlDouAttribute(xmlDoc,"height");
            //兼容2.0qti
            if((res.width==0&&res.height==0)||res.format_name=="xpt")
            {
                // When width and height are both 0, as when both attributes are absent, the
                // resource gets a 24 by 24 size.
                res.width = 24;
                res.height = 24;
            }
            res.rotation = GetXMlDouAttribute(xmlDoc,"rotation");
            res.layer = GetXMlLonAttribute(xmlDoc,"layer");
            res.alpha = GetXMlDouAttribute(xmlDoc,"alpha");
            res.is_locked = GetXMlLonAttribute(xmlDoc,"is_locked");
            res.is_def_open = GetXMlLonAttribute(xmlDoc,"is_def_open");
            res.attributes = GetXMLStrAttribute(xmlDoc, "attributes");
            res.description = GetXMLStrAttribute(xmlDoc, "description");
            // is_hotzone is always 0 for resources read this way.
            res.is_hotzone = 0;
            res.path = GetXMLStrAttribute(xmlDoc, "path");
            // Extension includes its dot, so a.png gives .png and then png; a file without an
            // extension gives an empty type.
            res.res_type = theFileInfo.Extension.Replace(".","");
            res.res_type_name = res.res_type;
            // The s format gives sortable local time as yyyy-MM-ddTHH:mm:ss, and both time fields
            // get the same string.
            res.create_time = DateTime.Now.ToString("s");
            res.last_chage_time = res.create_time;
            res.user_platform_id = GlobalVariant.Instance.User.id;
            //资源内容类型
            int parentID = 268;
            // The content type is the first child entry SysDicHelper returns for parentID; with no
            // entries, both content type fields keep the values res already had. Media type,
            // parentid and adaptive_type are not set here.
            List<sys_dic> lSysDic = SysDicHelper.GetChild(parentID);
            if (lSysDic != null && lSysDic.Count > 0)
            {
                res.res_content_type = lSysDic[0].id.ToString();
                res.res_content_type_name = lSysDic[0].dic_name;
            }

        }

        private string GetNoteStr(System.Xml.XmlDocument xmlDoc, string nodeName)
        {
            // Looks up nodeName under the Resource root through DaoUtility; the long and double
            // variants below work the same way.
            return DaoUtility.GetNoteStr(xmlDoc, rootNodeName, nodeName);
        }

        private long GetNoteLong(System.Xml.XmlDocument xmlDoc, string nodeName)
        {

            return DaoUtility.GetNoteLong(xmlDoc, rootNodeName, nodeName);

        }

        private double GetNoteDouble(System.Xml.XmlDocument xmlDoc, string nodeName)
        {
            return DaoUtility.GetNoteDouble(xmlDoc, rootNodeName, nodeName);
        }

    }
}
