using System;
using System.Collections.Generic;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.Model.TeachModel.Object;
using DorlaTo.ModelService.TeachAction.ObjectAction;

namespace DorlaTo.CommonCon.Jhzt
{
    /// <summary>
    /// Interactive component element (Jhzt, .l3d): a UcJhzt showing the component's thumbnail.
    /// </summary>
    public class JhztControlType : TeachControlType
    {
        protected override Type GetControlType()
        {
            return typeof(UcJhzt);
        }

        protected override Type GetModelType()
        {
            return typeof(JhztObject);
        }

        protected override Func<List<object>, ITeachControl> GetControlNewMehtod()
        {
            return p => new UcJhzt { ControlType = this };
        }

        protected override Func<ResourceBase, PageModel, List<object>, TeachObjectBase> GetModelNewMehtod()
        {
            return (r, p, l) => new JhztObject(TeachControlMetaValue, r, p, l);
        }

        protected override Func<IObjectBaseAction> GetModelActionNewMehtod()
        {
            return () => new JhztObjectAction();
        }

        /// <summary>
        /// A new component starts empty, or takes the file its command names: no material is asked for.
        /// </summary>
        public override Tuple<bool, string> ControlNewBegin()
        {
            return Tuple.Create(true, "");
        }

        public override void LoadTeachControlMetaData()
        {
            TeachControlMetaValue = TeachControlMetas.TEACHCONTROL_TYPE_Jhzt;
        }
    }
}
