/*
 * Defines a teaching object that keeps the parameter list it was built with and clones by building
 * a new instance from the same meta, resource, page and list, then calling CloneTo with the new
 * resource ids.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model.ResModel;

namespace DorlaTo.Model.TeachModel.Object
{
    public class ExamquestionObject : TeachObjectBase
    {
        private List<object> param;
        public ExamquestionObject(TeachControlMeta teachControlMeta, ResourceBase res, PageModel page, List<object> param)
            : base(teachControlMeta, res, page)
        {
            this.param = param;
        }

        public override TeachObjectBase Clone(string newResourceId, string newFillResourceId)
        {
            ExamquestionObject obj = new ExamquestionObject(this.TeachControlMetaValue, this.ResourceModel, this.PageModel, param);
            this.CloneTo(obj, newResourceId, newFillResourceId);
            return obj;
        }
    }
}
