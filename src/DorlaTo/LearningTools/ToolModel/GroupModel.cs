using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.LearningTools.ToolModel
{
    /// <summary>
    /// A group of tool items read from a FileType/Group element of the learning-tool catalogue.
    /// </summary>
    public class GroupModel
    {
        public string display { get; set; }
        public int height { get; set; }
        public int width { get; set; }
        public LearnOpra type { get; set; }
        public Padding margin { get; set; }
        public Size thumbSize { get; set; }
        public bool showtitle { get; set; }
        public string path { get; set; }
        public List<EmulateModel> Datas { get; set; }
    }
}
