using System;
using System.Collections.Generic;

using DorlaTo.ICore.ITeach;
using DorlaTo.ModelService.TeachAction.ObjectAction;
using DorlaTo.Model.TeachModel;
using DorlaTo.Model.TeachModel.Object;
using DorlaTo.Model.ResModel;


namespace DorlaTo.CommonCon.NLerningTool
{
    /// <summary>
    /// Registers the equation editor control type. It pairs the UcNleanig_Js control with the
    /// SubjectToolObject model and supplies factories for the control, the model and the model
    /// action. It also sets the metadata that the model factory reads.
    /// </summary>
    public class LearningControlType : TeachControlType
    {
        protected override Type GetControlType()
        {
            return typeof(UcNleanig_Js);
        }

        protected override Type GetModelType()
        {
            return typeof(SubjectToolObject);
        }

        /// <summary>
        /// The argument list is ignored; the control is given this type so its ControlType is set
        /// before its own InitializeComponent runs.
        /// </summary>
        protected override Func<List<object>, ITeachControl> GetControlNewMehtod()
        {
            return (p) =>
            {
                return new UcNleanig_Js(this);
            };
        }

        /// <summary>
        /// Every material is accepted.
        /// </summary>
        public override bool CanShow(string material)
        {
            return true;
        }

        protected override Func<ResourceBase, PageModel, List<object>, TeachObjectBase> GetModelNewMehtod()
        {
            // TeachControlMetaValue is read each time the factory runs, not when the lambda is
            // created, so LoadTeachControlMetaData must have run before a model is built.
            return (r, p, l) =>
            {
                return new SubjectToolObject(TeachControlMetaValue, r, p, l);
            };
        }

        protected override Func<IObjectBaseAction> GetModelActionNewMehtod()
        {
            return () => { return new SubjectToolObjectAction(); };
        }

        /// <summary>
        /// No property window is provided for this control type.
        /// </summary>
        protected override ITeachToolWindow GetPropertyWindow()
        {
            return null;
        }

        protected override ITeachContextWindow GetContextWindow()
        {
            return Get<LanvoTiaContextWindow>();
        }

        public override void LoadTeachControlMetaData()
        {
            TeachControlMetaValue = DorlaTo.Model.TeachModel.TeachControlMetas.TEACHCONTROL_TYPE_SubjectTool;
        }

        /// <summary>
        /// Creation is always allowed, with an empty message.
        /// </summary>
        public override Tuple<bool, string> ControlNewBegin()
        {
            return Tuple.Create(true, "");
        }

        public override void UnloadTeachControlMetaData()
        {
            base.UnloadTeachControlMetaData();
        }

        protected override void DisposedReference()
        {
            base.DisposedReference();
        }
    }
}
