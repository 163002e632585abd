/*
 * Defines a teaching object that keeps its construction parameter list, clones itself from the
 * same meta, resource, page and list, and uses a larger default scale.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model.ResModel;

namespace DorlaTo.Model.TeachModel.Object
{
    public class PdfObject: TeachObjectBase
    {
        private List<object> param;
        public PdfObject(TeachControlMeta teachControlMeta, ResourceBase res, PageModel page, List<object> param)
            : base(teachControlMeta, res, page)
        {
            this.param = param;
        }

        public override TeachObjectBase Clone(string newResourceId, string newFillResourceId)
        {
            PdfObject obj = new PdfObject(this.TeachControlMetaValue, this.ResourceModel, this.PageModel, param);
            this.CloneTo(obj, newResourceId, newFillResourceId);
            return obj;
        }

        /// <summary>
        /// Base defaults run first, so the 0.6 width and 0.7 height here win over any scale the
        /// base sets.
        /// </summary>
        public override void SetDefalutScale()
        {
            base.SetDefalutScale();
            this.ScaleWidth = 0.6f;
            this.ScaleHeight = 0.7f;
        }
    }
}
