using System;
using System.Collections.Generic;
using System.Drawing;
using DorlaTo.Model.ResModel;

namespace DorlaTo.Model.TeachModel.Object
{
    /// <summary>
    /// 图片对象
    /// </summary>
    public class PictureObject : TeachObjectBase
    {
        private List<object> param;
        public PictureObject(TeachControlMeta teachControlMeta, ResourceBase res, PageModel page, List<object> param)
            : base(teachControlMeta, res, page)
        {
            this.param = param;
        }

        public override TeachObjectBase Clone(string newResourceId, string newFillResourceId)
        {
            PictureObject obj = new PictureObject(this.TeachControlMetaValue, this.ResourceModel, this.PageModel, param);
            this.CloneTo(obj, newResourceId, newFillResourceId);
            return obj;
        }

        private bool _newPrj = true;
        /// <summary>
        /// True until the picture view has taken its first size.
        /// </summary>
        public bool NewPrj
        {
            get { return _newPrj; }
            set { _newPrj = value; }
        }

        /// <summary>
        /// Width / height of the picture as shown, set by the view.
        /// </summary>
        public float Ratio { get; set; }

        /// <summary>
        /// 是否透明显示
        /// </summary>
        public bool IsTransparent { get; set; }

        /// <summary>
        /// A new picture opens at the size of its image file; 320 x 240 when it can't be read.
        /// </summary>
        public Size DefaultObjSize
        {
            get
            {
                try
                {
                    using (Image img = Image.FromFile(ResourceFileName))
                        return img.Size;
                }
                catch (Exception)
                {
                    return new Size(320, 240);
                }
            }
        }
    }
}
