/*
 * Models an interactive component on a page. The base constructor reads its position and size from
 * the resource row. Clone builds a new object of the same type, and CloneTo then gives it its own
 * resource and fill.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DorlaTo.Model.ResModel;

namespace DorlaTo.Model.TeachModel.Object
{
    /// <summary>
    /// 交互组件对象; its thumbnail sits beside the resource file (GetThumbnailFileName).
    /// </summary>
    public class JhztObject : TeachObjectBase
    {
        /// <summary>
        /// Kept so that Clone can pass it on; the copy receives the same list reference, not a copy
        /// of it.
        /// </summary>
        private List<object> param;
        public JhztObject(TeachControlMeta teachControlMeta, ResourceBase res, PageModel page, List<object> param)
            : base(teachControlMeta, res, page)
        {
            this.param = param;
        }

        public override TeachObjectBase Clone(string newResourceId, string newFillResourceId)
        {
            JhztObject obj = new JhztObject(this.TeachControlMetaValue, this.ResourceModel, this.PageModel, param);
            // The constructor first set Location and Size from the original resource row; CloneTo
            // then overwrites them with this object's current values.
            this.CloneTo(obj, newResourceId, newFillResourceId);
            return obj;
        }
    }
}
