/*
 * Plain data holders of the sketchpad list: a group has a name and its files, and each file has a
 * display name and a Key, which NewExquisiteSketchpad sets to the file's path.
 */
using System.Collections.Generic;

namespace ExquisiteSketchpad.model
{
    /// <summary>
    /// 一组画板：推荐样例中为知识点模块，我的画板中为日期(yyyy-MM-dd)
    /// </summary>
    public class ModuleModel
    {
        public string Name { get; set; }

        public List<FileModel> FileModels { get; set; } = new List<FileModel>();
    }

    /// <summary>
    /// 一个画板文件：显示名称与文件路径
    /// </summary>
    public class FileModel
    {
        public string Name { get; set; }

        public string Key { get; set; }
    }
}
