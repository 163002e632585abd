using System;
using System.Collections.Generic;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.Model.TeachModel.Object;
using DorlaTo.ModelService.TeachAction.ObjectAction;

namespace DorlaTo.CommonCon.ImageEx
{
    /// <summary>
    /// Picture element: a UcImage showing the PictureObject's image file, saved back to it.
    /// </summary>
    public class PictureControlType : TeachControlType
    {
        protected override Type GetControlType()
        {
            return typeof(UcImage);
        }

        protected override Type GetModelType()
        {
            return typeof(PictureObject);
        }

        protected override Func<List<object>, ITeachControl> GetControlNewMehtod()
        {
            return p => new UcImage(this);
        }

        protected override Func<ResourceBase, PageModel, List<object>, TeachObjectBase> GetModelNewMehtod()
        {
            return (r, p, l) => new PictureObject(TeachControlMetaValue, r, p, l);
        }

        protected override Func<IObjectBaseAction> GetModelActionNewMehtod()
        {
            return () => new PictureObjectAction();
        }

        public override void LoadTeachControlMetaData()
        {
            TeachControlMetaValue = TeachControlMetas.TEACHCONTROL_TYPE_Picture;
        }
    }
}
