using DorlaTo.Common.Catelog;

namespace DorlaTo.Teach.Vo
{
    /// <summary>
    /// <remarks>
    /// 实现名称:ChapterTreeNodeData
    /// 作用:树节点绑定的数据对象
    /// 修改记录:2011-7-13  配合章节树增加章节功能
    /// </remarks>
    /// </summary>
    public class ChapterTreeNodeData
    {
        private bool isRoot;

        private Charpter nodedata;

        /// <summary>
        /// Defaults to empty so Text is never null unless set to null.
        /// </summary>
        private string label = "";

        /// <summary>
        /// 是否为跟使
        /// </summary>
        public bool IsRoot
        {
            get { return isRoot; }
            set { isRoot = value; }
        }

        /// <summary>
        /// 绑定名称
        /// </summary>
        public Charpter Data
        {
            get { return nodedata; }
            set { nodedata = value; }
        }

        /// <summary>
        /// 显示名称
        /// </summary>
        public string Text
        {
            get { return label; }
            set { label = value; }
        }
    }
}
