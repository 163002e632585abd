/*
 * Registers the table teaching-tool type with the platform: it records its meta value, supplies
 * factories that build a UcTable view, a TableObject model and a TableObjectAction, and returns
 * UcTableToolWindow as the property window. Command handlers are bound only after the teaching UI
 * reports that its commands have loaded, and that subscription is then dropped. Most handlers
 * check that the command context and its parameter are non-null, convert the parameter to the type
 * they expect, and forward it to the UcTable that is the View of CurrentTeachControl. The `as
 * UcTable` casts yield null when the View is a different control, and the forwarded call then
 * throws NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.Model.TeachModel.Object;
using DorlaTo.ICore;
using DorlaTo.CommonCon.TableEx;
using static DorlaTo.Common.StandardCommands;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Command;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Common;
using DorlaTo.ModelService.TeachAction.ObjectAction;
using DorlaTo.Model;
using DorlaTo.ModelService;
using DorlaTo.CommonCon;
namespace DorlaTo.CommonCon.TableEx
{
    /// <summary>
    /// 表格教具类型
    /// </summary>
    public class TableControlType : TeachControlType
    {
        /// <summary>
        /// 展示类型
        /// </summary>
        public override void LoadTeachControlMetaData()
        {
            // The model factory passes this value into every TableObject it builds, so it must be
            // set before any model is created.
            TeachControlMetaValue = DorlaTo.Model.TeachModel.TeachControlMetas.TEACHCONTROL_TYPE_Table;
            // Handlers are bound from the load-complete event rather than here, so FindCommand
            // runs only once the teaching UI has loaded its commands.
            FacadeExtension.UILayer(MyApp.Facade).TeachUI.CommandLoadCompleteEvent += TeachUI_CommandLoadCompleteEvent;

           
        }

        /// <summary>
        /// Binds one handler to each table command; the method-name pairs must stay in step with
        /// the TableObjCmd entries.
        /// </summary>
        void TeachUI_CommandLoadCompleteEvent()
        {
            MyApp.CommandService.FindCommand(TableObjCmd.SetFontFamlyName).BindHandler(this.SetFontFamlyNameHandler);
            MyApp.CommandService.FindCommand(TableObjCmd.SetFontSize).BindHandler(this.SetFontSizeHandler);
            MyApp.CommandService.FindCommand(TableObjCmd.SetBold).BindHandler(this.SetBoldHandler);
            MyApp.CommandService.FindCommand(TableObjCmd.SetItalic).BindHandler(this.SetItalicHandler);
            MyApp.CommandService.FindCommand(TableObjCmd.SetLineHight).BindHandler(this.SetLineHightHandler);
            MyApp.CommandService.FindCommand(TableObjCmd.SetSelectionAlignment).BindHandler(this.SetSelectionAlignmentHandler);
            MyApp.CommandService.FindCommand(TableObjCmd.SetSelectionBackColor).BindHandler(this.SetSelectionBackColorHandler);
            MyApp.CommandService.FindCommand(TableObjCmd.Copy).BindHandler(this.CopyHandler);
            MyApp.CommandService.FindCommand(TableObjCmd.Cut).BindHandler(this.CutHandler);
            MyApp.CommandService.FindCommand(TableObjCmd.Paste).BindHandler(this.PasteHandler);
            MyApp.CommandService.FindCommand(TableObjCmd.Delete).BindHandler(this.DeleteHandler);
            MyApp.CommandService.FindCommand(TableObjCmd.Undo).BindHandler(this.UndoHandler);
            MyApp.CommandService.FindCommand(TableObjCmd.Redo).BindHandler(this.RedoHandler);
            MyApp.CommandService.FindCommand(TableObjCmd.SetBulletStyleAndType).BindHandler(this.SetBulletStyleAndTypeHandler);
            MyApp.CommandService.FindCommand(TableObjCmd.InsertTable).BindHandler(this.InsertTableHandler);
            MyApp.CommandService.FindCommand(TableObjCmd.DeleteTable).BindHandler(this.DeleteTableHandler);
            MyApp.CommandService.FindCommand(TableObjCmd.FillTable).BindHandler(FillTableHandler);
            // Detaching itself here means binding happens only on the first load-complete event
            // raised after LoadTeachControlMetaData.
            FacadeExtension.UILayer(MyApp.Facade).TeachUI.CommandLoadCompleteEvent -= TeachUI_CommandLoadCompleteEvent;
        }

        /// <summary>
        /// Fills the table with a colour taken from the command parameter.
        /// </summary>
        public void FillTableHandler(object sender, CommandContextEventArgs e)
        {
            if (e.CommandContext != null && e.CommandContext.CommandParameter != null)
            {
                // The parameter must be a boxed Color; any other type throws InvalidCastException
                // when it is unboxed.
                var cs = (Color)e.CommandContext.CommandParameter;
                (CurrentTeachControl.View as UcTable).FillTable(cs);
            }
        }

        public void DeleteTableHandler(object sender, CommandContextEventArgs e)
        {
            if (e.CommandContext != null && e.CommandContext.CommandParameter != null)
            {
                // The parameter must be a string, and it is passed unchanged to
                // UcTable.DeleteTable; any other type throws InvalidCastException at this cast.
                var deleteKind = (string)e.CommandContext.CommandParameter;
                if (deleteKind != null) { (CurrentTeachControl.View as UcTable).DeleteTable(deleteKind); }
            }
        }

        public void InsertTableHandler(object sender, CommandContextEventArgs e)
        {
            if (e.CommandContext != null && e.CommandContext.CommandParameter != null)
            {
                // Unlike the delete handler, this uses ToString, so any parameter type is accepted
                // and converted to its text form.
                var insertKind = e.CommandContext.CommandParameter.ToString();
                (CurrentTeachControl.View as UcTable).InsertTable(insertKind);
            }
        }

        public void SetBulletStyleAndTypeHandler(object sender, CommandContextEventArgs e)
        {
            if (e.CommandContext != null && e.CommandContext.CommandParameter != null)
            {
                // The bullet code is compared as text, so a parameter of 2 or "2" selects the same
                // case.
                var bulletCode = e.CommandContext.CommandParameter.ToString();
                if (bulletCode != null)
                {
                    var cs = CurrentTeachControl.View as UcTable;
                    // These defaults apply to code "1", to code "7" and to any code not listed
                    // below.
                    RichTextBoxEx.AdvRichTextBulletStyle st = RichTextBoxEx.AdvRichTextBulletStyle.NoNumber;
                    RichTextBoxEx.AdvRichTextBulletType t = RichTextBoxEx.AdvRichTextBulletType.Default;
                    // Only code "1" sets this flag; it is passed as the third argument to
                    // SetBulletType.
                    bool b = false;
                    // Codes "2" to "5" all use the Period style with different numbering types.
                    // For example, "3" gives Period with UpperCaseLetter, while "6" gives
                    // RightParenthesis with LowerCaseLetter.
                    switch (bulletCode)
                    {
                        case "1":
                            b = true;
                            break;
                        case "2":
                            st = RichTextBoxEx.AdvRichTextBulletStyle.Period;
                            t = RichTextBoxEx.AdvRichTextBulletType.Number;
                            break;
                        case "3":
                            st = RichTextBoxEx.AdvRichTextBulletStyle.Period;
                            t = RichTextBoxEx.AdvRichTextBulletType.UpperCaseLetter;
                            break;
                        case "4":
                            st = RichTextBoxEx.AdvRichTextBulletStyle.Period;
                            t = RichTextBoxEx.AdvRichTextBulletType.LowerCaseLetter;
                            break;
                        case "5":
                            st = RichTextBoxEx.AdvRichTextBulletStyle.Period;
                            t = RichTextBoxEx.AdvRichTextBulletType.UpperCaseRoman;
                            break;
                        case "6":
                            st = RichTextBoxEx.AdvRichTextBulletStyle.RightParenthesis;
                            t = RichTextBoxEx.AdvRichTextBulletType.LowerCaseLetter;
                            break;
                        case "7":
                            st = RichTextBoxEx.AdvRichTextBulletStyle.NoNumber;
                            t = RichTextBoxEx.AdvRichTextBulletType.Default;
                            break;
                    }
                    // Every code, including an unknown one, ends here with some style. An
                    // unmatched code such as "9" applies NoNumber, Default and false, exactly as
                    // "7" does.
                    cs.SetBulletType(t, st, b
                        );
                }
            }
        }



        public void RedoHandler(object sender, CommandContextEventArgs e)
        {
            if (e.CommandContext != null && e.CommandContext.CommandParameter != null)
            {
                var fontFamily = e.CommandContext.CommandParameter as FontFamily;
            }
        }


        public void UndoHandler(object sender, CommandContextEventArgs e)
        {
            if (e.CommandContext != null && e.CommandContext.CommandParameter != null)
            {
                var fontFamily = e.CommandContext.CommandParameter as FontFamily;
            }
        }


        public void DeleteHandler(object sender, CommandContextEventArgs e)
        {
            if (e.CommandContext != null && e.CommandContext.CommandParameter != null)
            {
                var fontFamily = e.CommandContext.CommandParameter as FontFamily;
            }
        }


        public void PasteHandler(object sender, CommandContextEventArgs e)
        {
            if (e.CommandContext != null && e.CommandContext.CommandParameter != null)
            {
                var fontFamily = e.CommandContext.CommandParameter as FontFamily;
            }
        }


        public void CutHandler(object sender, CommandContextEventArgs e)
        {
            if (e.CommandContext != null && e.CommandContext.CommandParameter != null)
            {
                var fontFamily = e.CommandContext.CommandParameter as FontFamily;
            }
        }


        public void CopyHandler(object sender, CommandContextEventArgs e)
        {
            if (e.CommandContext != null && e.CommandContext.CommandParameter != null)
            {
                var fontFamily = e.CommandContext.CommandParameter as FontFamily;
            }
        }


        public void SetSelectionBackColorHandler(object sender, CommandContextEventArgs e)
        {
            if (e.CommandContext != null && e.CommandContext.CommandParameter != null)
            {
                // The parameter must be a boxed Color, otherwise the unboxing cast throws.
                var cs = (Color)e.CommandContext.CommandParameter;
                (CurrentTeachControl.View as UcTable).SetSelectionBackColor(cs);
            }
        }

        /// <summary>
        /// 设置字体名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SetFontFamlyNameHandler(object sender, CommandContextEventArgs e)
        {
            if (e.CommandContext != null && e.CommandContext.CommandParameter != null)
            {
                // The `as` cast gives null for a parameter of any other type, and the next check
                // then ignores it without error.
                var fontFamily = e.CommandContext.CommandParameter as FontFamily;
                if (fontFamily != null)
                    (CurrentTeachControl.View as UcTable).SetTbFont(fontFamily);
            }
        }

        /// <summary>
        /// 设置行高
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SetLineHightHandler(object sender, CommandContextEventArgs e)
        {
            if (e.CommandContext != null && e.CommandContext.CommandParameter != null)
            {
                // This starting value is overwritten by TryParse, which also writes 0 on failure,
                // so it is never passed on.
                float i = (float)1.0;
                // The parameter is parsed from its string form with the current culture. A
                // parameter of 1.5f applies 1.5, while text such as "abc" fails to parse and
                // changes nothing.
                if (float.TryParse(e.CommandContext.CommandParameter.ToString(), out i) == true)
                    (CurrentTeachControl.View as UcTable).SetTbrowledge(i);
            }
        }
        /// <summary>
        /// 设置文本水平方向的对齐方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SetSelectionAlignmentHandler(object sender, CommandContextEventArgs e)
        {
            if (e.CommandContext != null && e.CommandContext.CommandParameter != null)
            {
                // The parameter must be a boxed HorizontalAlignment; Alignmenthelper converts it
                // into the value that SetTbAlign takes.
                var cs = (HorizontalAlignment)e.CommandContext.CommandParameter;
                (CurrentTeachControl.View as UcTable).SetTbAlign(Alignmenthelper.GetInstance().Change(cs));
            }
        }
        /// <summary>
        /// 设置文本加粗
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SetBoldHandler(object sender, CommandContextEventArgs e)
        {
            (CurrentTeachControl.View as UcTable).SetBold();
        }

        /// <summary>
        /// 设置文本为斜体显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SetItalicHandler(object sender, CommandContextEventArgs e)
        {
            (CurrentTeachControl.View as UcTable).SetItalic();
        }

        /// <summary>
        /// 设置文本大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SetFontSizeHandler(object sender, CommandContextEventArgs e)
        {
            if (e.CommandContext != null && e.CommandContext.CommandParameter != null)
            {
                // The unboxing needs a boxed float exactly; a boxed double or int throws
                // InvalidCastException here, before the null check below.
                var fs = (float)(e.CommandContext.CommandParameter);
                // Of these handlers, only this one guards against having no current control.
                if (CurrentTeachControl != null)
                    (CurrentTeachControl.View as UcTable).SetFontSize(fs);
            }
        }


        /// <summary>
        /// 注销类型响应类，清空资源，注销命令
        /// </summary>
        public override void UnloadTeachControlMetaData()
        {
            // Adds nothing to the base unload.
            base.UnloadTeachControlMetaData();
        }

        /// <summary>
        /// 获取普通表格对象的动作实例对象
        /// </summary>
        /// <returns>普通表格对象的动作实例对象</returns>
        protected override Func<IObjectBaseAction> GetModelActionNewMehtod()
        {
            // Each call to the returned factory creates a new TableObjectAction, so model objects
            // never share an action instance.
            return () =>
            {
                return new TableObjectAction();
            };
        }
        /// <summary>
        /// 获取共享用属性窗口
        /// </summary>
        /// <returns>共享用属性窗口</returns>
        protected override ITeachToolWindow GetPropertyWindow()
        {
            // The property window is obtained through Get<UcTableToolWindow>() and handed to the
            // base type.
            return this.Get<UcTableToolWindow>();
        }
        /// <summary>
        /// 获取控件类型
        /// </summary>
        /// <returns>控件类型</returns>
        protected override Type GetControlType()
        {
            // Must name the same class that the control factory below creates.
            return typeof(UcTable);
        }
        /// <summary>
        /// 获取数据模型类型
        /// </summary>
        /// <returns>数据模型类型</returns>
        protected override Type GetModelType()
        {
            // Must name the same class that the model factory below creates.
            return typeof(TableObject);
        }
        /// <summary>
        /// 获取新建控件的处理方法
        /// </summary>
        /// <returns>新建控件方法</returns>
        protected override Func<List<object>, ITeachControl> GetControlNewMehtod()
        {
            // The argument list is ignored, and each new UcTable receives this type object as its
            // owner.
            return p => { return new UcTable(this); };
        }
        /// <summary>
        /// 获取新建数据模型方法
        /// </summary>
        /// <returns>新建数据模型方法</returns>
        protected override Func<ResourceBase, PageModel, List<object>, TeachObjectBase> GetModelNewMehtod()
        {
            // The resource, page and argument list pass straight through, together with the meta
            // value set at load time.
            return (r, p, l) => { return new TableObject(TeachControlMetaValue, r, p, l); };
        }

        /// <summary>
        /// 新建控件之前的执行方法
        /// </summary>
        /// <returns>之前执行方法</returns>
        public override Tuple<bool, string> ControlNewBegin()
        {
            // Table creation is always allowed, with an empty message.
            return Tuple.Create(true, "");
        }
        /// <summary>
        /// 清除内存引用
        /// </summary>
        protected override void DisposedReference()
        {
            // Only the base cleanup runs.
            base.DisposedReference();
        }
    }
}
