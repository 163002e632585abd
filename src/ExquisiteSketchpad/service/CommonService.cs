/*
 * Reads and writes the sketchpad list as an XML file, turning each Module element into a
 * ModuleModel and each File element inside it into a FileModel, and back. Reading lets XML and IO
 * errors reach the caller, while saving catches every exception, logs it and returns false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ExquisiteSketchpad.model;
using log4net;

namespace ExquisiteSketchpad.service
{
    /// <summary>
    /// 画板列表文件的读写：&lt;Sketchpad&gt;&lt;Module Name=""&gt;&lt;File Name="" Key=""/&gt;&lt;/Module&gt;&lt;/Sketchpad&gt;
    /// </summary>
    public class CommonService
    {
        private static ILog _logger = LogManager.GetLogger("CommonService");

        /// <summary>
        /// 读取画板列表；文件不存在时为空列表
        /// </summary>
        public List<ModuleModel> GetSketchpadData(string path)
        {
            var list = new List<ModuleModel>();
            // A missing file counts as no groups yet, so the first save starts from an empty list.
            if (!File.Exists(path))
            {
                return list;
            }
            XElement root = XElement.Load(path);
            foreach (var module in root.Elements("Module"))
            {
                // Casting a missing attribute to string yields null, so a Module or File without
                // Name or Key gets a null value instead of an error.
                list.Add(new ModuleModel
                {
                    Name = (string)module.Attribute("Name"),
                    FileModels = module.Elements("File").Select(f => new FileModel
                    {
                        Name = (string)f.Attribute("Name"),
                        Key = (string)f.Attribute("Key")
                    }).ToList()
                });
            }
            return list;
        }

        /// <summary>
        /// 保存画板列表，成功返回 true
        /// </summary>
        public bool SaveSketchpadData(string path, List<ModuleModel> data)
        {
            try
            {
                // The folder is created before saving; a folder that already exists is left as it
                // is.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                var root = new XElement("Sketchpad",
                    data.Select(m => new XElement("Module", new XAttribute("Name", m.Name ?? ""),
                        m.FileModels.Select(f => new XElement("File", new XAttribute("Name", f.Name ?? ""), new XAttribute("Key", f.Key ?? ""))))));
                root.Save(path);
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                return false;
            }
        }
    }
}
