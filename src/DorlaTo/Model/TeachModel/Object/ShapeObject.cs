/*
 * Models a drawn shape on a page. Its layout comes from the resource row through the base class,
 * and Clone copies the object with a new resource and fill.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DorlaTo.Model.ResModel;

namespace DorlaTo.Model.TeachModel.Object
{
    /// <summary>
    /// 图形对象; InitID names the shape drawn.
    /// </summary>
    public class ShapeObject : TeachObjectBase
    {
        private List<object> param;
        public ShapeObject(TeachControlMeta teachControlMeta, ResourceBase res, PageModel page, List<object> param)
            : base(teachControlMeta, res, page)
        {
            this.param = param;
        }

        public override TeachObjectBase Clone(string newResourceId, string newFillResourceId)
        {
            ShapeObject obj = new ShapeObject(this.TeachControlMetaValue, this.ResourceModel, this.PageModel, param);
            // CloneTo copies only base-class settings, so the copy's InitID stays 0 unless the
            // caller sets it.
            this.CloneTo(obj, newResourceId, newFillResourceId);
            return obj;
        }

        /// <summary>
        /// 图形命令ID
        /// </summary>
        public uint InitID { get; set; }
    }
}
