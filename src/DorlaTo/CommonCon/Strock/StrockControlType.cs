/*
 * Describes the stroke-teaching control type to the teaching framework. The overrides name the
 * view (UcHanziStroke), the model (StrockToolObject), the model action and the property window the
 * base class should create. LoadTeachControlMetaData sets the meta value and subscribes to the
 * UI's command-load event. ChangeHanziHandler is bound to the change-Chinese command only when
 * that event fires. The handler rejects text that isn't all two-byte GB2312 characters with a
 * prompt dialog, and otherwise writes it into the current view's HanziText.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DorlaTo.ICore.ITeach;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common;
using DorlaTo.Platform.Core.Command;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.TeachModel.Object;
using System.Windows.Forms;
using FontStock;
using DorlaTo.Common.Controls;

namespace DorlaTo.CommonCon.Strock
{
    /// <summary>
    /// StrockControlType 的摘要描述
    /// </summary>
    public class StrockControlType : TeachControlType
    {
        protected override System.Type GetControlType()
        {
            return typeof(UcHanziStroke);
        }

        protected override System.Type GetModelType()
        {
            return typeof(StrockToolObject);
        }

        protected override Func<List<object>, ITeachControl> GetControlNewMehtod()
        {
            // The argument list is ignored; the view receives this type object.
            return t => new UcHanziStroke(this);
        }

        /// <summary>
        /// Every material is accepted.
        /// </summary>
        public override bool CanShow(string material)
        {
            return true;
        }

        protected override Func<ResourceBase, DorlaTo.Model.TeachModel.PageModel, List<object>, DorlaTo.Model.TeachModel.TeachObjectBase> GetModelNewMehtod()
        {
            return (r, p, l) =>
            {

                // Passes the meta value set in LoadTeachControlMetaData together with the
                // resource, page and argument list.
                return new StrockToolObject(TeachControlMetaValue, r,p,l ); 
            };
        }

        protected override Func<DorlaTo.ICore.ITeach.IObjectBaseAction> GetModelActionNewMehtod()
        {
            return () => {
                return new DorlaTo.ModelService.TeachAction.ObjectAction.StrockObjectAction();
            };
        }

        protected override ITeachToolWindow GetPropertyWindow()
        {
            return Get<StrockToolWindow>();
        }

        public void ChangeHanziHandler(object sender, CommandContextEventArgs e)
        {
            if (e.CommandContext != null && e.CommandContext.CommandParameter != null)
            {
                string key = e.CommandContext.CommandParameter as string;
                // A non-string parameter yields null from the as cast before this check.
                if (!WordsIScn(key))
                {
                    using (MessageBoxDlg mdlg = new MessageBoxDlg())
                    {
                        mdlg.InitialData("输入内容必须是汉字!", "提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxDlgIcon.Prompt);
                        mdlg.StartPosition = FormStartPosition.CenterScreen;
                        mdlg.ShowDialog();

                    }
                    return;
                }
                // An empty string passes WordsIScn because its loop never runs, but it is ignored
                // here, so the view keeps its current text.
                if (!string.IsNullOrEmpty(key))
                   (CurrentTeachControl.View as UcHanziStroke).HanziText = key;
            }
        }

        /// <summary>
        /// Checks each UTF-16 unit on its own. For "啊b", the first unit encodes to 2 bytes and
        /// passes, while "b" encodes to 1 byte, which stops the loop and returns false.
        /// </summary>
        private bool WordsIScn(string words)
        {
            string ss;
            bool b = true;
            for (int i = 0; i < words.Length; i++)
            {
                ss = words.Substring(i, 1);
                if (System.Text.Encoding.GetEncoding("gb2312").GetBytes(ss).Length != 2)
                {
                    b = false;
                    break;
                }
            }
            return b;
            
        }

        public override void LoadTeachControlMetaData()
        {
            base.TeachControlMetaValue = DorlaTo.Model.TeachModel.TeachControlMetas.TEACHCONTROL_TYPE_Strock;
            MyApp.Facade.UILayer().TeachUI.CommandLoadCompleteEvent += new Action(TeachUI_CommandLoadCompleteEvent);
        }

        void TeachUI_CommandLoadCompleteEvent()
        {
            MyApp.CommandService.FindCommand(StandardCommands.ChineseObjCmd.ChangeChineseCmd).BindHandler(new EventHandler<CommandContextEventArgs>(ChangeHanziHandler)); 
            // Removing a new delegate for the same method detaches the existing subscription, so a
            // later load-complete event does not bind the handler a second time.
            MyApp.Facade.UILayer().TeachUI.CommandLoadCompleteEvent-= new Action(TeachUI_CommandLoadCompleteEvent);

        }

        public override Tuple<bool, string> ControlNewBegin()
        {
            // Nothing blocks creating a new control; the empty message goes with success.
            return Tuple.Create<bool, string>(true, "");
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
