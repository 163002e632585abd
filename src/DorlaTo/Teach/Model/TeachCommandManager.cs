/*
 * Registers and removes the editor's command IDs on the application-wide command service reached
 * through MyApp.CommandService. The IDs come in ten groups: lesson-plan page, file and object
 * events; context-menu layer and clipboard actions; animation; picture; geometry; vector shape;
 * Chinese character; table; text area; and navigation. RegsiterCommands first clears any earlier
 * registration, then adds the groups in a fixed order, then tells the view model's designer that
 * loading is complete. UnRegisterCommands walks the same groups through matching removal methods
 * and sets the one flag the manager keeps, which Dispose checks.
 */
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Command;
using DorlaTo.Teach.VModel;

namespace DorlaTo.Teach.Model
{
    /// <summary>
    /// Holds no command handlers. It only pairs each group of RegisterCommandID calls, which take a
    /// StandardCommands ID and a display text, with a method that makes the matching
    /// UnRegisterCommandID calls. An ID added to a register method therefore needs the same ID
    /// added to its removal method, or it stays on the shared service after unregistering.
    /// </summary>
    public class TeachCommandManager
    {
        /// <summary>
        /// Set to true at the end of UnRegisterCommands and back to false once RegsiterCommands has
        /// cleared old IDs. A new instance starts at false, so calling Dispose on a manager that
        /// never registered anything still runs every removal method.
        /// </summary>
        private bool _isDisposed = false;
        /// <summary>
        /// 卸载所有命令
        /// </summary>
        public void Dispose()
        {
            // A second Dispose, or a Dispose after a direct UnRegisterCommands call, does nothing
            // here, because both of those leave the flag set.
            if (_isDisposed)
            {
                return;
            }
            // The flag is set inside UnRegisterCommands rather than here, so Dispose and a direct
            // call leave the manager in the same state.
            UnRegisterCommands();
        }
        /// <summary>
        /// 注册命令
        /// </summary>
        /// <param name="viewModel"></param>
 public void RegsiterCommands(TeachViewModel viewModel)
 {
     //首先卸载已经注册的命令
     UnRegisterCommands();
     // The flag is cleared after unregistering, which sets it, so Dispose removes this new
     // registration.
     _isDisposed=false;

     //注册备课单相关的命令
     RegsiterZenmevexCommands(viewModel);

     //注册右键菜单相关的命令
     RegsiterRightContextCommands();

     //注册动画对象的命令
     RegisterAnnimalCommand();

     //注册图片命令
     RegisterImageControlCommand();

     //注册几何直图命令
     RegisterJhztObjCommand();

     //注册矢量命令
     RegisterShapeCommand();

     //注入汉字命令
     RegisterStrockCommand();

     //注入表格命令
     RegisterTableCommand();

     //注入文本框命令
     RegisterTextAreaCommand();

     //注入教案编辑器导航的命令
     RegisterNavigateCommand();

     // Runs only after all ten groups have been added, so the designer is told that loading is
     // complete once every command ID of this manager has been registered on the service.
     if( viewModel != null )
     {
         viewModel.TeachDesginer.PostCommandLoadComplete();
     }

 }
        /// <summary>
        /// 卸载注册的命令
        /// </summary>
        public void UnRegisterCommands()
        {
            // Removes the groups in the same order that RegsiterCommands adds them. Each helper
            // asks the service to remove its IDs whether or not this manager has registered them
            // yet, as on the first RegsiterCommands call, which unregisters before anything is
            // added.
            UnRegisterZenmevexCommands();
            UnRegisterRightContextCommands();
            UnRegisterAnnimalCommand();
            UnRegisterImageControlCommand();
            UnRegisterJhztObjCommand();
            UnRegisterShapeCommand();
            UnRegisterStrockCommand();
            UnRegisterTableCommand();
            UnRegisterTextAreaCommand();
            UnRegisterNavigateCommand();

            // Set only after every group has been removed. If a removal throws, the flag keeps its
            // earlier value; when that value is false, a later Dispose will run the whole removal
            // again.
            _isDisposed = true;
        }

        /// <summary>
        /// 注入备课单相关的命令
        /// </summary>
        /// <param name="ViewModel"></param>
        private void RegsiterZenmevexCommands(TeachViewModel ViewModel)
        {
            // Every helper reads MyApp.CommandService and casts it to CommandService on its own,
            // rather than sharing a field. The cast throws InvalidCastException if the service is
            // of another type, so every group depends on that concrete class.
            CommandService CmdService = (CommandService)MyApp.CommandService;
            // Labels in this group are either literal texts or, for the toolbar buttons, strings
            // fetched through ViewModel.ResHelper.GetStringValue with a frmZenmeVex resource key
            // and a literal second argument.
            CmdService.RegisterCommandID(StandardCommands.EditorPage.CoursewareList, "退回");//资源树上右键“退回”
            // EditorProject.Save and EditorPage.Save, registered further down, are different IDs
            // with different labels, and each one is removed separately in
            // UnRegisterZenmevexCommands.
            CmdService.RegisterCommandID(StandardCommands.EditorProject.Save, ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnSave.Text", "保存"));//保存
            CmdService.RegisterCommandID(StandardCommands.EditorPage.Export, ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnExport.Text", "导出"));//导出
            CmdService.RegisterCommandID(StandardCommands.EditorPage.Template, ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnTemplate.Text", "背景模板"));//模版
            CmdService.RegisterCommandID(StandardCommands.EditorPage.Book, ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnBook.Text", "引用课本"));//引用课本
            // BookRef sits under EditorObject although it is registered among the page toolbar
            // IDs, and it is removed at the same position in the removal list.
            CmdService.RegisterCommandID(StandardCommands.EditorObject.BookRef, "引用课本完成");//引用课本完成
            CmdService.RegisterCommandID(StandardCommands.EditorPage.Text, ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnText.Text", "插入文本"));//插入文本
            CmdService.RegisterCommandID(StandardCommands.EditorPage.File, ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnFile.Text", "插入文件"));//插入文件
            CmdService.RegisterCommandID(StandardCommands.EditorObject.Table, ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnTable.Text", "插入表格"));//插入表格
            // JhztNew and Jhzt are two IDs registered with the same resource key and the same
            // literal, so both get the same label. At removal both are moved to the end of the
            // page IDs.
            CmdService.RegisterCommandID(StandardCommands.EditorPage.JhztNew, ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnJhzt.Text", "几何作图"));//几何作图
            CmdService.RegisterCommandID(StandardCommands.EditorPage.Jhzt, ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnJhzt.Text", "几何作图"));//几何作图
            CmdService.RegisterCommandID(StandardCommands.EditorPage.ResCenter, ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnResCenter.Text", "资源中心"));//资源中心
            CmdService.RegisterCommandID(StandardCommands.EditorPage.NetResource, ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnNetResource.Text", "网络资源"));//网络资源
            CmdService.RegisterCommandID(StandardCommands.EditorPage.Subject, ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnSubject.Text", "学科工具"));//学科工具
            // New and Open are registered with an empty label, unlike the other toolbar IDs, and
            // their removal comes right after Subject.
            CmdService.RegisterCommandID(StandardCommands.EditorProject.New, "");//新建备课单
            CmdService.RegisterCommandID(StandardCommands.EditorProject.Open, "");//打开备课单
            CmdService.RegisterCommandID(StandardCommands.EditorPage.New, "新建页面");//新建页面
            CmdService.RegisterCommandID(StandardCommands.EditorPage.Closed, "关闭页面");//关闭页面
            CmdService.RegisterCommandID(StandardCommands.EditorPage.Selected, "选中页面");//选中页面
            CmdService.RegisterCommandID(StandardCommands.EditorPage.Save, "保存页面");//保存页面
            // EditorPage.RightContext and EditorObject.RightContext are separate IDs that share
            // the same label text, and UnRegisterZenmevexCommands removes each of them on its own
            // line.
            CmdService.RegisterCommandID(StandardCommands.EditorPage.RightContext, "右键菜单");//右键菜单 //打开右键菜单

            // Each of the twelve EditorFile IDs uses a file-type name as its label.
            // UnRegisterZenmevexCommands removes all twelve but moves ChineseTool ahead of
            // LPicture.
            CmdService.RegisterCommandID(StandardCommands.EditorFile.Word, "Word");//Word文件
            CmdService.RegisterCommandID(StandardCommands.EditorFile.Powerpoint, "Powerpoint");//Powerpoint文件
            CmdService.RegisterCommandID(StandardCommands.EditorFile.Excel, "Excel");//Excel文件
            CmdService.RegisterCommandID(StandardCommands.EditorFile.Pdf, "Pdf");//Pdf文件
            CmdService.RegisterCommandID(StandardCommands.EditorFile.Picture, "图片");//图片文件
            CmdService.RegisterCommandID(StandardCommands.EditorFile.Audio, "音频");//音频文件
            CmdService.RegisterCommandID(StandardCommands.EditorFile.Video, "视频");//视频文件
            CmdService.RegisterCommandID(StandardCommands.EditorFile.Swf, "Flash");//Flash文件
            CmdService.RegisterCommandID(StandardCommands.EditorFile.LPicture, "学科工具图片");//学科工具图片
            CmdService.RegisterCommandID(StandardCommands.EditorFile.SubjectTool, "LearningTool");//学科工具
            CmdService.RegisterCommandID(StandardCommands.EditorFile.Simulation, "simulation");//仿真
            CmdService.RegisterCommandID(StandardCommands.EditorFile.ChineseTool, "ChineseTool");//语文工具

            // The object events below belong to the lesson-plan group and are removed in
            // UnRegisterZenmevexCommands. The layer and clipboard commands are kept separately in the
            // context-menu group.
            CmdService.RegisterCommandID(StandardCommands.EditorObject.Selected, "对象选中");//对象选中
            // Deleted is registered before Escape here, but at removal Escape comes first. Order
            // within a group does not change which IDs end up removed.
            CmdService.RegisterCommandID(StandardCommands.EditorObject.Deleted, "对象删除");//对象删除
            CmdService.RegisterCommandID(StandardCommands.EditorObject.Escape, "对象撤销");//对象撤销
            CmdService.RegisterCommandID(StandardCommands.EditorObject.Moved, "对象移动");//对象移动
            CmdService.RegisterCommandID(StandardCommands.EditorObject.ObjectCreate, "对象创建");//对象创建
            CmdService.RegisterCommandID(StandardCommands.EditorObject.RightContext, "右键菜单");//右键菜单 //打开右键菜单
      
            // Registered last in this group; its matching removal is also the last line of
            // UnRegisterZenmevexCommands.
            CmdService.RegisterCommandID(StandardCommands.EditorObject.CreateControlByFileName, "多对象创建");
        }

        /// <summary>
        /// 注册右键菜单中的命令
        /// </summary>
        private void RegsiterRightContextCommands()
        {
            // Seven layer and clipboard actions on editor objects, removed in the same order by
            // UnRegisterRightContextCommands. EditorObject.Cut, Copy and Paste are distinct from
            // the TableObjCmd and TextAreaObject clipboard IDs, which are registered in their own
            // groups with similar labels.
            CommandService CmdService = (CommandService)MyApp.CommandService;
            CmdService.RegisterCommandID(StandardCommands.EditorObject.Top, "置于顶部");//右键菜单->置于顶部
            CmdService.RegisterCommandID(StandardCommands.EditorObject.Up, "向上一层");//右键菜单->上一层
            CmdService.RegisterCommandID(StandardCommands.EditorObject.Down, "向下一层");//右键菜单->下一层
            CmdService.RegisterCommandID(StandardCommands.EditorObject.Bottom, "置于底部");//右键菜单->置于底部
            CmdService.RegisterCommandID(StandardCommands.EditorObject.Cut, "剪切");//右键菜单->剪切
            CmdService.RegisterCommandID(StandardCommands.EditorObject.Copy, "拷贝");//右键菜单->拷贝
            CmdService.RegisterCommandID(StandardCommands.EditorObject.Paste, "粘贴");//右键菜单->粘贴
        }

        /// <summary>
        /// 注册动画对象的命令
        /// </summary>
        private void RegisterAnnimalCommand()
        {
            // Five animation IDs. UnRegisterAnnimalCommand removes these five and also asks the
            // service to remove two more animation IDs that this method does not add.
            CommandService CmdService = (CommandService)MyApp.CommandService;
            CmdService.RegisterCommandID(StandardCommands.AnimalObject.APlay, "播放");
            CmdService.RegisterCommandID(StandardCommands.AnimalObject.APause, "暂停");
            CmdService.RegisterCommandID(StandardCommands.AnimalObject.AStop, "暂停");
            CmdService.RegisterCommandID(StandardCommands.AnimalObject.AScroll, "滚动");
            CmdService.RegisterCommandID(StandardCommands.AnimalObject.AChange, "更改");
        }

        /// <summary>
        /// 注册图片编辑控件中的命令
        /// </summary>
        private void RegisterImageControlCommand()
        {
            // Eleven picture-editing IDs, removed one by one in the same order by
            // UnRegisterImageControlCommand.
            CommandService CmdService = (CommandService)MyApp.CommandService;
            CmdService.RegisterCommandID(StandardCommands.PictureObjCmd.ChangeFile, "更改图片");
            CmdService.RegisterCommandID(StandardCommands.PictureObjCmd.ChangeSize, "更改大小");
            CmdService.RegisterCommandID(StandardCommands.PictureObjCmd.Cutout, "裁剪");
            CmdService.RegisterCommandID(StandardCommands.PictureObjCmd.Effect, "效果");
            CmdService.RegisterCommandID(StandardCommands.PictureObjCmd.Transparent,"透明");
            CmdService.RegisterCommandID(StandardCommands.PictureObjCmd.InsertChar, "插入文字");
            CmdService.RegisterCommandID(StandardCommands.PictureObjCmd.InsertSharp, "插入图像");
            CmdService.RegisterCommandID(StandardCommands.PictureObjCmd.Rotation, "旋转");
            CmdService.RegisterCommandID(StandardCommands.PictureObjCmd.WhiteBalance, "白平衡");
            CmdService.RegisterCommandID(StandardCommands.PictureObjCmd.Zoom, "缩放");
            CmdService.RegisterCommandID(StandardCommands.PictureObjCmd.Reset, "重置");
        }

        /// <summary>
        /// 注入几何直图中的命令
        /// </summary>
        private void RegisterJhztObjCommand()
        {
            // Two geometry-object IDs, removed by UnRegisterJhztObjCommand. They are separate from
            // the EditorPage.Jhzt and JhztNew IDs of the lesson-plan group and are not touched by
            // that group's removal.
            CommandService CmdService = (CommandService)MyApp.CommandService;
            CmdService.RegisterCommandID(StandardCommands.JhztObjCmd.EditCmd, "进入编辑");
            CmdService.RegisterCommandID(StandardCommands.JhztObjCmd.PreviewCmd, "进入预演");
        }

        /// <summary>
        /// 注入矢量图形中的命令
        /// </summary>
        private void RegisterShapeCommand()
        {
            // Six vector-shape IDs, removed in the same order by UnRegisterShapeCommand.
            CommandService CmdService = (CommandService)MyApp.CommandService;
            CmdService.RegisterCommandID(StandardCommands.SharpObjCmd.SetBackColor, "设置填充颜色");
            CmdService.RegisterCommandID(StandardCommands.SharpObjCmd.SetBorderColor, "设置边框颜色");
            CmdService.RegisterCommandID(StandardCommands.SharpObjCmd.SetDottedLine, "设置边框虚线");
            CmdService.RegisterCommandID(StandardCommands.SharpObjCmd.SetArrowsLine, "设置线形");
            CmdService.RegisterCommandID(StandardCommands.SharpObjCmd.Setthicknessline, "设置线粗细");
            CmdService.RegisterCommandID(StandardCommands.SharpObjCmd.Rolate, "旋转");
        }

        /// <summary>
        /// 注入汉字命令
        /// </summary>
        private void RegisterStrockCommand()
        {
            // A single Chinese-character ID, removed by UnRegisterStrockCommand.
            CommandService cmdService = (CommandService)MyApp.CommandService;
            cmdService.RegisterCommandID(StandardCommands.ChineseObjCmd.ChangeChineseCmd, "切换汉字");
        }

        /// <summary>
        /// 注入表格命令
        /// </summary>
        private void RegisterTableCommand()
        {
            // Seventeen table IDs: the fourteen that TextAreaObject also has, in the same order
            // and with the same labels, plus InsertTable, DeleteTable and FillTable. The
            // TableObjCmd and TextAreaObject IDs belong to separate groups, so changing one list
            // leaves the other unchanged.
            CommandService cmdService = (CommandService)MyApp.CommandService;
            cmdService.RegisterCommandID(StandardCommands.TableObjCmd.SetFontFamlyName, "设置字体名称");
            cmdService.RegisterCommandID(StandardCommands.TableObjCmd.SetFontSize, "设置字号");
            cmdService.RegisterCommandID(StandardCommands.TableObjCmd.SetBold, "设置字体加粗");
            cmdService.RegisterCommandID(StandardCommands.TableObjCmd.SetItalic, "设置字体斜体");
            cmdService.RegisterCommandID(StandardCommands.TableObjCmd.SetLineHight, "设置行高");
            cmdService.RegisterCommandID(StandardCommands.TableObjCmd.SetSelectionAlignment, "设置对齐方式");
            cmdService.RegisterCommandID(StandardCommands.TableObjCmd.SetSelectionBackColor, "设置字体背景颜色");
            cmdService.RegisterCommandID(StandardCommands.TableObjCmd.Copy, "复制");
            cmdService.RegisterCommandID(StandardCommands.TableObjCmd.Cut, "剪切");
            cmdService.RegisterCommandID(StandardCommands.TableObjCmd.Paste, "粘贴");
            cmdService.RegisterCommandID(StandardCommands.TableObjCmd.Delete, "删除");
            cmdService.RegisterCommandID(StandardCommands.TableObjCmd.Undo, "撤销");
            cmdService.RegisterCommandID(StandardCommands.TableObjCmd.Redo, "重置");
            cmdService.RegisterCommandID(StandardCommands.TableObjCmd.SetBulletStyleAndType, "设置表格项目编号");
            cmdService.RegisterCommandID(StandardCommands.TableObjCmd.InsertTable, "插入表格");
            cmdService.RegisterCommandID(StandardCommands.TableObjCmd.DeleteTable, "删除表格");
            cmdService.RegisterCommandID(StandardCommands.TableObjCmd.FillTable, "填充表格");
        }

        /// <summary>
        /// 注入textarea命令
        /// </summary>
        private void RegisterTextAreaCommand()
        {
            // The fourteen text-area IDs, listed in the same order as the first fourteen table
            // IDs. UnRegisterTextAreaCommand removes them in that same order.
            CommandService cmdService = (CommandService)MyApp.CommandService;
            cmdService.RegisterCommandID(StandardCommands.TextAreaObject.SetFontFamlyName, "设置字体名称");
            cmdService.RegisterCommandID(StandardCommands.TextAreaObject.SetFontSize, "设置字号");
            cmdService.RegisterCommandID(StandardCommands.TextAreaObject.SetBold, "设置字体加粗");
            cmdService.RegisterCommandID(StandardCommands.TextAreaObject.SetItalic, "设置字体斜体");
            cmdService.RegisterCommandID(StandardCommands.TextAreaObject.SetLineHight, "设置行高");
            cmdService.RegisterCommandID(StandardCommands.TextAreaObject.SetSelectionAlignment, "设置对齐方式");
            cmdService.RegisterCommandID(StandardCommands.TextAreaObject.SetSelectionBackColor, "设置字体背景颜色");
            cmdService.RegisterCommandID(StandardCommands.TextAreaObject.Copy, "复制");
            cmdService.RegisterCommandID(StandardCommands.TextAreaObject.Cut, "剪切");
            cmdService.RegisterCommandID(StandardCommands.TextAreaObject.Paste, "粘贴");
            cmdService.RegisterCommandID(StandardCommands.TextAreaObject.Delete, "删除");
            cmdService.RegisterCommandID(StandardCommands.TextAreaObject.Undo, "撤销");
            cmdService.RegisterCommandID(StandardCommands.TextAreaObject.Redo, "重置");
            cmdService.RegisterCommandID(StandardCommands.TextAreaObject.SetBulletStyleAndType, "设置文本项目编号");
        }

        /// <summary>
        /// 注入教案编辑器导航的命令
        /// </summary>
        private void RegisterNavigateCommand()
        {
            // Holds the one navigation ID, which RegsiterCommands adds last and UnRegisterCommands
            // removes last.
            CommandService cmdService = (CommandService)MyApp.CommandService;
            cmdService.RegisterCommandID(StandardCommands.EditorPage.PagePreviewEnter, "");//进入课件预演
        }

        /// <summary>
        /// Counterpart of RegisterNavigateCommand, taking away its single ID.
        /// </summary>
        private void UnRegisterNavigateCommand()
        {
            CommandService cmdService = (CommandService)MyApp.CommandService;
            cmdService.UnRegisterCommandID(StandardCommands.EditorPage.PagePreviewEnter);
        }

        /// <summary>
        /// 卸载TextArea命令
        /// </summary>
        private void UnRegisterTextAreaCommand()
        {
            // Mirrors RegisterTextAreaCommand ID for ID and in the same order. A TextAreaObject ID
            // added there must be added here as well.
            CommandService cmdService = (CommandService)MyApp.CommandService;
            cmdService.UnRegisterCommandID(StandardCommands.TextAreaObject.SetFontFamlyName);
            cmdService.UnRegisterCommandID(StandardCommands.TextAreaObject.SetFontSize);
            cmdService.UnRegisterCommandID(StandardCommands.TextAreaObject.SetBold);
            cmdService.UnRegisterCommandID(StandardCommands.TextAreaObject.SetItalic);
            cmdService.UnRegisterCommandID(StandardCommands.TextAreaObject.SetLineHight);
            cmdService.UnRegisterCommandID(StandardCommands.TextAreaObject.SetSelectionAlignment);
            cmdService.UnRegisterCommandID(StandardCommands.TextAreaObject.SetSelectionBackColor);
            cmdService.UnRegisterCommandID(StandardCommands.TextAreaObject.Copy);
            cmdService.UnRegisterCommandID(StandardCommands.TextAreaObject.Cut);
            cmdService.UnRegisterCommandID(StandardCommands.TextAreaObject.Paste);
            cmdService.UnRegisterCommandID(StandardCommands.TextAreaObject.Delete);
            cmdService.UnRegisterCommandID(StandardCommands.TextAreaObject.Undo);
            cmdService.UnRegisterCommandID(StandardCommands.TextAreaObject.Redo);
            cmdService.UnRegisterCommandID(StandardCommands.TextAreaObject.SetBulletStyleAndType);
        }

        /// <summary>
        /// 卸载Tabel命令
        /// </summary>
        private void UnRegisterTableCommand()
        {
            // Mirrors RegisterTableCommand, including the three table-only IDs at the end.
            CommandService cmdService = (CommandService)MyApp.CommandService;
            cmdService.UnRegisterCommandID(StandardCommands.TableObjCmd.SetFontFamlyName);
            cmdService.UnRegisterCommandID(StandardCommands.TableObjCmd.SetFontSize);
            cmdService.UnRegisterCommandID(StandardCommands.TableObjCmd.SetBold);
            cmdService.UnRegisterCommandID(StandardCommands.TableObjCmd.SetItalic);
            cmdService.UnRegisterCommandID(StandardCommands.TableObjCmd.SetLineHight);
            cmdService.UnRegisterCommandID(StandardCommands.TableObjCmd.SetSelectionAlignment);
            cmdService.UnRegisterCommandID(StandardCommands.TableObjCmd.SetSelectionBackColor);
            cmdService.UnRegisterCommandID(StandardCommands.TableObjCmd.Copy);
            cmdService.UnRegisterCommandID(StandardCommands.TableObjCmd.Cut);
            cmdService.UnRegisterCommandID(StandardCommands.TableObjCmd.Paste);
            cmdService.UnRegisterCommandID(StandardCommands.TableObjCmd.Delete);
            cmdService.UnRegisterCommandID(StandardCommands.TableObjCmd.Undo);
            cmdService.UnRegisterCommandID(StandardCommands.TableObjCmd.Redo);
            cmdService.UnRegisterCommandID(StandardCommands.TableObjCmd.SetBulletStyleAndType);
            // These three have no TextAreaObject counterpart, so UnRegisterTextAreaCommand has no
            // matching lines.
            cmdService.UnRegisterCommandID(StandardCommands.TableObjCmd.InsertTable);
            cmdService.UnRegisterCommandID(StandardCommands.TableObjCmd.DeleteTable);
            cmdService.UnRegisterCommandID(StandardCommands.TableObjCmd.FillTable);
        }

        /// <summary>
        /// 卸载汉字命令
        /// </summary>
        private void UnRegisterStrockCommand()
        {
            // Removes the single Chinese-character ID added by RegisterStrockCommand.
            CommandService cmdService = (CommandService)MyApp.CommandService;
            cmdService.UnRegisterCommandID(StandardCommands.ChineseObjCmd.ChangeChineseCmd);
        }
        
        /// <summary>
        /// 卸载shape命令
        /// </summary>
        private void UnRegisterShapeCommand()
        {
            // Removes the six vector-shape IDs in their registration order.
            CommandService CmdService = (CommandService)MyApp.CommandService;
            CmdService.UnRegisterCommandID(StandardCommands.SharpObjCmd.SetBackColor);
            CmdService.UnRegisterCommandID(StandardCommands.SharpObjCmd.SetBorderColor);
            CmdService.UnRegisterCommandID(StandardCommands.SharpObjCmd.SetDottedLine);
            CmdService.UnRegisterCommandID(StandardCommands.SharpObjCmd.SetArrowsLine);
            CmdService.UnRegisterCommandID(StandardCommands.SharpObjCmd.Setthicknessline);
            CmdService.UnRegisterCommandID(StandardCommands.SharpObjCmd.Rolate);
        }

        /// <summary>
        /// 卸载几何直图命令
        /// </summary>
        private void UnRegisterJhztObjCommand()
        {
            // Removes both geometry-object IDs. The EditorPage geometry IDs are handled in
            // UnRegisterZenmevexCommands.
            CommandService CmdService = (CommandService)MyApp.CommandService;
            CmdService.UnRegisterCommandID(StandardCommands.JhztObjCmd.EditCmd);
            CmdService.UnRegisterCommandID(StandardCommands.JhztObjCmd.PreviewCmd);
        }

        /// <summary>
        /// 卸载图片编辑相关的命令
        /// </summary>
        private void UnRegisterImageControlCommand()
        {
            // Removes the eleven picture-editing IDs in their registration order.
            CommandService CmdService = (CommandService)MyApp.CommandService;
            CmdService.UnRegisterCommandID(StandardCommands.PictureObjCmd.ChangeFile);
            CmdService.UnRegisterCommandID(StandardCommands.PictureObjCmd.ChangeSize);
            CmdService.UnRegisterCommandID(StandardCommands.PictureObjCmd.Cutout);
            CmdService.UnRegisterCommandID(StandardCommands.PictureObjCmd.Effect);
            CmdService.UnRegisterCommandID(StandardCommands.PictureObjCmd.Transparent);
            CmdService.UnRegisterCommandID(StandardCommands.PictureObjCmd.InsertChar);
            CmdService.UnRegisterCommandID(StandardCommands.PictureObjCmd.InsertSharp);
            CmdService.UnRegisterCommandID(StandardCommands.PictureObjCmd.Rotation);
            CmdService.UnRegisterCommandID(StandardCommands.PictureObjCmd.WhiteBalance);
            CmdService.UnRegisterCommandID(StandardCommands.PictureObjCmd.Zoom);
            CmdService.UnRegisterCommandID(StandardCommands.PictureObjCmd.Reset);
        }

        /// <summary>
        /// 卸载动画命令
        /// </summary>
        private void UnRegisterAnnimalCommand()
        {
            // Covers more IDs than RegisterAnnimalCommand adds: seven removals against five
            // registrations.
            CommandService CmdService = (CommandService)MyApp.CommandService;
            CmdService.UnRegisterCommandID(StandardCommands.AnimalObject.APlay);
            CmdService.UnRegisterCommandID(StandardCommands.AnimalObject.APause);
            CmdService.UnRegisterCommandID(StandardCommands.AnimalObject.AStop);
            CmdService.UnRegisterCommandID(StandardCommands.AnimalObject.AScroll);
            CmdService.UnRegisterCommandID(StandardCommands.AnimalObject.AChange);
            // ALoadComplete and ATimeScrll are not added by this manager. The service is still
            // asked to remove these two whenever this manager unregisters, no matter where they
            // were registered.
            CmdService.UnRegisterCommandID(StandardCommands.AnimalObject.ALoadComplete);
            CmdService.UnRegisterCommandID(StandardCommands.AnimalObject.ATimeScrll);
        }

        /// <summary>
        /// 卸载右键菜单命令命令
        /// </summary>
        private void UnRegisterRightContextCommands()
        {
            CommandService CmdService = (CommandService)MyApp.CommandService;
            // Mirrors RegsiterRightContextCommands. The object-level context-menu ID itself is
            // removed in UnRegisterZenmevexCommands.
            CmdService.UnRegisterCommandID(StandardCommands.EditorObject.Top);
            CmdService.UnRegisterCommandID(StandardCommands.EditorObject.Up);
            CmdService.UnRegisterCommandID(StandardCommands.EditorObject.Down);
            CmdService.UnRegisterCommandID(StandardCommands.EditorObject.Bottom);
            CmdService.UnRegisterCommandID(StandardCommands.EditorObject.Cut);
            CmdService.UnRegisterCommandID(StandardCommands.EditorObject.Copy);
            CmdService.UnRegisterCommandID(StandardCommands.EditorObject.Paste);
        }

        /// <summary>
        /// 卸载备课单相关命令
        /// </summary>
        private void UnRegisterZenmevexCommands()
        {
            CommandService CmdService = (CommandService)MyApp.CommandService;
            // Removes every ID added by RegsiterZenmevexCommands. Some of them appear here in a
            // different order than at registration, such as the geometry and file-tool IDs.
            CmdService.UnRegisterCommandID(StandardCommands.EditorPage.CoursewareList);//退回
            CmdService.UnRegisterCommandID(StandardCommands.EditorProject.Save);//保存
            CmdService.UnRegisterCommandID(StandardCommands.EditorPage.Export);//导出
            CmdService.UnRegisterCommandID(StandardCommands.EditorPage.Template);//模版
            CmdService.UnRegisterCommandID(StandardCommands.EditorPage.Book);//引用课本
            CmdService.UnRegisterCommandID(StandardCommands.EditorObject.BookRef);//引用课本完成
            CmdService.UnRegisterCommandID(StandardCommands.EditorPage.Text);//插入文本
            CmdService.UnRegisterCommandID(StandardCommands.EditorPage.File);//插入文件
            CmdService.UnRegisterCommandID(StandardCommands.EditorObject.Table);//插入表格
            CmdService.UnRegisterCommandID(StandardCommands.EditorPage.ResCenter);//资源中心
            CmdService.UnRegisterCommandID(StandardCommands.EditorPage.NetResource);//网络资源
            CmdService.UnRegisterCommandID(StandardCommands.EditorPage.Subject);//学科工具
            CmdService.UnRegisterCommandID(StandardCommands.EditorProject.New);//新建备课单
            CmdService.UnRegisterCommandID(StandardCommands.EditorProject.Open);//打开备课单

            // The page IDs come next, with the two geometry IDs placed after RightContext, not
            // among the toolbar IDs where they were registered.
            CmdService.UnRegisterCommandID(StandardCommands.EditorPage.New);//新建页面
            CmdService.UnRegisterCommandID(StandardCommands.EditorPage.Closed);//关闭页面
            CmdService.UnRegisterCommandID(StandardCommands.EditorPage.Selected);//选中页面
            CmdService.UnRegisterCommandID(StandardCommands.EditorPage.Save);//保存页面
            CmdService.UnRegisterCommandID(StandardCommands.EditorPage.RightContext);//右键菜单
            CmdService.UnRegisterCommandID(StandardCommands.EditorPage.JhztNew);//几何直图
            CmdService.UnRegisterCommandID(StandardCommands.EditorPage.Jhzt);//几何直图

            // All twelve EditorFile IDs. Only ChineseTool has a different position from
            // registration.
            CmdService.UnRegisterCommandID(StandardCommands.EditorFile.Word);//Word文件
            CmdService.UnRegisterCommandID(StandardCommands.EditorFile.Powerpoint);//Powerpoint文件
            CmdService.UnRegisterCommandID(StandardCommands.EditorFile.Excel);//Excel文件
            CmdService.UnRegisterCommandID(StandardCommands.EditorFile.Pdf);//Pdf文件
            CmdService.UnRegisterCommandID(StandardCommands.EditorFile.Picture);//图片文件
            CmdService.UnRegisterCommandID(StandardCommands.EditorFile.Audio);//音频文件
            CmdService.UnRegisterCommandID(StandardCommands.EditorFile.Video);//视频文件
            CmdService.UnRegisterCommandID(StandardCommands.EditorFile.Swf);//Flash文件
            CmdService.UnRegisterCommandID(StandardCommands.EditorFile.ChineseTool);//语文工具
            CmdService.UnRegisterCommandID(StandardCommands.EditorFile.LPicture);//学科工具图片
            CmdService.UnRegisterCommandID(StandardCommands.EditorFile.SubjectTool);//学科工具
            CmdService.UnRegisterCommandID(StandardCommands.EditorFile.Simulation);//仿真


            // The six object events, matching the group registered just before
            // CreateControlByFileName.
            CmdService.UnRegisterCommandID(StandardCommands.EditorObject.Selected);//对象选中
            CmdService.UnRegisterCommandID(StandardCommands.EditorObject.Escape);//对象撤销
            CmdService.UnRegisterCommandID(StandardCommands.EditorObject.Deleted);//对象删除
            CmdService.UnRegisterCommandID(StandardCommands.EditorObject.Moved);//对象移动
            CmdService.UnRegisterCommandID(StandardCommands.EditorObject.ObjectCreate);//对象创建
            CmdService.UnRegisterCommandID(StandardCommands.EditorObject.RightContext);//右键菜单

            // Matches the last registration in RegsiterZenmevexCommands.
            CmdService.UnRegisterCommandID(StandardCommands.EditorObject.CreateControlByFileName);
        }
    }
}
