/*
 * Registers the sound element with the teaching framework by overriding the base class hooks that
 * name the control and model classes and return the factory delegates used to build them. The
 * control factory ignores its argument list and passes this type into each new UCSound. The model
 * factory forwards the resource, page and list along with TeachControlMetaValue, which
 * LoadTeachControlMetaData sets and which is read each time the delegate runs, not when it is
 * built. The tool windows come from the base Get helper.
 */
using System;
using System.Collections.Generic;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.Model.TeachModel.Object;
using DorlaTo.ModelService.TeachAction;
using DorlaTo.ModelService.TeachAction.ObjectAction;

namespace DorlaTo.CommonCon.AudioVideo
{
    public class AudioControlType:TeachControlType
    {
        protected override Type GetControlType()
        {
            return typeof (UCSound);
        }

        protected override Type GetModelType()
        {
            return typeof (SoundObject);
        }

        protected override Func<List<object>, ITeachControl> GetControlNewMehtod()
        {
            // The list argument is ignored; each call builds a new UCSound bound to this type,
            // which the control later uses to reach the teaching bus.
            return p => new UCSound(this);
        }

        protected override Func<ResourceBase, PageModel, List<object>, TeachObjectBase> GetModelNewMehtod()
        {
            return (r, p, l) => new SoundObject(TeachControlMetaValue, r, p, l);
        }


        protected override Func<IObjectBaseAction> GetModelActionNewMehtod()
        {
            return () => new SoundObjectAction();
        }

        protected override ITeachPreviewToolWindow GetTeachPreviewToolWindow()
        {
            return Get<LanriViaPreviewToolWindow>();
        }

        protected override DorlaTo.ICore.ITeach.ITeachToolWindow GetPropertyWindow()
        {
            return Get<UcSoundToolWindow>();
        }

        protected override ICore.ITeach.ITeachContextWindow GetContextWindow()
        {
            // The context window is the shared text-area one, not a sound-specific class.
            return Get<DorlaTo.CommonCon.TextArea.UcTextAreaContextWindow>();
        }

        #region ITeachControlType 成员

        public override void LoadTeachControlMetaData()
        {
            // This value is the first argument of every SoundObject built by the model factory
            // above.
            TeachControlMetaValue = TeachControlMetas.TEACHCONTROL_TYPE_Sound;
        }

        public override void UnloadTeachControlMetaData()
        {
            base.UnloadTeachControlMetaData();
        }

        #endregion

        #region 生命周期管理
        protected override void DisposedReference()
        {
            base.DisposedReference();
        }
        #endregion
    }
}
