/*
 * Defines the Flash movie element type for the base TeachControlType, which uses these overrides
 * to build a UcSWFPlayer control, a MovieObject model and a MovieObjectAction. The public handlers
 * take command events and pass play, pause, stop, frame scroll and file change on to the current
 * player. Each handler returns at once when the meta type id is "simulation", and does nothing
 * when the command context is null. EnableControl reports the control as unavailable, with an
 * error title and message about Flash Player, unless the global environment says SWF is enabled.
 */
using System;
using System.Collections.Generic;
using DorlaTo.CommonCon.AudioVideo;
using DorlaTo.CommonCon.TextArea;
using DorlaTo.Define;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.Model.TeachModel.Object;
using DorlaTo.ModelService.TeachAction.ObjectAction;
using DorlaTo.Platform.Core.Command;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.CommonCon.Annimal
{
    public class AnnimaBasicType : TeachControlType
    {

        protected override Type GetControlType()
        {
            return typeof(UcSWFPlayer);
        }

        protected override Type GetModelType()
        {
            return typeof(MovieObject);
        }
        public void Play(object sender, CommandContextEventArgs e)
        {
            // Elements whose meta type id is "simulation" ignore every playback command, and the
            // same guard opens each handler below.
            if (TeachControlMetaValue.TypeID == "simulation")
            {
                return;
            }
            if (e.CommandContext != null)
            {
                (CurrentTeachControl as UcSWFPlayer).Play();
            }
        }
        public void Pause(object sender, CommandContextEventArgs e)
        {
            if (TeachControlMetaValue.TypeID == "simulation")
            {
                return;
            }
            if (e.CommandContext != null)
            {
                (CurrentTeachControl as UcSWFPlayer).Pause();
            }
        }
        public void Stop(object sender, CommandContextEventArgs e)
        {
            if (TeachControlMetaValue.TypeID == "simulation")
            {
                return;
            }
            if (e.CommandContext != null)
            {
                (CurrentTeachControl as UcSWFPlayer).Stop();
            }
        }

        public void Scroll(object sender, CommandContextEventArgs e)
        {
            if (TeachControlMetaValue.TypeID == "simulation")
            {
                return;
            }
            if (e.CommandContext != null && e.CommandContext.CommandParameter != null)
            {
                UcSWFPlayer ucSWFPlayer = CurrentTeachControl as UcSWFPlayer;
                // The parameter is unboxed straight to int, so it must be a boxed Int32; any other
                // boxed numeric type throws InvalidCastException here.
                int frame = (int)e.CommandContext.CommandParameter;
                ucSWFPlayer.ScrollFrame(frame);
            }
        }

        public void Change(object sender, CommandContextEventArgs e)
        {
            if (TeachControlMetaValue.TypeID == "simulation")
            {
                return;
            }
            if (e.CommandContext != null && e.CommandContext.CommandParameter != null)
            {
                UcSWFPlayer ucSWFPlayer = CurrentTeachControl as UcSWFPlayer;
                // The parameter must be a string path, which LoadFile opens in the current player.
                string path = (string)e.CommandContext.CommandParameter;
                ucSWFPlayer.LoadFile(path);
            }
        }


        protected override Func<List<object>, ITeachControl> GetControlNewMehtod()
        {
            // The list argument is ignored, and each call builds a new player bound to this type.
            return p => new UcSWFPlayer(this);
        }

        protected override Func<ResourceBase, PageModel, List<object>, TeachObjectBase> GetModelNewMehtod()
        {
            return (r, p, l) => new MovieObject(TeachControlMetaValue, r, p, l);
        }
        protected override Func<IObjectBaseAction> GetModelActionNewMehtod()
        {
            return () => new MovieObjectAction();
        }

        /// <summary>
        /// The tuple holds (enabled, title, message), and the base result is used only when
        /// SwfEnable is true.
        /// </summary>
        protected override Tuple<bool, string, string> EnableControl()
        {
            if (GlobalEnvironment.Instance.SwfEnable)
            {
                return base.EnableControl();
            }
            return Tuple.Create(false, "错误提示", "需要安装Flash Player 10　以上完整版");
        }

    }
}
