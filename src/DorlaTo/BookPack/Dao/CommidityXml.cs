/*
 * Maps a commidity to and from a flat XML file rooted at rootNodeName. FromXml reads each field by
 * element name through DaoUtility and fills the passed object in place, and ToXml deletes the
 * target file and writes one child element per field. FromXml also stamps download_time,
 * imported_time and data_status locally, and ToXml does not write those three, so they never
 * round-trip through the file. FromXml2 together with initNodeObject is a separate
 * reflection-based reader that maps elements and attributes onto properties by type and property
 * names, instead of using the fixed element list.
 */
using System;
using System.Xml;
using DorlaTo.Common.FileHelper;
using DorlaTo.Model.Database;
using System.Windows.Forms;
using System.Reflection;

namespace DorlaTo.BookPack.Dao
{
    /// <summary>
    /// 商品包数据访问
    /// </summary>
    public class CommidityXml
    {
        /// <summary>
        /// Element names here must match those written by ToXml. An absent element gives an empty
        /// string or 0, but non-numeric text in a numeric element such as Price or Size throws.
        /// </summary>
        public void FromXml(string xmlFileName, commidity com)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(xmlFileName);
            com.id = GetNoteStr(xml, "ComId");
            com.platform_id = GetNoteStr(xml, "PlatformID");
            com.com_name = GetNoteStr(xml, "ComName");
            com.com_type = GetNoteLong(xml, "ComType");
            com.com_type_name = GetNoteStr(xml, "ComTypeName");
            com.content_type = GetNoteLong(xml, "ContentType");
            com.content_type_name = GetNoteStr(xml, "ContentTypeName");
            com.usergroup_type = GetNoteLong(xml, "UsergroupType");
            com.usergroup_name = GetNoteStr(xml, "UsergroupName");
            com.contentgroup_type = GetNoteLong(xml, "ContentgroupType");
            com.contentgroup_type_name = GetNoteStr(xml, "ContentgroupTypeName");
            com.phase = GetNoteStr(xml, "Phase");
            com.phase_id = GetNoteStr(xml, "PhaseId");
            com.grade_level = GetNoteStr(xml, "GradeLevel");
            com.grade_level_id = GetNoteStr(xml, "GradeLevelId");
            com.subject = GetNoteStr(xml, "Subject");
            com.subject_id = GetNoteStr(xml, "SubjectId");
            com.publisher = GetNoteStr(xml, "Publisher");
            com.publisher_id = GetNoteStr(xml, "PublisherId");
            com.fascicule = GetNoteStr(xml, "Fascicule");
            com.fascicule_id = GetNoteStr(xml, "FasciculeId");
            com.book_edtion = GetNoteStr(xml, "BookEdtion");
            com.book_edtion_id = GetNoteStr(xml, "BookEdtionId");
            com.keywords = GetNoteStr(xml, "Keywords");
            com.shelf_type = GetNoteLong(xml, "ShelfType");
            com.filename = GetNoteStr(xml, "Filename");
            // Price uses Double.Parse with the current culture, while the long fields use decimal
            // parsing with truncation; so "9.99" stays 9.99 here, but "3.7" in ComType becomes 3.
            com.price = GetNoteDouble(xml, "Price");
            com.size = GetNoteLong(xml, "Size");
            com.format = GetNoteLong(xml, "Format");
            com.format_name = GetNoteStr(xml, "FormatName");
            com.book_in_time = GetNoteStr(xml, "BookInTime");
            com.modified_time = GetNoteStr(xml, "ModifiedTime");
            com.importer = GetNoteStr(xml, "Importer");
            com.modifier = GetNoteStr(xml, "Modifier");
            com.shelf_time = GetNoteStr(xml, "ShelfTime");
            com.sys_version = GetNoteStr(xml, "SysVersion");
            com.download_times = GetNoteLong(xml, "DownloadTimes");
            com.recommend = GetNoteLong(xml, "Recommend");
            com.praise_degree = GetNoteLong(xml, "PraiseDegree");
            com.md5 = GetNoteStr(xml, "Md5");
            com.remark = GetNoteStr(xml, "Remark");
            com.relation_com_id = GetNoteStr(xml, "RelationComId");
            com.com_order = GetNoteLong(xml, "ComOrder");

            // These values come from the local clock, not from the file. Format "s" gives sortable
            // text of the form yyyy-MM-ddTHH:mm:ss with no offset, and the two fields read the
            // clock separately, so they can differ by a tick.
            com.download_time = DateTime.Now.ToString("s");
            com.imported_time = DateTime.Now.ToString("s");
            // data_status is reset to 0 on every load, whatever value com held before.
            com.data_status = 0;
        }

        /// <summary>
        /// Writes the fields under the same element names FromXml reads. The three locally stamped
        /// fields are left out, so reading the file back stamps fresh times.
        /// </summary>
        public void ToXml(commidity com, string fileName)
        {
            FileHelper.DeleteFile(fileName);
            XmlDocument xmlDoc = new XmlDocument();

            XmlDeclaration xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDoc.AppendChild(xmldecl);
            XmlNode rootNote = xmlDoc.CreateElement(rootNodeName);
            xmlDoc.AppendChild(rootNote);

            // Values reach NodeParam in mixed forms: float for non-nullable counts, float? where
            // the cast is nullable, double for Price and text for Size. The matching NodeParam
            // constructor decides how each one becomes element text.
            NodeParam[] nodes ={new NodeParam("ComId",com.id),
                               new NodeParam("PlatformID",com.platform_id),
                               new NodeParam("ComName",com.com_name),
                               new NodeParam("ComType",(float)com.com_type),
                               new NodeParam("ComTypeName",com.com_type_name),
                               new NodeParam("ContentType",(float?)com.content_type),
                               new NodeParam("ContentTypeName",com.content_type_name),
                               new NodeParam("UsergroupType",(float?)com.usergroup_type),
                               new NodeParam("UsergroupName",com.usergroup_name),
                               new NodeParam("ContentgroupType",(float?)com.contentgroup_type),
                               new NodeParam("ContentgroupTypeName",com.contentgroup_type_name),
                               new NodeParam("Phase",com.phase),
                               new NodeParam("PhaseId",com.phase_id),
                               new NodeParam("GradeLevel",com.grade_level),
                               new NodeParam("GradeLevelId",com.grade_level_id),
                               new NodeParam("Subject",com.subject),
                               new NodeParam("SubjectId",com.subject_id),
                               new NodeParam("Publisher",com.publisher),
                               new NodeParam("PublisherId",com.publisher_id),
                               new NodeParam("Fascicule",com.fascicule),
                               new NodeParam("FasciculeId",com.fascicule_id),
                               new NodeParam("BookEdtion",com.book_edtion),
                               new NodeParam("BookEdtionId",com.book_edtion_id),
                               new NodeParam("Keywords",com.keywords),
                               new NodeParam("ShelfType",(float)com.shelf_type),
                               new NodeParam("Filename",com.filename),
                               new NodeParam("Price",com.price),
                               new NodeParam("Size",com.size.ToString()),
                               new NodeParam("Format",(float?)com.format),
                               new NodeParam("FormatName",com.format_name), 
                               new NodeParam("BookInTime",com.book_in_time),
                               new NodeParam("ModifiedTime",com.modified_time),
                               new NodeParam("Importer",com.importer),
                               new NodeParam("Modifier",com.modifier),
                               new NodeParam("ShelfTime",com.shelf_time),
                               new NodeParam("SysVersion",com.sys_version),
                               new NodeParam("DownloadTimes",(float)com.download_times),
                               new NodeParam("Recommend",(float)com.recommend),
                               new NodeParam("PraiseDegree",(float?)com.praise_degree),
                               new NodeParam("Md5",com.md5),
                               new NodeParam("Remark",com.remark),
                               new NodeParam("RelationComId",com.relation_com_id),
                               new NodeParam("ComOrder",(float?)com.com_order),
                    };
            // Adds one child per NodeParam under the root, in array order.
            foreach (NodeParam item in nodes)
            {
                XmlNode node = xmlDoc.CreateElement(item.Name);
                node.InnerText = item.Value;
                rootNote.AppendChild(node);
            }
            xmlDoc.Save(fileName);
        }

        /// <summary>
        /// Root element name, and the XPath parent for every lookup in this class.
        /// </summary>
        private string rootNodeName = "Commidity";
        /// <summary>
        /// Returns the trimmed text of Commidity/nodeName, or an empty string when the element is
        /// absent.
        /// </summary>
        private string GetNoteStr(XmlDocument xmlDoc, string nodeName)
        {
            return DaoUtility.GetNoteStr(xmlDoc, rootNodeName, nodeName);
        }

        private long GetNoteLong(XmlDocument xmlDoc, string nodeName)
        {
            return DaoUtility.GetNoteLong(xmlDoc, rootNodeName, nodeName);
        }

        private double GetNoteDouble(XmlDocument xmlDoc, string nodeName)
        {
            return DaoUtility.GetNoteDouble(xmlDoc, rootNodeName, nodeName);
        }

        /// <summary>
        /// commidity.xml 转换为commidity对象
        /// 泛型集合在解析的时候, item节点必须是第一个节点
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="com"></param>
        public void FromXml2(string filePath, commidity com)
        {
            // For each public property of com, a new instance of the property's type is created,
            // filled from an element named after that type, and assigned to the property. Each
            // property type therefore needs a public parameterless constructor and a matching
            // element.
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(filePath);

                Type type = com.GetType();
                PropertyInfo[] typeProperties = type.GetProperties();
                foreach (PropertyInfo classProperty in typeProperties)
                {
                    Type propertyType = classProperty.PropertyType;
                    string fullName = propertyType.FullName;
                    object typeInstance = Activator.CreateInstance(propertyType);
                    // Index 0 selects the first element with that tag anywhere in the document, in
                    // the document order used by GetElementsByTagName.
                    initNodeObject(xmlDoc, typeInstance, 0);
                    classProperty.SetValue(com, typeInstance, null);
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception whose inner exception is the caught
                // exception's own InnerException, so the caught exception's type and message are
                // not attached.
                throw new Exception("从testConfig.xml文件中读取配置信息时，发生错误!", ex.InnerException);
            }
        }

        //假设class是商品信息，当前是index为0，nodeObject是属性 
        private void initNodeObject(XmlDocument xmlDoc, object nodeObj, int nodeIndex)
        {
            // The element is found by the runtime type name, not the property name, and nodeIndex
            // picks the nth such element in document order. If there are fewer matches, node is
            // null and the attribute read below throws.
            string nodeName = nodeObj.GetType().Name;
            XmlNode node = xmlDoc.GetElementsByTagName(nodeName).Item(nodeIndex);
            PropertyInfo[] nodeProperties = (nodeObj.GetType()).GetProperties();
            foreach (PropertyInfo nodeProperty in nodeProperties)
            {
                // Non-generic properties are read from the element's attribute of the same name
                // and assigned as a string. Each one must therefore accept a string value and the
                // attribute must exist; otherwise the null attribute lookup or SetValue throws.
                if (!nodeProperty.PropertyType.IsGenericType)
                {
                    string propertyName = nodeProperty.Name;
                    string propertyValue = node.Attributes.GetNamedItem(propertyName).Value;
                    nodeProperty.SetValue(nodeObj, propertyValue, null);
                }
                else
                {
                    // Generic properties are treated as collections: a new instance is filled
                    // through its Add method and assigned to the property only after all items are
                    // added.
                    Type propertyType = nodeProperty.PropertyType;
                    object classType = Activator.CreateInstance(propertyType);
                    Type[] generictypes = propertyType.GetGenericArguments();
                    MethodInfo method = propertyType.GetMethod("Add");
                    // Types with more than one generic argument, such as a dictionary, are
                    // skipped, and the property keeps its current value.
                    if (generictypes.Length == 1)
                    {
                        //只支持单个泛型类型
                        Type generictype = generictypes[0];
                        string typeName = generictype.Name;
                        // Items are gathered from the whole document by the argument type's name,
                        // not only from under node. For example, three Item elements make three
                        // Item objects; the k-th is filled by the recursive call with index k from
                        // the k-th Item element, and they are added in that order.
                        XmlNodeList xmlNodeList = xmlDoc.GetElementsByTagName(typeName);
                        //调用nodeProperty的add方法，添加相应的item
                        int itemIndex = 0;
                        foreach (System.Xml.XmlElement element in xmlNodeList)
                        {
                            object itemObj = Activator.CreateInstance(generictype);
                            initNodeObject(xmlDoc, itemObj, itemIndex);
                            itemIndex++;
                            // Add is invoked by reflection, so a generic type without a public Add
                            // method leaves method null, and this call throws once any element
                            // matches.
                            method.Invoke(classType, new object[] { itemObj });
                        }
                        nodeProperty.SetValue(nodeObj, classType, null);
                    }
                }
            }
        }
    }
}
