/*
 * Loads key/value string settings from one XML config file into a dictionary and hands them out as
 * typed values. The constructor reads the file's appSettings section first and then, if a form
 * name is given, that form's section, so form entries override shared ones with the same key.
 * GetValue and GetStringValue only look up the dictionary and convert the stored text, falling
 * back to the caller's default. Dispose empties the dictionary and sets it to null, so no lookup
 * should follow it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using log4net;
namespace DorlaTo.Common.CharHelper
{
    /// <summary>
    /// 参数设置工具
    /// </summary>
    public class StringDataHelper : IDisposable
    {
        /// <summary>
        /// Raw text from each add element's value attribute, keyed by its key attribute; empty when
        /// the file is missing or unreadable.
        /// </summary>
        Dictionary<string, string> _dict = new Dictionary<string, string>();
        /// <summary>
        /// 初始化词典
        /// </summary>
        public StringDataHelper(string formName)
        {
            ILog logger = LogManager.GetLogger("config");
            string configDir = AppDomain.CurrentDomain.BaseDirectory;
            // Every occurrence of \bin is removed, so a base directory of C:\app\bin\Debug\
            // becomes C:\app\Debug\.
            if (configDir.Contains(@"\bin"))
                configDir = configDir.Replace(@"\bin", "");
            string configFile = System.IO.Path.Combine(configDir, @"db\stringdata\UclassStringData.config");
            if (System.IO.File.Exists(configFile))
            {
                try
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // Characters not allowed in XML are accepted instead of making the read fail.
                    settings.CheckCharacters = false;
                    settings.IgnoreComments = true;
                    settings.IgnoreProcessingInstructions = true;
                    settings.IgnoreWhitespace = true;
                    using (XmlReader XmlR = XmlReader.Create(configFile, settings))
                    {
                        // The reader only moves forward, so the form section is found only if it
                        // comes after appSettings in the file.
                        ResolveMap(XmlR, "appSettings");
                        if (!string.IsNullOrEmpty(formName))
                            ResolveMap(XmlR, formName);
                    }
                }
                catch (Exception ex)
                {
                    // Any entries read before the error stay in the dictionary.
                    logger.ErrorFormat("读取资源文件错误！{0}", ex.Message);
                }
            }
        }
        /// <summary>
        /// 加载词典
        /// </summary>
        private void ResolveMap(XmlReader reader, string sectionName)
        {
            string tagName = "add";
            // If the section is absent, the reader ends at the end of the file and nothing is
            // added.
            if (reader.ReadToFollowing(sectionName))
            {
                while (reader.Read())
                {
                    if (reader.IsStartElement())
                    {
                        if (tagName == reader.Name)
                        {
                            string key = reader.GetAttribute("key");
                            string value = reader.GetAttribute("value");
                            // A repeated key, including a form key already set in appSettings,
                            // replaces the value read before it.
                            _dict[key] = value;
                        }
                    }
                    else
                    {
                        // Add elements at any depth inside the section count until its own closing
                        // tag.
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == sectionName)
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// 获取值
        /// </summary>
        public string GetStringValue(string name, string defalutValue = "")
        {
            return GetValue<string>(name, defalutValue);
        }
        /// <summary>
        /// 获取值
        /// </summary>
        public T GetValue<T>(string name, T defalutValue)
        {
            string value = null;
            if (!_dict.TryGetValue(name, out value))
                return defalutValue;
            else
            {
                try
                {
                    //使用.net内部类型转换器转换对象
                    System.ComponentModel.TypeConverter convert = System.ComponentModel.TypeDescriptor.GetConverter((typeof(T)));
                    // The stored string is converted by T's TypeConverter, e.g. "42" to 42 for
                    // int; text it cannot convert, such as "abc", yields the default.
                    return (T)convert.ConvertFrom(value);
                }
                catch (Exception)
                {
                    return defalutValue;
                }
            }
        }

        public void Dispose()
        {
            if (_dict != null)
                _dict.Clear();
            _dict = null;
        }
    }
}
