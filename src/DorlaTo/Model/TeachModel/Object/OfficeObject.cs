using System;
using System.Collections.Generic;
using System.Drawing;
using DorlaTo.Model.ResModel;

namespace DorlaTo.Model.TeachModel.Object
{
    /// <summary>
    /// Office文档对象: the document opens in its own program, one process at a time.
    /// </summary>
    public class OfficeObject : TeachObjectBase
    {
        private List<object> param;
        public OfficeObject(TeachControlMeta teachControlMeta, ResourceBase res, PageModel page, List<object> param)
            : base(teachControlMeta, res, page)
        {
            this.param = param;
        }

        public override TeachObjectBase Clone(string newResourceId, string newFillResourceId)
        {
            OfficeObject obj = new OfficeObject(this.TeachControlMetaValue, this.ResourceModel, this.PageModel, param);
            this.CloneTo(obj, newResourceId, newFillResourceId);
            return obj;
        }

        /// <summary>
        /// 文档是否已打开
        /// </summary>
        public bool Opened { get; set; }

        /// <summary>
        /// Process id of the program showing the document.
        /// </summary>
        public int MainHandle { get; set; }
    }
}
