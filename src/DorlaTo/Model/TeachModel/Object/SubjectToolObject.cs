using System;
using System.Collections.Generic;
using System.Drawing;
using DorlaTo.Model.ResModel;

namespace DorlaTo.Model.TeachModel.Object
{
    /// <summary>
    /// 学科工具（公式编辑器）对象: InitID holds the content, saved to the resource file.
    /// </summary>
    public class SubjectToolObject : TeachObjectBase
    {
        private List<object> param;
        public SubjectToolObject(TeachControlMeta teachControlMeta, ResourceBase res, PageModel page, List<object> param)
            : base(teachControlMeta, res, page)
        {
            this.param = param;
        }

        public override TeachObjectBase Clone(string newResourceId, string newFillResourceId)
        {
            SubjectToolObject obj = new SubjectToolObject(this.TeachControlMetaValue, this.ResourceModel, this.PageModel, param);
            this.CloneTo(obj, newResourceId, newFillResourceId);
            return obj;
        }

        /// <summary>
        /// 初始内容
        /// </summary>
        public string InitID { get; set; }

        private bool _newObj = true;
        /// <summary>
        /// True until the content has been loaded from a saved file.
        /// </summary>
        public bool NewObj
        {
            get { return _newObj; }
            set { _newObj = value; }
        }

        /// <summary>
        /// Size a new tool window opens with.
        /// </summary>
        public Size DefaultObjSize
        {
            get { return new Size(480, 320); }
        }

        /// <summary>
        /// Window handle of the tool view, set by the view.
        /// </summary>
        public IntPtr ToolHwnd { get; set; }
    }
}
