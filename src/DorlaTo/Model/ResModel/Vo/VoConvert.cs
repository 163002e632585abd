/*
 * Converts value objects to and from XML by reflection over public fields. ConvertToXml writes one
 * child element per field under a root named by the VO's table name. ConvertToVo reads such a tree
 * back, but only for a root named "resource", which it fills into a ResourceVo.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace DorlaTo.Model.ResModel.Vo
{
    public class VoConvert
    {
        private VoConvert() { }

        /// <summary>
        /// VO转换成XML,由于是动态反射取字段，所以复制类时，如果加了字段，则不需要修改此类
        /// </summary>
        public static XElement ConvertToXml(ValueObject vo)
        {
            // XElement rejects an empty name, so the VO must have a non-empty table name before
            // this runs.
            var root = new XElement(vo.GetTableName()); //首先需要得到类
            // GetFields returns public fields only, so properties are not written.
            var fields = vo.GetType().GetFields();      //取得所有字段

            foreach (var t in fields)
            {
                string fieldName = t.Name;
                object fieldValue = t.GetValue(vo);
                var tempEle = new XElement(fieldName);
                // A null field becomes an empty element, and a string field read back by
                // ConvertToVo then gets "" instead of null.
                if (fieldValue != null) // value为null时，节点无内容
                    tempEle.SetValue(fieldValue);
                root.Add(tempEle);
            }
            var asa = root.ToString();
            return root;
        }
        public static ValueObject ConvertToVo(XElement root)
        {
            if (root == null) return null;
            ValueObject vo = new ValueObject();
            // Any other root name returns a bare ValueObject with no data.
            switch (root.Name.ToString()) //暂时只支持资源类，以后可以扩展
            {

                case "resource":
                    vo = new ResourceVo();//先生成一个VO类
                    int ValueCount = root.Elements().Count();
                    for (int i = 0; i < ValueCount; ++i)//开始给明细赋值
                    {
                        XElement temp = root.Elements().ElementAt(i);//得到节点
                        // Every child must name a public field of ResourceVo; an unmatched name
                        // makes GetField return null, and the switch below then throws.
                        FieldInfo field = vo.GetType().GetField(temp.Name.ToString());//得到Vo类中相应名称字段
                        string tempStr = temp.Value;
                        // Int, bool and double text is converted, so an empty element throws for
                        // those types; every other field type is assigned the raw string.
                        switch (field.FieldType.ToString())
                        {
                            case "System.Int32":
                                field.SetValue(vo, Convert.ToInt32(temp.Value));
                                break;
                            case "System.Boolean":
                                field.SetValue(vo, Convert.ToBoolean(temp.Value));
                                break;
                            case "System.Double":
                                field.SetValue(vo, Convert.ToDouble(temp.Value));
                                break;
                            default:
                                field.SetValue(vo, temp.Value);
                                break;
                        }

                    }
                    break;
            }

            return vo;
        }

    }
}
