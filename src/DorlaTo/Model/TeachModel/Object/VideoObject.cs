/*
 * Models a video object on a page; Clone makes a same-typed copy with a new resource and fill.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DorlaTo.Model.ResModel;

namespace DorlaTo.Model.TeachModel.Object
{
    /// <summary>
    /// 视频对象
    /// </summary>
    public class VideoObject : TeachObjectBase
    {
        private List<object> param;
        public VideoObject(TeachControlMeta teachControlMeta, ResourceBase res, PageModel page, List<object> param)
            : base(teachControlMeta, res, page)
        {
            this.param = param;
        }

        public override TeachObjectBase Clone(string newResourceId, string newFillResourceId)
        {
            VideoObject obj = new VideoObject(this.TeachControlMetaValue, this.ResourceModel, this.PageModel, param);
            // newFillResourceId is used only when this object has a fill; without one, the copy's
            // FillModel stays null.
            this.CloneTo(obj, newResourceId, newFillResourceId);
            return obj;
        }
    }
}
