using System;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.TeachModel;

namespace DorlaTo.Teach.Model
{
    /// <summary>
    /// 备课剪切板：保存被复制或剪切的教学对象、它的控件类型和方式（"copy" / "cut"）；
    /// 内容变化时以对象个数（0 或 1）通知 DataChanged
    /// </summary>
    public class TeachClipboard
    {
        private TeachObjectBase _copyData;

        /// <summary>
        /// 剪切板内容变化，参数为剪切板中的对象个数
        /// </summary>
        public event Action<int> DataChanged;

        /// <summary>
        /// "copy" 或 "cut"
        /// </summary>
        public string CopyDataMethodType { get; set; }

        /// <summary>
        /// 被复制对象的控件类型
        /// </summary>
        public ITeachControlType CopyDataType { get; set; }

        /// <summary>
        /// 被复制的对象；置 null 即清空剪切板
        /// </summary>
        public TeachObjectBase CopyData
        {
            get { return _copyData; }
            set
            {
                _copyData = value;
                DataChanged?.Invoke(value == null ? 0 : 1);
            }
        }
    }
}
