/*
 * Defines a teaching object that keeps the parameter list it was built with; Clone builds a new
 * instance from the same meta, resource, page and list, then passes the new resource ids to
 * CloneTo.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model.ResModel;

namespace DorlaTo.Model.TeachModel.Object
{
    public class PostiObject : TeachObjectBase
    {
        private List<object> param;
        public PostiObject(TeachControlMeta teachControlMeta, ResourceBase res, PageModel page, List<object> param)
            : base(teachControlMeta, res, page)
        {
            this.param = param;
        }

        public override TeachObjectBase Clone(string newResourceId, string newFillResourceId)
        {
            // The clone holds the same list reference, not a copy.
            PostiObject obj = new PostiObject(this.TeachControlMetaValue, this.ResourceModel, this.PageModel, param);
            this.CloneTo(obj, newResourceId, newFillResourceId);
            return obj;
        }
    }
}
