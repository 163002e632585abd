using System;
using System.Collections.Generic;
using System.Drawing;
using DorlaTo.Model.ResModel;

namespace DorlaTo.Model.TeachModel.Object
{
    /// <summary>
    /// 笔顺对象: the character and its readings are kept in the resource file.
    /// </summary>
    public class StrockToolObject : TeachObjectBase
    {
        private List<object> param;
        public StrockToolObject(TeachControlMeta teachControlMeta, ResourceBase res, PageModel page, List<object> param)
            : base(teachControlMeta, res, page)
        {
            this.param = param;
        }

        public override TeachObjectBase Clone(string newResourceId, string newFillResourceId)
        {
            StrockToolObject obj = new StrockToolObject(this.TeachControlMetaValue, this.ResourceModel, this.PageModel, param);
            this.CloneTo(obj, newResourceId, newFillResourceId);
            return obj;
        }

        /// <summary>
        /// The character the insert command gave (first of its parameter array), or null.
        /// </summary>
        public string Hanzi
        {
            get
            {
                object[] args = param != null && param.Count > 0 ? param[0] as object[] : null;
                return args != null && args.Length > 0 ? args[0] as string : null;
            }
        }

        /// <summary>
        /// 汉字信息
        /// </summary>
        public HanziEntity ChineseEntity { get; set; }
    }
}
