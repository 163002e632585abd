/*
 * Registers the video element. The base TeachControlType uses these overrides to create UCVideo
 * controls, VideoObject models built with this type's meta value and VideoObjectAction actions,
 * and to fetch the property, preview and context windows. Loading meta data sets the video meta
 * entry.
 */
using System;
using System.Collections.Generic;
using DorlaTo.CommonCon.AudioVideo;
using DorlaTo.CommonCon.TextArea;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.Model.TeachModel.Object;
using DorlaTo.ModelService.TeachAction.ObjectAction;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.CommonCon.AudioVideo
{
    public class VideoControlType : TeachControlType
    {
        protected override Type GetControlType()
        {
            return typeof(UCVideo);
        }

        protected override Type GetModelType()
        {
            return typeof(VideoObject);
        }

        protected override Func<List<object>, ITeachControl> GetControlNewMehtod()
        {
            // The list argument is ignored, and each control gets this type so it can reach the
            // teach bus for its event subscriptions.
            return p => new UCVideo(this);
        }

        protected override Func<ResourceBase, PageModel, List<object>, TeachObjectBase> GetModelNewMehtod()
        {
            return (r, p, l) => new VideoObject(TeachControlMetaValue, r, p, l);
        }
        protected override Func<IObjectBaseAction> GetModelActionNewMehtod()
        {
            return () => new VideoObjectAction();
        }

        /// <summary>
        /// Uses the same UcSoundToolWindow type as the sound element. The preview toolbar,
        /// LanriViaPreviewToolWindow, also accepts UCSound.
        /// </summary>
        protected override ITeachToolWindow GetPropertyWindow()
        {
            return Get<UcSoundToolWindow>();
        }

        protected override ITeachPreviewToolWindow GetTeachPreviewToolWindow()
        {
            // This preview window attaches the shown UCVideo's VLC player to its sound toolbar.
            return Get<LanriViaPreviewToolWindow>();
        }

        protected override ITeachContextWindow GetContextWindow()
        {
            // The context window is the one the text area element uses.
            return Get<UcTextAreaContextWindow>();
        }


        public override void LoadTeachControlMetaData()
        {
            TeachControlMetaValue = TeachControlMetas.TEACHCONTROL_TYPE_Video;
        }

        public override void UnloadTeachControlMetaData()
        {
            // This adds nothing beyond the base unload.
            base.UnloadTeachControlMetaData();
        }
    }
}
