/*
 * Sets a component property by name from a string. A property of DataGridViewCellStyle type is
 * parsed from a text form, and the style is built by recursive calls back into SetPropertyValue.
 * Any other property goes through its TypeConverter with invariant culture.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace DorlaTo.Platform.Extensions
{
    public class CssSetExtension
    {
        public static void SetPropertyValue(object sender, string propertyName, string value)
        {
            PropertyDescriptor pd = TypeDescriptor.GetProperties(sender.GetType())[propertyName];
            TypeConverter typeConverter = pd.Converter;
            // GetValue yields a style only for a property literally named DataGridViewCellStyle;
            // otherwise its null sends the value to the converter below.
            object propValue = typeof(DataGridViewCellStyle).IsAssignableFrom(pd.PropertyType)
                ? GetDataGridViewCellStyleValue(value)
                : GetValue(propertyName, value);
            //使用默认的转换器
            if(propValue==null)
             propValue = typeConverter.ConvertFromInvariantString(value);
            pd.SetValue(sender, propValue);
        }

        private static object GetValue(string propertyName, string value)
        {
            if (propertyName.Trim().Equals("DataGridViewCellStyle"))
                return GetDataGridViewCellStyleValue(value);
            return null;
        }

        private static object GetDataGridViewCellStyleValue(string value)
        {
            string dataGridViewCellStyle = value;
            if (!dataGridViewCellStyle.StartsWith("DataGridViewCellStyle"))
                throw new System.ArgumentException("单元格样式设置错误!");
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            // Braces are removed anywhere in the text, e.g. "DataGridViewCellStyle { Format=N2;
            // Alignment=[MiddleLeft] }" gives the items "Format=N2" and " Alignment=[MiddleLeft]".
            string values = dataGridViewCellStyle.Replace("DataGridViewCellStyle", "")
                                                 .Replace("{", "")
                                                 .Replace("}", "")
                                                 .Trim();
            string[] valueArray = values.Split(';');
            foreach (var item in valueArray)
            {
                // Splitting at the first '=' lets values contain '='. Items with no '=', such as
                // the empty tail after a final ';', are skipped.
                int pos = item.IndexOf("=");
                if (pos < 0)
                    continue;
                string key = item.Substring(0, pos).Trim();
                string val = item.Substring(pos+1);
                val=val.Replace("[", "").Replace("]", "").Trim();
                SetPropertyValue(style, key, val);
            }
            return style;
        }
    }
}
