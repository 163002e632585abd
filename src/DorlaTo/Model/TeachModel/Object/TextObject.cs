using System;
using System.Collections.Generic;
using System.Drawing;
using DorlaTo.Model.ResModel;

namespace DorlaTo.Model.TeachModel.Object
{
    /// <summary>
    /// 文本对象: the rich text is kept in the resource file.
    /// </summary>
    public class TextObject : TeachObjectBase
    {
        private List<object> param;
        public TextObject(TeachControlMeta teachControlMeta, ResourceBase res, PageModel page, List<object> param)
            : base(teachControlMeta, res, page)
        {
            this.param = param;
        }

        public override TeachObjectBase Clone(string newResourceId, string newFillResourceId)
        {
            TextObject obj = new TextObject(this.TeachControlMetaValue, this.ResourceModel, this.PageModel, param);
            this.CloneTo(obj, newResourceId, newFillResourceId);
            return obj;
        }

        /// <summary>
        /// 文本内容（RTF）
        /// </summary>
        public string Rtf { get; set; }

        /// <summary>
        /// Window handle of the rich text box showing the object, set by the view.
        /// </summary>
        public IntPtr RTextHandle { get; set; }
    }
}
