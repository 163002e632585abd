/*
 * Sets up the movie element type. Loading metadata assigns the movie meta value and subscribes to
 * the teaching UI's command-load-complete event. When that event fires, its handler looks up five
 * animation commands and binds each one to the Play, Pause, Stop, Scroll or Change handler
 * inherited from AnnimaBasicType. The type also supplies its property, context and preview
 * windows, each built by the generic Get call with a window type.
 */
using DorlaTo.CommonCon.AudioVideo;
using DorlaTo.CommonCon.Iwb;
using DorlaTo.CommonCon.TextArea;
using DorlaTo.Common;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.Model.TeachModel.Object;
using DorlaTo.ModelService.TeachAction.ObjectAction;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Command;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.CommonCon.Annimal
{
    /// <summary>
    /// Movie element type. It binds the shared animation command handlers once the commands are
    /// available.
    /// </summary>
    public class AnnimalControlType : AnnimaBasicType
    {
        #region 方法

        
        public override void LoadTeachControlMetaData()
        {
            // Commands may not be registered yet when metadata loads, so binding waits for
            // CommandLoadCompleteEvent.
            TeachControlMetaValue = TeachControlMetas.TEACHCONTROL_TYPE_Movie;
            // Each metadata load adds one subscription, and the handler removes itself after
            // binding, so each load binds the handlers once.
            MyApp.Facade.UILayer().TeachUI.CommandLoadCompleteEvent += TeachUI_CommandLoadCompleteEvent;
        }

        private void TeachUI_CommandLoadCompleteEvent()
        {
            // Each command ID is bound to the handler for the same action. Scroll expects a boxed
            // int frame as its parameter, and Change expects a string path.
            var playCanMd = MyApp.CommandService.FindCommand(StandardCommands.AnimalObject.APlay);
            playCanMd.BindHandler(Play);
            var PauseCanMd = MyApp.CommandService.FindCommand(StandardCommands.AnimalObject.APause);
            PauseCanMd.BindHandler(Pause);
            var StopCanMd = MyApp.CommandService.FindCommand(StandardCommands.AnimalObject.AStop);
            StopCanMd.BindHandler(Stop);
            var scrollCanMd = MyApp.CommandService.FindCommand(StandardCommands.AnimalObject.AScroll);
            scrollCanMd.BindHandler(Scroll);
            var ChangeCanMd = MyApp.CommandService.FindCommand(StandardCommands.AnimalObject.AChange);
            ChangeCanMd.BindHandler(Change);
            // Unsubscribes after the first binding, so a later load-complete does not bind the
            // handlers again.
            MyApp.Facade.UILayer().TeachUI.CommandLoadCompleteEvent -= TeachUI_CommandLoadCompleteEvent;
        }

        protected override ITeachToolWindow GetPropertyWindow()
        {
            return Get<UcAnnimalPlayerCltToolWindow>();
        }

        protected override ITeachContextWindow GetContextWindow()
        {
            return Get<UCPlayerContextWindow>();
        }

        public override void UnloadTeachControlMetaData()
        {
            // Unloading does nothing beyond the base behaviour.
            base.UnloadTeachControlMetaData();
        }

        protected override ITeachPreviewToolWindow GetTeachPreviewToolWindow()
        {

            return Get<UcAnimalPreviewToolWindow>();
        }
        #endregion
    }
}
