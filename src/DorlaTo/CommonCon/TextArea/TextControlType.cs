using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.Model.TeachModel.Object;
using DorlaTo.ModelService.TeachAction.ObjectAction;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Command;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.CommonCon.TextArea
{
    /// <summary>
    /// Text element: a UcTextArea on a TextObject (its RTF is the resource file), with the text
    /// toolbar UcTextAreaToolWindow, whose TextAreaObject commands act on the current text.
    /// </summary>
    public class TextControlType : TeachControlType
    {
        protected override Type GetControlType()
        {
            return typeof(UcTextArea);
        }

        protected override Type GetModelType()
        {
            return typeof(TextObject);
        }

        protected override Func<List<object>, ITeachControl> GetControlNewMehtod()
        {
            return p => new UcTextArea { ControlType = this };
        }

        protected override Func<ResourceBase, PageModel, List<object>, TeachObjectBase> GetModelNewMehtod()
        {
            return (r, p, l) => new TextObject(TeachControlMetaValue, r, p, l);
        }

        protected override Func<IObjectBaseAction> GetModelActionNewMehtod()
        {
            return () => new TextObjectAction();
        }

        protected override ITeachToolWindow GetPropertyWindow()
        {
            return Get<UcTextAreaToolWindow>();
        }

        /// <summary>
        /// A new text starts empty: no material is asked for.
        /// </summary>
        public override Tuple<bool, string> ControlNewBegin()
        {
            return Tuple.Create(true, "");
        }

        public override void LoadTeachControlMetaData()
        {
            TeachControlMetaValue = TeachControlMetas.TEACHCONTROL_TYPE_Text;
            MyApp.Facade.UILayer().TeachUI.CommandLoadCompleteEvent += TeachUI_CommandLoadCompleteEvent;
        }

        private void TeachUI_CommandLoadCompleteEvent()
        {
            MyApp.CommandService.FindCommand(StandardCommands.TextAreaObject.SetFontFamlyName).BindHandler((s, e) =>
                Apply(e, t => t.SelectionFont = new Font(e.CommandContext.CommandParameter.ToString(), t.SelectionFont.Size, t.SelectionFont.Style)));
            MyApp.CommandService.FindCommand(StandardCommands.TextAreaObject.SetFontSize).BindHandler((s, e) =>
                Apply(e, t => t.SelectionFont = new Font(t.SelectionFont.FontFamily, Convert.ToSingle(e.CommandContext.CommandParameter), t.SelectionFont.Style)));
            MyApp.CommandService.FindCommand(StandardCommands.TextAreaObject.SetBold).BindHandler((s, e) =>
                Apply(e, t => t.SelectionFont = new Font(t.SelectionFont, t.SelectionFont.Style ^ FontStyle.Bold)));
            MyApp.CommandService.FindCommand(StandardCommands.TextAreaObject.SetItalic).BindHandler((s, e) =>
                Apply(e, t => t.SelectionFont = new Font(t.SelectionFont, t.SelectionFont.Style ^ FontStyle.Italic)));
            MyApp.CommandService.FindCommand(StandardCommands.TextAreaObject.SetSelectionAlignment).BindHandler((s, e) =>
                Apply(e, t => t.SelectionAlignment = (HorizontalAlignment)e.CommandContext.CommandParameter));
            MyApp.Facade.UILayer().TeachUI.CommandLoadCompleteEvent -= TeachUI_CommandLoadCompleteEvent;
        }

        /// <summary>
        /// Acts on the selection of the current text element; other elements are left alone.
        /// </summary>
        private void Apply(CommandContextEventArgs e, Action<RichTextBox> action)
        {
            var text = CurrentTeachControl as UcTextArea;
            if (text == null || e.CommandContext == null) return;
            if (text.Editor.SelectionFont == null) text.Editor.SelectionFont = text.Editor.Font;
            action(text.Editor);
        }
    }
}
