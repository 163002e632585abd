/*
 * Turns menu and designer commands, each arriving as CommandContextEventArgs at a public *_click
 * handler, into work on a courseware project. The project's model graph (project, first flow node,
 * pages, page objects) lives in the TeachContext held by TeachBus. Opening reads that graph
 * through TeachActionFactory DAOs and builds page forms and controls through LoadFlowNode,
 * LoadPage, ShowPage and LoadObject; SaveProjectCore writes it back. Inserting an object takes two
 * calls: a menu handler arms _objectCreate and ObjectCreate_click completes it, while cut, copy
 * and paste share _clipboard. Init must bind the FrmZenmeVex designer before any handler that uses
 * its managers, and Clear releases everything.
 */
using Win32Helper = DorlaTo.Common.CharHelper.Win32Helper;
using System;
using System.Collections.Generic;
using DorlaTo.Platform.ICore;
using log4net;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common;
using DorlaTo.Platform.Core.Command;
using DorlaTo.ModelService.Service;
using DorlaTo.Model.TeachModel;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Catelog;
using System.IO;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common.ICore;
using WeifenLuo.WinFormsUI.Docking;
using WeifenLuo.WinFormsUI.Controls.ProgressBar;
using DorlaTo.Model.ResModel;
using DorlaTo.ModelService.ServiceEventArgs;
using DorlaTo.ICore.ITeach;
using System.Drawing;
using SharpFormEditorDemo;
using System.Drawing.Imaging;
using Unity;
using System.Reflection;
using DorlaTo.Teach.Models;
using DorlaTo.Teach.Model;
using DorlaTo.ICore.Bus;
using System.Windows.Forms;
using DorlaTo.ModelService.TeachAction;
using DorlaTo.ModelService.TeachAction.ObjectAction;
using System.Runtime.InteropServices;
using DorlaTo.Common.CharHelper;
using DorlaTo.ModelService.TeachAction.DaoAction;
using DorlaTo.Common.Controls;
using System.Diagnostics;
using DorlaTo.ModelService;
using System.Linq;
using DorlaTo.Common.Global;
using DorlaTo.Teach.Controls;
using DorlaTo.Teach.View;
using DorlaTo.Platform.Core.MVVM;

namespace DorlaTo.Teach.VModel
{
    /// <summary>
    /// 定义视图TeachForm的ViewModel
    /// </summary>
    public class TeachViewModel : DorlaTo.Platform.Core.MVVM.ViewModel, IDisposable, ITeachViewModel
    {
        /// <summary>
        /// Every log call in this class goes through this one logger named "moduleTeach".
        /// </summary>
        private ILog _logger = LogManager.GetLogger("moduleTeach");
        /// <summary>
        /// Created only in Init, so it is null before Init and after Clear. CutObject and
        /// CopyObject fill it, and PasteObject reads it through the Clipboard property and empties
        /// it again.
        /// </summary>
        private TeachClipboard _clipboard;                      //剪切板

        public System.Action ScaleDefault;
        /// <summary>
        /// Supplies all dialog texts. Every GetValue call passes a key and a fallback text, so a
        /// missing key still yields a readable string. Created in the constructor and released by
        /// Clear.
        /// </summary>
        public DorlaTo.Common.CharHelper.StringDataHelper ResHelper;

        /// <summary>
        /// Holds the single template popup. Template_click creates one only while this is null, and
        /// _template_Deactivate closes it and sets it back to null so that the next click builds a
        /// fresh one.
        /// </summary>
        private FrmTemplate _template = null;
        /// <summary>
        /// Set only by OpenKeJian_click. frm_ImprotCompleted acts only while it is non-null, then
        /// unhooks its handler and clears it.
        /// </summary>
        private DorlaTo.Teach.View.FrmExportImportPro frmKeJian = null;

        /// <summary>
        /// Builds only what does not need the designer form. WindowManager, DesginerManager, the
        /// clipboard and both context menus are created later in Init, which receives the form.
        /// </summary>
        public TeachViewModel()
        {
            ResHelper_Init();
            CommanderManager = new TeachCommandManager();                   //命令管理器
            RecordManager = new RecordManager();
            ImageManager = new TeachImageManager();                          //图片管理器
            // TeachBus is resolved once here. The TypeFactory and TeachContext getters read
            // through it, and both return null once Clear has set it to null.
            TeachBus = FacadeExtension.BusLayer(MyApp.Facade).TeachBus;
            // The default returns 1.0, meaning no scaling, until a caller assigns its own
            // callback.
            GetScaleFactorCallback = () => 1.0f;
        }

        #region 资源字符串

        /// <summary>
        /// Every resource key used in this class carries the same "frmZenmeVex." prefix as the name
        /// given here.
        /// </summary>
        private void ResHelper_Init()
        {
            ResHelper = new StringDataHelper("frmZenmeVex");
        }

        /// <summary>
        /// A second call finds ResHelper already null and does nothing more than assign null again.
        /// </summary>
        private void ResHelper_Dispose()
        {
            if (ResHelper != null)
            {
                ResHelper.Dispose();
            }
            ResHelper = null;
        }
        #endregion

        #region 备课主窗体
        /// <summary>
        /// 备课设计类对象
        /// </summary>
        public FrmZenmeVex TeachDesginer { get; private set; }              //备课设计类对象
        /// <summary>
        /// Created by PagePreviewEnter_click for the preview window, and closed and cleared by
        /// PagePreviewCancel_click.
        /// </summary>
        public FrmCourse CourseDesginer { get; set; } //课件设计类对象
        /// <summary>
        /// The pending insertion. Each insert-menu handler replaces it with the control type and a
        /// delegate that builds the object; ObjectCreate_click consumes it once and resets it to
        /// null.
        /// </summary>
        private ObjectCreate _objectCreate;
        /// <summary>
        /// Set only from the second element of an object-array parameter in
        /// ObjectCreateByFileName_Click. The next AddObject(string, string, ...) call uses it as
        /// the resource title and resets it, so it applies to exactly one object.
        /// </summary>
        private string officetitle;

        /// <summary>
        /// 记录管理器
        /// </summary>
        public RecordManager RecordManager { get; set; }

        /// <summary>
        /// 窗体管理类
        /// </summary>
        public TeachWindowManager WindowManager { get; private set; }   //窗体管理类对象
        public TeachDesginerManager DesginerManager { get; private set; }        //设计窗体管理类对象
        public TeachCommandManager CommanderManager { get; private set; }
        /// <summary>
        /// 截图管理器
        /// </summary>
        public TeachImageManager ImageManager { get; set; }

        /// <summary>
        /// 剪切板对象
        /// </summary>
        public TeachClipboard Clipboard
        {
            get { return _clipboard; }
        }
        /// <summary>
        /// Starts at 1 and is overwritten by PageSelected_click with the selected page's number.
        /// </summary>
        private int _currentPageNum = 1;
        /// <summary>
        /// 当前页码
        /// </summary>
        public int CurrentPageNum
        {
            get { return _currentPageNum; }
            set { _currentPageNum = value; }
        }
        #endregion

        #region 控件工厂

        public ITeachBus TeachBus { get; private set; }

        /// <summary>
        /// Gives null after Clear; the insert handlers dereference it directly, so they need a live
        /// TeachBus.
        /// </summary>
        private ITeachControlTypeFactory TypeFactory
        {
            get { return TeachBus == null ? (null) : (TeachBus.TeachControlTypeFactory); }
        }

        /// <summary>
        /// 课件上下文
        /// </summary>
        private TeachContext TeachContext
        {
            // The `as` cast means a context of any other type also reads as null here.
            // ProjectIsOpened and most handlers rely on this getter.
            get { return TeachBus == null ? (null) : (TeachBus.TeachContext as TeachContext); }
        }

        ICommityService commityService
        {
            get
            {
                return CommityService.Instance;
            }
        }
        #endregion

        #region 规定画布大小 UnusedField

        /// <summary>
        /// 规定的标准画布大小
        /// </summary>
        public Size StandardSize { get; set; }

        /// <summary>
        /// Any caller may swap in its own callback; Clear sets it to null.
        /// </summary>
        public Func<float> GetScaleFactorCallback { get; set; }
        #endregion

        #region 工程上下文

        /// <summary>
        /// 新建工程菜单click事件
        /// </summary>
        /// <param name="e"></param>
        public void ProjectNew_Click(object sender, CommandContextEventArgs e)
        {
            // Closes any open project first, which may prompt to save. Then it creates the
            // project, one flow node and one page, in that order. Any exception is logged with its
            // stack trace, reported in an error box, and page-add mode is reset.
            try
            {
                // ProjectIsOpened is true whenever a context exists. CloseProject returns false
                // only when the user cancels a save prompt, and then nothing new is created.
                if (ProjectIsOpened && !CloseProject())
                {
                    return;
                }

                _logger.DebugFormat("备课新建操作> 新建工程");
                //将要新建一个课件工程
                CreateProject();


                if (TeachContext.ActivieProject != null)
                {
                    // Enabled right after CreateProject has set the project model, so the first
                    // node and page are added with it on.
                    TeachContext.ActivieProject.MontiorEnable = true;
                }
                // The order matters: CreatePageModel, called by AddPage, reads
                // TeachContext.ActivieNode, which only AddFlowNode sets.
                _logger.DebugFormat("备课新建操作> 新建节点");
                //新建节点
                AddFlowNode();
                _logger.DebugFormat("备课新建操作> 新建页");
                //新建页
                AddPage();
                _logger.DebugFormat("备课新建操作> 新建结束");
            }
            catch (Exception e1)
            {
                _logger.ErrorFormat("新建课件出现错误!-{0}", e1.StackTrace);
                ShowError("该程序新建课件出现错误，由此跟您带来的不便我们深感歉意。");
                // Resets the designer's page-add mode, the same step UndoObject performs, so a
                // failed creation leaves no half-started insertion.
                DesginerManager.SetPageAddState(false);
            }

        }

        /// <summary>
        /// Runs the same create sequence as ProjectNew_Click but without closing an open project.
        /// CreateTeachContext simply replaces the bus context, so no save prompt or CloseProject
        /// cleanup happens for the previous project.
        /// </summary>
        public void ProjectNewEx()
        {
            try
            {
                _logger.DebugFormat("备课新建操作> 新建工程");
                //将要新建一个课件工程
                CreateProject();


                if (TeachContext.ActivieProject != null)
                {
                    TeachContext.ActivieProject.MontiorEnable = true;
                }

                _logger.DebugFormat("备课新建操作> 新建节点");
                //新建节点
                AddFlowNode();
                _logger.DebugFormat("备课新建操作> 新建页");
                //新建页
                AddPage();
                _logger.DebugFormat("备课新建操作> 新建结束");
            }
            catch (Exception e1)
            {
                _logger.ErrorFormat("新建课件出现错误!-{0}", e1.StackTrace);
                ShowError("该程序新建课件出现错误，由此跟您带来的不便我们深感歉意。");
                DesginerManager.SetPageAddState(false);
            }
        }


        /// <summary>
        /// Shows a modal error box whose title comes from the resource key with "提示" as the
        /// fallback.
        /// </summary>
        private void ShowError(string message)
        {
            MessageBoxDlg dlg = new MessageBoxDlg();
            dlg.InitialData(message, ResHelper.GetValue<string>("frmZenmeVex.tip", "提示"), MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
            dlg.ShowDialog();
        }

        /// <summary>
        /// 打开工程菜单click事件
        /// </summary>
        /// <param name="e"></param>
        public void ProjectOpen_Click(object sender, CommandContextEventArgs e)
        {
            // Works in two modes, chosen by the parameter type. An EventArgs parameter lets the
            // user pick a .ucl file and import it; any other parameter is turned into a string and
            // treated as a project id for the string overload.
            try
            {
                _logger.DebugFormat("打开工程操作> 开始");
                // Only this branch shows dialogs. The id branch below never prompts for a file.
                if (e.CommandContext.CommandParameter is EventArgs)
                {
                    //选择打开的工程
                    OpenFileDialog openDialog3 = new OpenFileDialog();
                    openDialog3.Title = ResHelper.GetValue<string>("frmZenmeVex.opendialog.title", "打开课件演示包");
                    openDialog3.Filter = ResHelper.GetValue<string>("frmZenmeVex.opendialog.filter", "课件演示包 (*.ucl)|*.ucl");
                    // GetUclDir creates the remembered directory when it is missing, or falls back
                    // to the application root.
                    openDialog3.InitialDirectory = GetUclDir();
                    if (openDialog3.ShowDialog(TeachDesginer) == DialogResult.OK)
                    {
                        //生成一个课件model返回给上层
                        BookModel book = null;

                        FrmExportImportPro frm = new DorlaTo.Teach.View.FrmExportImportPro();
                        // The import form reports the imported BookModel through this callback. If
                        // it never calls back, book stays null and no project is opened.
                        frm.OpenedProjectModel = (t) =>
                        {
                            book = t;
                        };
                        frm.StartPosition = FormStartPosition.CenterParent;
                        _logger.DebugFormat("打开工程操作> 导入工程");
                        frm.ImportProject(openDialog3.FileName);

                        // book is tested only after this modal dialog returns, so any callback
                        // made while the form was open has already run.
                        frm.ShowDialog(TeachDesginer);

                        // The current project is closed only after a book came back, so an import
                        // that yields nothing leaves the open project untouched.
                        if (book != null)
                        {
                            //关闭已打开的课件
                            if (this.ProjectIsOpened)
                            {
                                _logger.DebugFormat("打开工程操作> 关闭上一工程");
                                if (!this.CloseProject())
                                {
                                    return;
                                }
                            }
                            _logger.DebugFormat("打开工程操作> 打开工程");
                            // The commodity id of the imported book is the same kind of id the
                            // string overload receives as prjId.
                            this.OpenPoject(book.commidity.id);
                        }
                    }
                }
                else
                {
                    // The string overload has its own try/catch and enables MontiorEnable itself.
                    // This return also skips the closing log and the MontiorEnable step below.
                    string prjId = e.CommandContext.CommandParameter.ToString();
                    ProjectOpen_Click(prjId);
                    return;
                }
                _logger.DebugFormat("打开工程操作> 结束");
            }
            catch (Exception e1)
            {
                _logger.ErrorFormat("打开课件出现错误!{0}－{1}", e1, e1.StackTrace);
                ShowError("打开课件过程中出现错误。");
                DesginerManager.SetPageAddState(false);
            }

            // Runs after both a normal finish and a caught exception. After a failure, whichever
            // project is still active gets monitoring turned on.
            if (TeachContext != null && TeachContext.ActivieProject != null)
            {
                TeachContext.ActivieProject.MontiorEnable = true;
            }
        }

        /// <summary>
        /// Returns at once when prjId equals the id of the project already open, so choosing the
        /// same project again neither closes nor reloads it. Exceptions here are only logged; no
        /// error box is shown.
        /// </summary>
        public void ProjectOpen_Click(string prjId)
        {
            if (TeachContext != null && TeachContext.ActivieProject != null &&
                TeachContext.ActivieProject.Teach_project != null &&
                prjId == TeachContext.ActivieProject.Teach_project.id)
                return;
            try
            {
                //关闭已打开的课件
                if (ProjectIsOpened)
                {
                    _logger.DebugFormat("打开工程操作> 关闭上一工程");
                    if (!CloseProject())
                    {
                        return;
                    }
                }
                _logger.DebugFormat("打开工程操作> 打开工程");
                this.OpenPoject(prjId);

                if (TeachContext != null && TeachContext.ActivieProject != null)
                {
                    TeachContext.ActivieProject.MontiorEnable = true;
                }

            }
            catch (Exception)
            {
                _logger.ErrorFormat("打开工程错误！");
            }
        }

        /// <summary>
        /// 保存工程菜单click事件
        /// </summary>
        /// <param name="e"></param>
        public void ProjectSave_Click(object sender, CommandContextEventArgs e)
        {
            // isClosing is false, so a dirty project that already has a name is saved without any
            // prompt, while an unnamed one first asks for a name.
            try
            {
                //保存工程
                SaveProject(false);
            }
            catch (Exception e1)
            {
                _logger.ErrorFormat("保存课件出现错误!{0}-{1}", e1, e1.StackTrace);
                ShowError("保存课件过程中出现错误。");
            }
        }

        /// <summary>
        /// 撤销菜单click事件
        /// </summary>
        /// <param name="e"></param>
        public void ProjectUndo_Click(object sender, CommandContextEventArgs e)
        {
            MessageBox.Show("撤销命令");
        }

        /// <summary>
        /// 回退菜单click事件
        /// </summary>
        /// <param name="e"></param>
        public void ProjectRedo_Click(object sender, CommandContextEventArgs e)
        {
            MessageBox.Show("回退命令");
        }

        /// <summary>
        /// 工程设置菜单click事件
        /// </summary>
        /// <param name="e"></param>
        public void ProjectSetting_Click(object sender, CommandContextEventArgs e)
        {
            MessageBox.Show("工程设置");
        }

        /// <summary>
        /// 课程自定义菜单click事件
        /// </summary>
        /// <param name="e"></param>
        public void ProjectCustom_Click(object sender, CommandContextEventArgs e)
        {
            MessageBox.Show("Project_Custom");
        }

        #endregion

        /// <summary>
        /// 模版菜单click事件
        /// </summary>
        /// <param name="e"></param>
        public void Template_click(object sender, CommandContextEventArgs e)
        {
            // Only one popup exists at a time: while _template is set, further clicks do nothing,
            // and the Deactivate handler is what releases it.
            if (_template == null)
            {
                // Form.FromHandle yields null when the main window handle is not a WinForms form,
                // and the `as` cast keeps null, leaving the popup without an owner form.
                Form parentForm = Form.FromHandle(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle) as Form;
                _template = new DorlaTo.Teach.View.FrmTemplate(new TemplateViewModel());
                _template.OwnerForm = parentForm;
                // The popup is anchored to the flow-node designer control.
                _template.OwnerControl = DesginerManager.GetDesginer(TeachDesginerType.flownode);
                _template.ShowTop();
                _template.Deactivate += _template_Deactivate;
            }
        }

        /// <summary>
        /// 打开书架菜单click事件
        /// </summary>
        /// <param name="e"></param>
        public void Book_click(object sender, CommandContextEventArgs e)
        {
            // Opens the bookshelf UI at the location the designer keeps in BookRefLocation.
            FacadeExtension.UILayer(MyApp.Facade).BookshelfUI.ShowBookModel(TeachDesginer.BookRefLocation);
        }

        /// <summary>
        /// Pastes a bitmap from the system clipboard onto the active page as a picture object. If
        /// the clipboard holds no bitmap, AddPictureFromClipboard returns null and nothing is
        /// added.
        /// </summary>
        public void BookRef_click(object sender, CommandContextEventArgs e)
        {
            ITeachControl control = AddPictureFromClipboard(TeachContext.AcitivePage, null);
            if (control != null)
            {
                DesginerManager.AddControlAndRefreshUI(control.View);
            }
        }

        /// <summary>
        /// 调用资源中心窗体菜单click事件
        /// </summary>
        /// <param name="e"></param>
        public void ResCenter_click(object sender, CommandContextEventArgs e)
        {
            WindowManager.ShowResWindow();
        }
        public void NetResource_click(object sender, CommandContextEventArgs e)
        {
            // Opens the network resource form with no completion handler.
            FacadeExtension.UILayer(MyApp.Facade).ReaderUI.INetResSvr.ShowForm((EventHandler)null);
        }
        /// <summary>
        /// 插入文本框菜单click事件
        /// </summary>
        /// <param name="e"></param>
        public void Text_click(object sender, CommandContextEventArgs e)
        {
            // Creates nothing yet. It arms _objectCreate; the object appears when
            // ObjectCreate_click asks CreateType.ControlNewBegin for a material name and passes
            // that name to CreateInvoker. Every insert handler below follows the same pattern.
            _objectCreate = new ObjectCreate(DesginerManager)
            {
                CreateType = TypeFactory.FindITeachControlTypeByContractName(TeachControlMetas.TEACHCONTROL_TYPE_Text.TypeID),
                CreateInvoker = (materialFullName) =>
                {
                    return AddObject(TeachControlMetas.TEACHCONTROL_TYPE_Text.TypeID, materialFullName, TeachContext.AcitivePage, null);
                }
            };
        }

        /// <summary>
        /// The invoker here ignores the material name from ControlNewBegin and uses the command
        /// parameter's string as the file. After the object exists, it runs the global edit command
        /// on it.
        /// </summary>
        public void Jhzt_click(object sender, CommandContextEventArgs e)
        {
            _objectCreate = new ObjectCreate(DesginerManager)
            {
                CreateType =
                    TypeFactory.FindITeachControlTypeByContractName(TeachControlMetas.TEACHCONTROL_TYPE_Jhzt.TypeID),
                CreateInvoker = (materialFullName) =>
                {
                    // objectModel is the control returned by AddObject, or null if adding failed;
                    // the edit command receives it either way.
                    var objectModel = AddObject(TeachControlMetas.TEACHCONTROL_TYPE_Jhzt.TypeID,
                        e.CommandContext.CommandParameter.ToString(),
                        TeachContext.AcitivePage, null);
                    MyApp.CommandService.GlobalInvoke(StandardCommands.JhztObjCmd.EditCmd, objectModel);
                    return objectModel;
                }
            };
        }

        /// <summary>
        /// Same as Jhzt_click, except the file is the material name chosen during ControlNewBegin.
        /// </summary>
        public void JhztNew_click(object sender, CommandContextEventArgs e)
        {
            _objectCreate = new ObjectCreate(DesginerManager)
            {
                CreateType = TypeFactory.FindITeachControlTypeByContractName(TeachControlMetas.TEACHCONTROL_TYPE_Jhzt.TypeID),
                CreateInvoker = (materialFullName) =>
                {
                    var objectModel = AddObject(TeachControlMetas.TEACHCONTROL_TYPE_Jhzt.TypeID, materialFullName, TeachContext.AcitivePage, null);
                    MyApp.CommandService.GlobalInvoke(StandardCommands.JhztObjCmd.EditCmd, objectModel);
                    return objectModel;
                }
            };
        }
        /// <summary>
        /// 调用文件窗体菜单click事件
        /// </summary>
        /// <param name="e"></param>
        public void File_click(object sender, CommandContextEventArgs e)
        {
            // Only makes the designer's file tool panel visible.
            TeachDesginer.FileTool.Visible = true;
        }

        /// <summary>
        /// 调用学科工具窗体菜单click事件
        /// </summary>
        /// <param name="e"></param>
        public void Subject_click(object sender, CommandContextEventArgs e)
        {
            // The start time is taken before the window opens, so the logged cost covers
            // ShowLearningToolsWindow alone.
            DateTime dt = DateTime.Now;
            WindowManager.ShowLearningToolsWindow();
            DebugHelper.PerformanceCounter("性能测试-打开学科工具耗时", dt);
        }

        public void FangZheng_click(object sender, CommandContextEventArgs e)
        {
            WindowManager.ShowFangZhengWindow();
        }

        /// <summary>
        /// 调用创建试题窗体菜单click事件
        /// </summary>
        /// <param name="e"></param>
        public void Question_click(object sender, CommandContextEventArgs e)
        {
            MessageBox.Show("创建试题");
        }

        /// <summary>
        /// 新建课件菜单click事件
        /// </summary>
        /// <param name="e"></param>
        public void NewKeJian_click(object sender, CommandContextEventArgs e)
        {
            // Navigates to the Teach module with an empty parameter rather than creating a project
            // here.
            MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.Teach, "");
        }

        /// <summary>
        /// 打开课件菜单click事件
        /// </summary>
        /// <param name="e"></param>
        public void OpenKeJian_click(object sender, CommandContextEventArgs e)
        {
            // Unlike ProjectOpen_Click, the imported package is viewed rather than edited. The
            // result arrives through the ImprotCompleted event, so both the form and the book are
            // kept in fields for frm_ImprotCompleted, which passes the book to ReadBook.
            try
            {
                //选择打开的课件
                OpenFileDialog openDialog3 = new OpenFileDialog();
                openDialog3.Title = ResHelper.GetValue<string>("frmZenmeVex.opendialog.title", "打开课件演示包");
                openDialog3.Filter = ResHelper.GetValue<string>("frmZenmeVex.opendialog.filter", "课件演示包 (*.ucl)|*.ucl");
                openDialog3.InitialDirectory = GetUclDir();
                if (openDialog3.ShowDialog() == DialogResult.OK)
                {
                    // Kept in a field so the completion handler can recognise this import and
                    // detach itself from it.
                    frmKeJian = new DorlaTo.Teach.View.FrmExportImportPro();
                    frmKeJian.ImprotCompleted += new EventHandler<EventArgs>(frm_ImprotCompleted);
                    frmKeJian.OpenedProjectModel = (t) =>
                    {
                        // Assigns the class field book, not a local, because the completion
                        // handler reads it later.
                        book = t;
                    };
                    frmKeJian.StartPosition = FormStartPosition.CenterParent;
                    _logger.DebugFormat("打开工程操作> 导入工程");
                    frmKeJian.ImportProject(openDialog3.FileName);

                    frmKeJian.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("新建工程错误！－", ex);
            }
        }

        BookModel book;
        /// <summary>
        /// Reads the book only while frmKeJian is set. Afterwards both fields are cleared, so a
        /// later import starts from a clean state.
        /// </summary>
        void frm_ImprotCompleted(object sender, EventArgs e)
        {
            if (frmKeJian != null)
            {
                // A book whose commodity data is marked deleted is not opened; an error box is
                // shown instead.
                if (!book.commidity.IsDataDeleted())
                {
                    ReadBook(book);
                }
                else
                {
                    using (MessageBoxDlg dlg = new MessageBoxDlg())
                    {
                        dlg.InitialData(ResHelper.GetValue<string>("frmZenmeVex.ImportDialog.resdeleted", "该资源已经被删除！"), "",
                            MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
                        dlg.ShowDialog();
                    }
                }
                // Removing with a new delegate instance works because delegate equality compares
                // the target object and the method.
                frmKeJian.ImprotCompleted -= new EventHandler<EventArgs>(frm_ImprotCompleted);
                frmKeJian = null;
                book = null;
            }
        }

        #region 看课件

        /// <summary>
        /// 看课件
        /// </summary>
        /// <param name="book"></param>
        private void ReadBook(BookModel book)
        {
            // Runs three checks in order. A multimedia book whose Father is not in BookState.OK
            // shows one message; a book CanOpenCommity rejects shows another; otherwise the book
            // is opened. If ShouldShow is true, the reader module view is closed and then
            // activated again. Any exception shows a generic failure box and logs the message.
            try
            {
                #region 对数字课本阅读优化
                var mbook = book as MultimediaBookModel;
                // The `as` cast leaves mbook null for other book types, so only multimedia books
                // face the shelf-state check.
                if (mbook != null && mbook.Father.BookState != BookState.OK) //数字资源在上架之前不能打开
                {
                    using (MessageBoxDlg dlg = new MessageBoxDlg())
                    {
                        dlg.InitialData(ResHelper.GetValue<string>("frmZenmeVex.readerDialog.resdeleted", "该资源对应的电子课本已经被删除！"), "",
                            MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
                        dlg.ShowDialog();
                    }
                    return;
                }
                #endregion

                //检查商品是否可以打开
                if (!CommityService.Instance.CanOpenCommity(book))
                {
                    using (MessageBoxDlg dlg = new MessageBoxDlg())
                    {
                        dlg.InitialData(
                            ResHelper.GetValue<string>("frmZenmeVex.readerDialog.fileopenfalsed", "该文件无法打开，请稍后再试！"), "",
                            MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
                        dlg.ShowDialog();
                    }
                    return;
                }
                //打开单个商品
                CommityService.Instance.OpenCommity(book);

                //隐藏书架，打开阅读器
                if (CommityService.Instance.ShouldShow(book))
                {
                    string moduleName = "moduleReader";
                    var mainViewService = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();

                    // The existing reader view is closed first, then PerformClick activates the
                    // module again for this book.
                    CloseReaderView(moduleName);
                    mainViewService.PerformClick(moduleName);
                }
            }
            catch (Exception ex)
            {
                using (MessageBoxDlg dlg = new MessageBoxDlg())
                {
                    dlg.InitialData("打开失败！", "",
                            MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
                    dlg.ShowDialog(); _logger.DebugFormat(ex.Message);
                }
            }

        }

        /// <summary>
        /// Resolves the named host from the Unity container, takes its View as FrmViewBase, and
        /// lets the main bus close it.
        /// </summary>
        private static void CloseReaderView(string name)
        {
            FrmViewBase readerView = (MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IHost>(name) as HostBase).View as FrmViewBase;
            FacadeExtension.BusLayer(MyApp.Facade).MainBus.CloseModuleView(readerView);
        }
        #endregion

        /// <summary>
        /// 导出课件演示包菜单click事件
        /// </summary>
        /// <param name="e"></param>
        public void tlsExport_click(object sender, CommandContextEventArgs e)
        {
            // Before exporting, a dirty project must be saved. An unnamed one first gets a name
            // through FrmSaveDialog, and any answer except Yes stops the export; a named one gets
            // a Yes/No/Cancel prompt where only Yes continues. The save runs under FrmProgress,
            // then a save dialog picks the .ucl target and FrmExportImportPro writes it.
            _logger.DebugFormat("导出课件操作> 开始");
            _logger.DebugFormat("导出课件操作> 数据备份");
            bool toExport = true;
            ProjectModel project = TeachContext.ActivieProject;
            //如果课件没有保存
            if (project.IsDirty)
            {
                // Starts as Yes so that an unnamed project confirmed in FrmSaveDialog goes
                // straight to saving without the second prompt.
                DialogResult saveResult = DialogResult.Yes;
                //如果没有保存过，那么取个名保存
                if (string.IsNullOrEmpty(project.Name))
                {
                    // The entered name is taken only on Yes; any other result cancels the export.
                    FrmSaveDialog dlg = new FrmSaveDialog(ResHelper);
                    saveResult = dlg.ShowDialog();
                    if (saveResult == DialogResult.Yes)
                    {
                        project.Name = dlg.ReturnValue;
                    }
                    else
                    {
                        toExport = false;
                    }
                }
                else
                {
                    // Answering No here also cancels the export, so an unsaved project is never
                    // exported as is.
                    MessageBoxDlg dlg = new MessageBoxDlg();
                    dlg.InitialData(ResHelper.GetValue<string>("frmZenmeVex.exportdialog.save", "课件已更改，是否要保存当前课件？"),
                        ResHelper.GetValue<string>("frmZenmeVex.tip", "提示"), MessageBoxButtons.YesNoCancel, MessageBoxDlgIcon.Question);
                    saveResult = dlg.ShowDialog();
                }


                //如果保存项目
                if (saveResult == DialogResult.Yes)
                {
                    // Page thumbnails are captured before the save runs, so each page's thumbnail
                    // path has already been set by the time SaveProjectCore reads the pages.
                    SaveAllPagesThumb(project);
                    FrmProgress frmProgress = new FrmProgress();
                    frmProgress.StartPosition = FormStartPosition.CenterParent;
                    frmProgress.Text = ResHelper.GetValue<string>("frmZenmeVex.exportdialog.savetip", "保存课件");
                    // FrmProgress calls SaveProjectCore(object, IProgress), and Run hands the
                    // project over as that object.
                    frmProgress.ExcuteTask = new ExcuteTask(SaveProjectCore);
                    frmProgress.Run(project);



                    // SaveErrored only cancels the export. IsDirty is cleared for any OK result of
                    // the progress dialog.
                    if (frmProgress.ShowDialog(TeachDesginer) == DialogResult.OK)
                    {
                        if (frmProgress.SaveErrored)
                        {
                            toExport = false;
                        }
                        TeachContext.ActivieProject.IsDirty = false;
                    }
                    else
                    {
                        toExport = false;
                    }

                    // Re-selecting the active page redisplays it and re-reads the selected object
                    // after the save.
                    SelectedPage(TeachContext.AcitivePage);
                }
                else
                {
                    toExport = false;
                }


            }
            //如果输出课件没有保存过
            if (toExport)
            {
                //选择生成导出的课件
                SaveFileDialog openDialog2 = new SaveFileDialog();
                openDialog2.InitialDirectory = GetUclDir();
                openDialog2.Title = ResHelper.GetValue<string>("frmZenmeVex.exportdialog.savekejian", "生成演示课件");
                openDialog2.Filter = ResHelper.GetValue<string>("frmZenmeVex.exportdialog.kejian", "演示课件 (*.ucl)|*.ucl");
                // The default name is the commodity name plus the extension, e.g. "Lesson1"
                // becomes "Lesson1.ucl".
                openDialog2.FileName = TeachContext.ActivieProject.commidity.com_name + ".ucl";
                openDialog2.DefaultExt = "ucl";
                openDialog2.CheckFileExists = false;
                openDialog2.OverwritePrompt = true;
                if (openDialog2.ShowDialog(TeachDesginer) == DialogResult.OK)
                {
                    _logger.DebugFormat("导出课件操作> 实始化Ucl目录");
                    // The chosen folder is stored in the user config and written at once, so
                    // GetUclDir starts the next open or export dialog there.
                    SaveUclDir(Path.GetDirectoryName(openDialog2.FileName));
                    ProjectModel project2Export = TeachContext.ActivieProject;
                    FrmExportImportPro frm = new FrmExportImportPro();
                    frm.StartPosition = FormStartPosition.CenterParent;
                    _logger.DebugFormat("导出课件操作> 生成实体文件{0}", openDialog2.FileName);
                    frm.ExportProject(project2Export, openDialog2.FileName);

                    frm.ShowDialog(TeachDesginer);
                }
            }
            _logger.DebugFormat("导出课件操作> 开始");
        }
        /// <summary>
        /// Exports straight to a caller-given path, with no dirty check and no file dialog. The
        /// target folder is still remembered, and the form runs modally with Visible set to false
        /// beforehand.
        /// </summary>
        public void SaveUclFile(ProjectModel project, string url)
        {
            SaveUclDir(Path.GetDirectoryName(url));
            FrmExportImportPro frm = new FrmExportImportPro();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ExportProject(project, url);
            frm.Visible = false;
            frm.ShowDialog();
        }

        #region 页码菜单开始

        /// <summary>
        /// 新建页码菜单click事件
        /// </summary>
        /// <param name="e"></param>
        public void PageNew_click(object sender, CommandContextEventArgs e)
        {
            // Appends one page to the active node and selects it, whatever the parameter holds.
            PageChangedEventArgs eArgs = e.CommandContext.CommandParameter as PageChangedEventArgs;
            AddPage();
        }


        /// <summary>
        /// 关闭页码菜单click事件
        /// </summary>
        /// <param name="e"></param>
        public void PageClosed_click(object sender, CommandContextEventArgs e)
        {
            // Page numbers of 0 or less are ignored. The thumbnail panel's auto-hide is switched
            // off while the page closes and back on afterwards.
            PageChangedEventArgs eArgs = e.CommandContext.CommandParameter as PageChangedEventArgs;
            int pageNumber = eArgs.PageNumber;
            if (pageNumber > 0)
            {
                DesginerManager.AutoHideFrmPageThumbs(false);
                var pageModel = GetPageByPageNumber(pageNumber);
                ClosePage(TeachContext.ActivieNode, pageModel);
                DesginerManager.AutoHideFrmPageThumbs(true);
            }
        }

        /// <summary>
        /// Raised after PageSelected_click has shown the newly selected page, with the original
        /// command args.
        /// </summary>
        public event EventHandler ChangePageEvent;
        /// <summary>
        /// 选中页码菜单click事件
        /// </summary>
        /// <param name="e"></param>
        public void PageSelected_click(object sender, CommandContextEventArgs e)
        {
            // The page number both updates CurrentPageNum and locates the model that is then
            // shown.
            PageChangedEventArgs eArgs = e.CommandContext.CommandParameter as PageChangedEventArgs;
            CurrentPageNum = eArgs.PageNumber;
            PageModel pageModel = GetPageByPageNumber(eArgs.PageNumber);
            var frmPage = SelectedPage(pageModel);
            if (ChangePageEvent != null)
            {
                ChangePageEvent(this, e);
            }
        }

        /// <summary>
        /// 页保存click事件
        /// </summary>
        /// <param name="e"></param>
        public void PageSave_click(object sender, CommandContextEventArgs e)
        {
            // Saves only when the control sent along is the current page's TeachPage. With no
            // action factory, SavePage makes no DAO writes; it only refreshes each object's
            // TabIndex and model data through SaveObject.
            Control control = (e.CommandContext.CommandParameter as CommandParamters).GetParamter<Control>("");
            FrmPage frmPage = DesginerManager.GetCurrentFrmPage();
            if (frmPage != null && control == frmPage.TeachPage)
            {
                SavePage(frmPage.Model, null, null);
                DesginerManager.RefreshPage();
            }
        }
        #endregion

        #region 页 预览
        /// <summary>
        /// Hides the designer's top-level form, switches the context to Course state, and opens a
        /// maximised FrmCourse at the current page, capped at the designer's size. Closing the
        /// preview shows the hidden form again.
        /// </summary>
        public void PagePreviewEnter_click(object sender, CommandContextEventArgs e)
        {
            //预览进入

            DateTime dt = DateTime.Now;
            Form parentForm = (TeachDesginer.TopLevelControl as Form);
            if (parentForm != null)
            {
                parentForm.Hide();
            }
            TeachContext.State = CoursewareState.Course;

            // A current page form is required here; without one, GetCurrentFrmPage().Model cannot
            // be read.
            var pageNumber = DesginerManager.GetCurrentFrmPage().Model.PageNumber;
            CourseDesginer = new FrmCourse(this);
            CourseDesginer.WindowState = FormWindowState.Maximized;
            CourseDesginer.MaximumSize = TeachDesginer.Size;
            // The lambda captures parentForm, the same form hidden above, and shows it again.
            CourseDesginer.FormClosed += (b, c) =>
            {
                parentForm.Show();
            };
            CourseDesginer.ShowCourse(pageNumber);
            DebugHelper.PerformanceCounter("性能测试-课件预览打开耗时", dt);
        }

        /// <summary>
        /// 页预览取消事件
        /// </summary>
        public void PagePreviewCancel_click(object sender, CommandContextEventArgs e)
        {
            // CourseDesginerClosing must run first because it reads CourseDesginer's page number
            // and preview pages, which are gone after Close and the null assignment.
            CourseDesginerClosing();
            CourseDesginer.Close();
            CourseDesginer = null;
        }

        /// <summary>
        /// Returns the context to Teach state and finds the page the preview ended on.
        /// DesginerManager takes back the preview pages, and that page is then selected so the
        /// designer resumes where the preview stopped.
        /// </summary>
        public void CourseDesginerClosing()
        {
            TeachContext.State = CoursewareState.Teach;
            PageModel pageModel = TeachContext.ActivieNode.PageImpl.FindPageByPageNumber(CourseDesginer.PageNumber);
            DesginerManager.CancelCourseDesgin(CourseDesginer.GetPreviewPages());
            //控制展示出右击菜单时的编辑对象删除按钮、还原按钮是否应该显示
            SelectedPage(pageModel);
        }
        #endregion

        #region 黑板
        public void BlackboardEnter_click(object sender, CommandContextEventArgs e)
        {
            try
            {
                // Starts an executable from the bin folder under the application base directory,
                // named by the product resource config, with the current user id as its
                // command-line argument. Any failure to start is swallowed.
                Process.Start(AppDomain.CurrentDomain.BaseDirectory + @"bin\" +
                              DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.BlackBordEXEName,
                    DorlaTo.Common.Global.GlobalVariant.Instance.User.id);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 班级空间

        public void ClassRoomEnter_click(object sender, CommandContextEventArgs e)
        {
            // The cache refresh is started without waiting for it, then the class-room module view
            // is shown.
            ClassSpaceSvrManager.UpdateCacheAsync();

            Form moduleClassroomView = (MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IHost>("moduleClassRoom") as HostBase).View as Form;
            moduleClassroomView.Show();
        }


        #endregion

        #region 页空白处点击

        /// <summary>
        /// 右键页
        /// </summary>
        public UcPageRightContext PageRightContext
        {
            get { return _pageRightContext; }
        }
        UcPageRightContext _pageRightContext;

        /// <summary>
        /// 页上下文菜单点击
        /// </summary>
        /// <param name="e"></param>
        public void PageRightContex_click(object sender, CommandContextEventArgs e)
        {
            // Hosts the shared UcPageRightContext in a new popup at the cursor position.
            _logger.DebugFormat("右键页面");

            ObjectRightContext.Refresh();     //由于对象上下文菜单对象共用

            FrmContextBase rightContext = new FrmContextBase();
            rightContext.AddControl(PageRightContext, PageRightContext.SelectedControl, false, true);
            rightContext.ScreenSize = PageRightContext.GetScreenSize();
            rightContext.ScreenLocation = Cursor.Position;

            // The shared control is removed before the popup closes; a closing form disposes its
            // child controls, and removing it keeps this one instance reusable for the next right
            // click.
            rightContext.FormClosing += (b, c) =>
            {
                rightContext.RemoveControl(PageRightContext);
            };

            rightContext.Show();
        }

        #endregion

        #region 添加控件

        /// <summary>
        /// 插入word
        /// </summary>
        /// <param name="e"></param>
        public void Word_click(object sender, CommandContextEventArgs e)
        {
            // Word, PowerPoint and Excel all arm the same Office control type; what differs is
            // only the material file picked during ControlNewBegin.
            _objectCreate = new ObjectCreate(DesginerManager)
            {
                CreateType = TypeFactory.FindITeachControlTypeByContractName(TeachControlMetas.TEACHCONTROL_TYPE_Office.TypeID),
                CreateInvoker = (materialFullName) =>
                {
                    return AddObject(TeachControlMetas.TEACHCONTROL_TYPE_Office.TypeID, materialFullName, TeachContext.AcitivePage, null);
                }
            };
        }

        /// <summary>
        /// 插入P菜单
        /// </summary>
        /// <param name="e"></param>
        public void PowerPoint_click(object sender, CommandContextEventArgs e)
        {
            _objectCreate = new ObjectCreate(DesginerManager)
            {
                CreateType = TypeFactory.FindITeachControlTypeByContractName(TeachControlMetas.TEACHCONTROL_TYPE_Office.TypeID),
                CreateInvoker = (materialFullName) =>
                {
                    return AddObject(TeachControlMetas.TEACHCONTROL_TYPE_Office.TypeID, materialFullName, TeachContext.AcitivePage, null);
                }
            };
        }

        /// <summary>
        /// 插入Excel菜单
        /// </summary>
        /// <param name="e"></param>
        public void Excel_click(object sender, CommandContextEventArgs e)
        {
            _objectCreate = new ObjectCreate(DesginerManager)
            {
                CreateType = TypeFactory.FindITeachControlTypeByContractName(TeachControlMetas.TEACHCONTROL_TYPE_Office.TypeID),
                CreateInvoker = (materialFullName) =>
                {
                    return AddObject(TeachControlMetas.TEACHCONTROL_TYPE_Office.TypeID, materialFullName, TeachContext.AcitivePage, null);
                }
            };
        }

        /// <summary>
        /// 插入PDF菜单
        /// </summary>
        /// <param name="e"></param>
        public void PDF_click(object sender, CommandContextEventArgs e)
        {
            _objectCreate = new ObjectCreate(DesginerManager)
            {
                CreateType = TypeFactory.FindITeachControlTypeByContractName(TeachControlMetas.TEACHCONTROL_TYPE_Pdf.TypeID),
                CreateInvoker = (materialFullName) =>
                {
                    return AddObject(TeachControlMetas.TEACHCONTROL_TYPE_Pdf.TypeID, materialFullName, TeachContext.AcitivePage, null);
                }
            };
        }

        /// <summary>
        /// 插入图片菜单
        /// </summary>
        /// <param name="e"></param>
        public void Picture_click(object sender, CommandContextEventArgs e)
        {
            // The extra true value travels through AddObject into ModelInstanceNew and
            // ControlInstanceNew.
            _objectCreate = new ObjectCreate(DesginerManager)
            {
                CreateType = TypeFactory.FindITeachControlTypeByContractName(TeachControlMetas.TEACHCONTROL_TYPE_Picture.TypeID),
                CreateInvoker = (materialFullName) =>
                {
                    return AddObject(TeachControlMetas.TEACHCONTROL_TYPE_Picture.TypeID, materialFullName, TeachContext.AcitivePage, true);
                }
            };

        }

        /// <summary>
        /// The invoker overrides the chosen material name with the first element of the
        /// object-array parameter and passes the whole array on as creation parameters.
        /// </summary>
        public void LearnPicture_click(object sender, CommandContextEventArgs e)
        {
            _objectCreate = new ObjectCreate(DesginerManager)
            {
                CreateType = TypeFactory.FindITeachControlTypeByContractName(TeachControlMetas.TEACHCONTROL_TYPE_LearningPicture.TypeID),
                CreateInvoker = (materialFullName) =>
                {
                    materialFullName = (e.CommandContext.CommandParameter as Object[])[0].ToString();

                    return AddObject(TeachControlMetas.TEACHCONTROL_TYPE_LearningPicture.TypeID, materialFullName, TeachContext.AcitivePage, e.CommandContext.CommandParameter);
                }
            };

        }

        /// <summary>
        /// 插入学科工具
        /// </summary>
        /// <param name="e"></param>
        public void SubjectTool_click(object sender, CommandContextEventArgs e)
        {
            // When the active object is already a SubjectTool, the file is added into that tool's
            // window, found by ToolHwnd, and no new object is armed.
            if (TeachContext.ActivieObject != null && TeachContext.ActivieObject.TeachControlMetaValue.TypeID == "SubjectTool")
            {
                SubjectToolObjectAction action = TeachBus.CreateObjectModelAction("SubjectTool") as SubjectToolObjectAction;
                // The file name is the first element of the object-array parameter.
                string filename = (e.CommandContext.CommandParameter as Object[])[0].ToString();
                action.CreateElement(((DorlaTo.Model.TeachModel.Object.SubjectToolObject)TeachContext.ActivieObject).ToolHwnd, filename);
                return;
            }

            // Otherwise a new SubjectTool object is armed, with the raw command parameter passed
            // through as creation parameters.
            _objectCreate = new ObjectCreate(DesginerManager)
            {
                CreateType = TypeFactory.FindITeachControlTypeByContractName(TeachControlMetas.TEACHCONTROL_TYPE_SubjectTool.TypeID),
                CreateInvoker = (materialFullName) =>
                {
                    return AddObject(TeachControlMetas.TEACHCONTROL_TYPE_SubjectTool.TypeID, materialFullName, TeachContext.AcitivePage, e.CommandContext.CommandParameter);
                }
            };

        }

        /// <summary>
        /// 插入音频菜单
        /// </summary>
        /// <param name="e"></param>
        public void Audio_click(object sender, CommandContextEventArgs e)
        {
            _objectCreate = new ObjectCreate(DesginerManager)
            {
                CreateType = TypeFactory.FindITeachControlTypeByContractName(TeachControlMetas.TEACHCONTROL_TYPE_Sound.TypeID),
                CreateInvoker = (materialFullName) =>
                {
                    return AddObject(TeachControlMetas.TEACHCONTROL_TYPE_Sound.TypeID, materialFullName, TeachContext.AcitivePage, null);
                }
            };
        }

        /// <summary>
        /// 插入视频菜单
        /// </summary>
        /// <param name="e"></param>
        public void Video_click(object sender, CommandContextEventArgs e)
        {
            _objectCreate = new ObjectCreate(DesginerManager)
            {
                CreateType = TypeFactory.FindITeachControlTypeByContractName(TeachControlMetas.TEACHCONTROL_TYPE_Video.TypeID),
                CreateInvoker = (materialFullName) =>
                {
                    return AddObject(TeachControlMetas.TEACHCONTROL_TYPE_Video.TypeID, materialFullName, TeachContext.AcitivePage, null);
                }
            };
        }

        /// <summary>
        /// 插入仿真菜单
        /// </summary>
        /// <param name="e"></param>
        public void Simulation_click(object sender, CommandContextEventArgs e)
        {
            _objectCreate = new ObjectCreate(DesginerManager)
            {
                CreateType = TypeFactory.FindITeachControlTypeByContractName(TeachControlMetas.TEACHCONTROL_TYPE_Simulation.TypeID),
                CreateInvoker = (materialFullName) =>
                {
                    // The material name from ControlNewBegin is replaced by the command
                    // parameter's string.
                    materialFullName = e.CommandContext.CommandParameter.ToString();
                    return AddObject(TeachControlMetas.TEACHCONTROL_TYPE_Simulation.TypeID, materialFullName, TeachContext.AcitivePage, e.CommandContext.CommandParameter);
                }
            };
        }

        /// <summary>
        /// 插入汉字笔顺菜单
        /// </summary>
        /// <param name="e"></param>
        public void ChineseTool_click(object sender, CommandContextEventArgs e)
        {
            // The command parameter goes through unchanged as creation parameters.
            _objectCreate = new ObjectCreate(DesginerManager)
            {
                CreateType = TypeFactory.FindITeachControlTypeByContractName(TeachControlMetas.TEACHCONTROL_TYPE_Strock.TypeID),
                CreateInvoker = (materialFullName) =>
                {
                    return AddObject(TeachControlMetas.TEACHCONTROL_TYPE_Strock.TypeID, materialFullName, TeachContext.AcitivePage, e.CommandContext.CommandParameter);
                }
            };
        }
        /// <summary>
        /// 插入flash菜单
        /// </summary>
        /// <param name="e"></param>
        public void Swf_click(object sender, CommandContextEventArgs e)
        {
            // Flash content is created with the Movie control type.
            _objectCreate = new ObjectCreate(DesginerManager)
            {
                CreateType = TypeFactory.FindITeachControlTypeByContractName(TeachControlMetas.TEACHCONTROL_TYPE_Movie.TypeID),
                CreateInvoker = (materialFullName) =>
                {
                    return AddObject(TeachControlMetas.TEACHCONTROL_TYPE_Movie.TypeID, materialFullName, TeachContext.AcitivePage, null);
                }
            };
        }

        #endregion

        #region 对象上下文

        /// <summary>
        /// 置顶
        /// </summary>
        /// <param name="e"></param>
        public void ObjectTop_click(object sender, CommandContextEventArgs e)
        {
            (e.CommandContext.CommandParameter as ITeachControl).View.BringToFront();
        }
        /// <summary>
        /// 上移
        /// </summary>
        /// <param name="e"></param>
        public void ObjectUp_click(object sender, CommandContextEventArgs e)
        {
            // In a WinForms Controls collection, index 0 is the frontmost control, so subtracting
            // one moves the object one step forward. For example, index 3 becomes 2, and index 0
            // stays 0 after the clamp.
            ITeachControl control = e.CommandContext.CommandParameter as ITeachControl;
            System.Windows.Forms.Control parent = control.View.Parent;
            int idx = parent.Controls.IndexOf(control.View) - 1;
            if (idx < 0) idx = 0;
            parent.Controls.SetChildIndex(control.View, idx);
            DesginerManager.ActivatePage(); //由于右键菜单，用于移除对象的不显示焦点编辑框
        }

        /// <summary>
        /// 下移
        /// </summary>
        /// <param name="e"></param>
        public void ObjectDown_click(object sender, CommandContextEventArgs e)
        {
            // Adding one moves the object one step back, clamped to the last index. With 5
            // controls, index 4 stays 4. SaveObject later stores this index as TabIndex.
            ITeachControl control = e.CommandContext.CommandParameter as ITeachControl;
            System.Windows.Forms.Control parent = control.View.Parent;
            int idx = parent.Controls.IndexOf(control.View) + 1;
            if (idx > parent.Controls.Count - 1) idx = parent.Controls.Count - 1;
            parent.Controls.SetChildIndex(control.View, idx);
            DesginerManager.ActivatePage(); //由于右键菜单，用于移除对象的不显示焦点编辑框
        }

        /// <summary>
        /// 置底
        /// </summary>
        /// <param name="e"></param>
        public void ObjectBottom_click(object sender, CommandContextEventArgs e)
        {
            // SendToBack gives the control the highest index in its parent's Controls collection.
            ITeachControl control = e.CommandContext.CommandParameter as ITeachControl;
            control.View.SendToBack();
            DesginerManager.ActivatePage(); //由于右键菜单，用于移除对象的不显示焦点编辑框
        }

        /// <summary>
        /// 剪切click
        /// </summary>
        /// <param name="e"></param>
        public void ObjectCut_click(object sender, CommandContextEventArgs e)
        {
            // Cuts the control passed in, working on the active page.
            ITeachControl control = e.CommandContext.CommandParameter as ITeachControl;
            CutObject(TeachContext.AcitivePage, control);
        }


        /// <summary>
        /// 复制click
        /// </summary>
        /// <param name="e"></param>
        public void ObjectCopy_click(object sender, CommandContextEventArgs e)
        {
            // Copies the control passed in; the deep copy is made only when it is pasted.
            ITeachControl control = e.CommandContext.CommandParameter as ITeachControl;
            CopyObject(TeachContext.AcitivePage, control);
        }

        /// <summary>
        /// 粘贴click
        /// </summary>
        /// <param name="e"></param>
        public void ObjectPaste_click(object sender, CommandContextEventArgs e)
        {
            // Pastes into the active page; it does nothing when the clipboard holds no data.
            PasteObject(TeachContext.AcitivePage);
        }
        #endregion

        /// <summary>
        /// 表格click
        /// </summary>
        /// <param name="e"></param>
        public void Table_click(object sender, CommandContextEventArgs e)
        {
            // The user chooses the table's size first; the column and row counts become creation
            // parameters, and the material file name is empty.
            DorlaTo.CommonCon.TableEx.FrmTableDefineGrid frm = new DorlaTo.CommonCon.TableEx.FrmTableDefineGrid();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                int col = frm.Tabcolnum;
                int row = frm.Tabrownum;
                ITeachControl control = AddObject(TeachControlMetas.TEACHCONTROL_TYPE_Table.TypeID, "", TeachContext.AcitivePage, col, row);
                if (control != null)
                {
                    DesginerManager.AddControlAndRefreshUI(control.View);
                }
            }
        }


        /// <summary>
        /// The designer's top-level form is closed only when CloseProject succeeds, so cancelling
        /// its save prompt keeps the designer open.
        /// </summary>
        public void CoursewareList_click(object sender, CommandContextEventArgs e)
        {
            if (CloseProject())
            {
                if (TeachDesginer != null)
                {
                    var form = TeachDesginer.TopLevelControl as Form;
                    if (form != null)
                    {
                        form.Close();
                    }
                }
            }
        }

        /// <summary>
        /// A parameter whose exact type is ControlContainer means the click landed on an empty part
        /// of the page, so nothing is selected. An ITeachControl becomes the active object, and any
        /// other type is ignored.
        /// </summary>
        public void ObjectSelected_click(object sender, CommandContextEventArgs e)
        {
            Object control = e.CommandContext.CommandParameter;
            if (control.GetType() == typeof(ControlContainer))
            {  //界面上未选中
                TeachContext.ActivieObject = DesginerManager.ActiveObject(null);
            }
            else if (typeof(ITeachControl).IsInstanceOfType(control))
            {
                TeachContext.ActivieObject = DesginerManager.ActiveObject(control as ITeachControl);
            }
        }

        /// <summary>
        /// 对象删除菜单点击
        /// </summary>
        /// <param name="e"></param>
        public void ObjectDeleted_click(object sender, CommandContextEventArgs e)
        {
            // RemoveObject disposes the control's view after removing it.
            ITeachControl control = e.CommandContext.CommandParameter as ITeachControl;
            RemoveObject(TeachContext.AcitivePage, control);
        }

        /// <summary>
        /// 对象丢弃菜单点击
        /// </summary>
        /// <param name="e"></param>
        public void ObjectEscape_click(object sender, CommandContextEventArgs e)
        {
            // UndoObject only resets the page-add mode; the page and control passed in are not
            // used.
            ITeachControl control = e.CommandContext.CommandParameter as ITeachControl;
            UndoObject(TeachContext.AcitivePage, control);
        }

        /// <summary>
        /// 对象移动
        /// </summary>
        /// <param name="e"></param>
        public void ObjectMoved_click(object sender, CommandContextEventArgs e)
        {
        }

        /// <summary>
        /// 创建对象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ObjectCreate_click(object sender, CommandContextEventArgs e)
        {
            // Completes the insertion armed by a menu handler. CommandReturnValue becomes true
            // only when the user confirmed ControlNewBegin and the invoker ran. The pending entry
            // is cleared after either answer, but an exception thrown before that point leaves it
            // armed.
            bool Result = false;
            try
            {
                if (_objectCreate != null)
                {
                    ITeachControl control = null;
                    // The tuple's Item1 tells whether the user confirmed, and Item2 is the
                    // material name handed to CreateInvoker.
                    var materialName = _objectCreate.CreateType.ControlNewBegin();
                    if (materialName.Item1 && _objectCreate.CreateInvoker != null)
                    {
                        control = _objectCreate.CreateInvoker(materialName.Item2);
                        // ControlNewEnd receives the new control, which is null when AddObject
                        // failed.
                        _objectCreate.CreateType.ControlNewEnd(control);
                        DesginerManager.GetCurrentFrmPage().Refresh();
                        Result = true;
                    }
                    else
                    {
                        _logger.DebugFormat("取消对象创建:{0}", _objectCreate.CreateType.TeachControlMetaValue.DisplayName);
                    }

                    _objectCreate = null;
                }

            }
            catch (Exception ex)
            {
                _logger.WarnFormat("ObjectCreate_click:{0}", ex);
            }

            e.CommandContext.CommandReturnValue = Result;
        }

        /// <summary>
        /// 通过文件创建对象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ObjectCreateByFileName_Click(object sender, CommandContextEventArgs e)
        {
            // The parameter is either a plain file path or an object array of [path, title]; the
            // title waits in officetitle for the next AddObject. The file extension selects the
            // control type, and an unknown extension returns false. Otherwise the return value is
            // the new control, or null if adding failed.
            string fileName = null;
            if (e.CommandContext.CommandParameter.GetType() == typeof(Object[]))
            {
                Object[] objArray = (e.CommandContext.CommandParameter as Object[]);
                fileName = objArray[0] as string;
                officetitle = (objArray[1] as string);
            }
            else
            {
                fileName = e.CommandContext.CommandParameter as string;
            }

            // ExtName2ITeachControlType maps the file name's extension to a registered control
            // type.
            var controlType = TeachBus.ExtName2ITeachControlType(fileName);
            if (controlType == null)
            {
                e.CommandContext.CommandReturnValue = false;
                return;
            }

            var objBase = TeachBus.CreateObjectModelAction(controlType.TeachControlMetaValue.TypeID) as ObjectBaseAction;

            var control = AddObject(controlType.TeachControlMetaValue.TypeID, fileName, TeachContext.AcitivePage, null);
            // A Jhzt file opens its editor straight away, as Jhzt_click does.
            if (controlType.TeachControlMetaValue.TypeID == TeachControlMetas.TEACHCONTROL_TYPE_Jhzt.TypeID)
            {
                MyApp.CommandService.GlobalInvoke(StandardCommands.JhztObjCmd.EditCmd, control);
            }
            if (control != null)
            {
                // The model action loads the new model only when a control was created.
                objBase.Load(control.Model);
            }

            e.CommandContext.CommandReturnValue = control;
        }

        /// <summary>
        /// 对象右键菜单
        /// </summary>
        public UcRightContext ObjectRightContext
        {
            get { return _objectRightContext; }
        }
        UcRightContext _objectRightContext;

        public void ObjectRightContext_click(object sender, CommandContextEventArgs e)
        {
            // Both the control and the click location are read from the CommandParamters bag with
            // an empty key.
            CommandParamters cmdParamters = e.CommandContext.CommandParameter as CommandParamters;
            ITeachControl control = cmdParamters.GetParamter<ITeachControl>("");
            Point location = cmdParamters.GetParamter<Point>("");
            // The object is selected only when the designer actually showed the menu.
            if (DesginerManager.ShowRightContext(control, location))
            {
                SelectObject(control);
            }
        }

        #region 方法区域
        /// <summary>
        /// 刷新左侧栏的页码
        /// </summary>
        private System.Action<PageModel> LoadPerPage;

        /// <summary>
        /// ProjectAction builds the model of a new, empty project.
        /// </summary>
        private ProjectModel CreateProjectModel()
        {
            //构建工程Model
            ProjectAction action = new ProjectAction();
            return action.CreateProject();
        }

        /// <summary>
        /// Needs ActivieProject already set; the node points back to the project and is registered
        /// in its FlowImpl.
        /// </summary>
        private NodeModel CreateNodeModel()
        {
            NodeModel flowNode = new NodeModel();
            flowNode.ProjectModelValue = TeachContext.ActivieProject;
            TeachContext.ActivieProject.FlowImpl.AddRange(flowNode);
            return flowNode;
        }

        /// <summary>
        /// Only links the page to the active node. AddPage is what adds it to the node's PageImpl.
        /// </summary>
        private PageModel CreatePageModel()
        {
            _logger.Debug("创建页Model");
            PageModel pageModel = new PageModel();
            pageModel.NodeModelValue = TeachContext.ActivieNode;
            return pageModel;
        }

        /// <summary>
        /// 创建课件
        /// </summary>
        private void CreateProject()
        {
            // The context must exist before anything else because every TeachContext read goes
            // through TeachBus.TeachContext. The callback lets template UI apply templates through
            // ApplyTemplate. Bus listeners get ZenmeVexCreateNew once the project model is in
            // place.
            CreateTeachContext();                                                               //创建课件上下文
            TeachContext.ApplyTemplateCallBack = (t) => { ApplyTemplate(t); };                  //应用课件模版

            TeachContext.ActivieProject = CreateProjectModel();                                  //创建课件工程Model,并赋值给课件上下文

            TeachBus.SendProjectActon(ProjectActionType.ZenmeVexCreateNew);

            _logger.DebugFormat("新建工程:{0}", TeachContext.ActivieProject.Name);
        }

        /// <summary>
        /// 创建TeachContext
        /// </summary>
        private void CreateTeachContext()
        {
            // Replaces the bus context. The previous context is not disposed here; CloseProject
            // does that.
            TeachBus.TeachContext = new TeachContext();
        }

        void _teachContext_PageChanged(DorlaTo.Model.TeachModel.PageModel arg1, DorlaTo.Model.TeachModel.PageModel arg2, DorlaTo.ICore.ITeach.CoursewareState arg3)
        {
            if (arg1 != null)
            {
                Console.WriteLine("PageModel1:" + arg1.PageNumber);
            }
            if (arg2 != null)
            {
                Console.WriteLine("PageModel2:" + arg2.PageNumber);
            }
        }

        /// <summary>
        /// Loads a project by id into a new context. The factory opens the stored data into DbData,
        /// the project DAO builds the model, and listeners get ZenmeVexOpenAfter. Only the first
        /// flow node is used; its pages are loaded, and each page receives its objects. Then the
        /// template backgrounds are resolved, the project is made active, and LoadFlowNode shows
        /// the first page.
        /// </summary>
        private void OpenPoject(string prjId)
        {
            _logger.DebugFormat("备课打开操作> 打开工程:{0}", prjId);
            CreateTeachContext();
            TeachContext.ApplyTemplateCallBack = (t) => { ApplyTemplate(t); };


            TeachActionFactory factory = new TeachActionFactory();
            factory.DbData = factory.GetProjectAction.Open(prjId);

            // This project model is the one SaveProjectCore later writes back through the same DAO
            // types.
            ProjectModel project = factory.GetProjectDao.Load();
            //加载项目后要执行的动作                       
            TeachBus.SendProjectActon(ProjectActionType.ZenmeVexOpenAfter);

            NodeModel[] nodeModels = factory.GetFlowNodeDao.Load(project);
            if (nodeModels.Length < 1)
            {
                // Returning here leaves a context without an ActivieProject, so ProjectIsOpened is
                // true and CloseProject returns true immediately.
                return;
            }

            project.FlowImpl.AddRange(nodeModels);

            //Load 节点宫格
            NodeModel flowNode = nodeModels[0];     //目前只有一个节点
            // This back-link is set again in LoadFlowNode.
            flowNode.ProjectModelValue = project;

            PageModel[] pageModels = factory.GetPageDao.Load(flowNode);

            //把页挂到节点上
            flowNode.PageImpl.AddRange(pageModels);

            //把对象挂到页上
            foreach (PageModel page in pageModels)
            {
                // TabIndex is the Controls index SaveObject stored, so ascending order starts with
                // the frontmost object; indices 0, 1, 2 load as front, middle, back.
                var objects = factory.GetObjectBaseDao.Load(page).OrderBy(c => c.TabIndex);
                //从小大小进行挂载
                page.Objects.AddRange(objects);
            }

            //筛选出课件第一页的模版,背景模版
            PageModel page1Model = null;
            PageModel page2Model = null;

            // The first page feeds the template's Page0Model and the second, when present, feeds
            // Page1Model; ApplyTemplate uses Page0Model for page index 0 and Page1Model for all
            // later pages.
            PageImplModel _pageImp = project.FlowImpl.NodeList[0].PageImpl;

            page1Model = _pageImp.PageList[0];
            if (_pageImp.Count > 1)
            {
                page2Model = _pageImp.PageList[1];
            }
            TeachContext.ActivieProject = project;

            // Only when no template is current yet; CurrentTemplate otherwise carries over until
            // ApplyTemplate or Clear changes it.
            if (CurrentTemplate == null)
            {
                TemplateViewModel vModel = new TemplateViewModel();
                // The template is matched by the name SaveProjectCore stamped into TemplateNmae;
                // no match leaves CurrentTemplate null and skips the background setup.
                this.CurrentTemplate = vModel.DataSource.FirstOrDefault(t => t.Name == project.TemplateNmae);

                if (CurrentTemplate != null)
                {
                    // The first page's own background is used when loaded; otherwise the image is
                    // read from its ImagePath.
                    CurrentTemplate.Page0Model.BackgroundImageResource = page1Model.BackgroundImageResource == null ? FrmTemplate.GetResourceFromFile(page1Model.ImagePath) : page1Model.BackgroundImageResource;
                    if (page2Model == null)
                    {
                        // With a single page, the second template page uses the template's own
                        // BackgroundImagePath, falling back to the first page's ImagePath when
                        // that is null.
                        CurrentTemplate.Page1Model.BackgroundImageResource = FrmTemplate.GetResourceFromFile(CurrentTemplate.Page1Model.BackgroundImagePath == null ? page1Model.ImagePath : CurrentTemplate.Page1Model.BackgroundImagePath);
                    }
                    else
                    {
                        CurrentTemplate.Page1Model.BackgroundImageResource = page2Model.BackgroundImageResource == null ? FrmTemplate.GetResourceFromFile(page2Model.ImagePath) : page2Model.BackgroundImageResource;
                    }
                }
            }


            // Must follow the ActivieProject assignment, since LoadFlowNode and the page loading
            // it starts read the active project through the context.
            LoadFlowNode(project);

            _logger.DebugFormat("备课打开操作> 打开工程结束");
        }

        /// <summary>
        /// Returns true when there is nothing to close, or once the project has been closed, and
        /// false only when the user cancels the save prompt. Closing tells the bus, resets the page
        /// display to 0 of 0, clears the current page, removes an empty resource folder, and
        /// disposes the context.
        /// </summary>
        public bool CloseProject()
        {
            // Also covers a context left without a project by OpenPoject.
            if (TeachContext == null || TeachContext.ActivieProject == null)
            {
                return true;
            }
            _logger.DebugFormat("关闭工程:{0}", TeachContext.ActivieProject.Name);

            // isClosing true makes SaveProject ask the user about a dirty project instead of
            // saving silently.
            bool result = SaveProject(true);
            if (!result)
            {
                return false;
            }
            TeachBus.CloseProject();
            DesginerManager.ChangePage(this, 0, 0);
            DesginerManager.SetCurrentPage(null);

            //上一个工程只有一个页时，并且这个页被删除，那么文件夹会被创建
            DeleteEmptyResourcesDir();

            // Disposed last, after DeleteEmptyResourcesDir has read the resource folder from the
            // still-active project.
            TeachContext.Dispose();
            return true;
        }

        /// <summary>
        /// Deletes the project's resource folder only when no file exists anywhere beneath it. A
        /// folder holding only empty subfolders is removed, while one file at any depth keeps it.
        /// Failures are logged and do not stop the close.
        /// </summary>
        private void DeleteEmptyResourcesDir()
        {
            try
            {
                //课件的资源目录中没有任何文件时，删除该空目录
                if (TeachContext.ActivieProject != null)
                {
                    var dirId = TeachContext.ActivieProject.GetResurceCommidityIDDir();
                    // AllDirectories makes the file count recursive.
                    if (Directory.Exists(dirId) && Directory.GetFiles(dirId, "*.*", SearchOption.AllDirectories).Length == 0)
                    {
                        FileHelper.DeletePath(dirId);
                    }
                }
            }
            catch (Exception ex)
            {

                _logger.ErrorFormat("删除资源目录失败-", ex);
                //不影响继续执行
            }
        }

        /// <summary>
        /// 是否已经打开了课件
        /// </summary>
        public bool ProjectIsOpened
        {
            // True whenever any context object exists, even one whose ActivieProject is null.
            get { return TeachContext != null; }
        }

        /// <summary>
        /// Writes the whole project in order: template name, project record, every flow node with
        /// its pages and objects, cover file, project data, bus save, the cached book entry,
        /// temp-file cleanup, and the ZenmeVexSaveAfter notice. progress may be null, as
        /// SaveProject passes. Any exception is logged and thrown again; otherwise the result is
        /// true.
        /// </summary>
        public bool SaveProjectCore(object projectObj, WeifenLuo.WinFormsUI.Controls.ProgressBar.IProgress progress)
        {
            _logger.DebugFormat("备课保存操作> 开始");
            try
            {
                ProjectModel project = projectObj as ProjectModel;

                // The stored template name is what OpenPoject matches against later.
                if (CurrentTemplate != null)
                {
                    project.TemplateNmae = CurrentTemplate.Name;
                }

                // A fresh factory per save; its DAOs are shared by SaveFlowNode and SavePage
                // through the parameter.
                TeachActionFactory factory = new TeachActionFactory();

                //savemodel
                factory.GetProjectDao.Save(project, progress);

                //遍历节点，保存每个flowNode
                foreach (NodeModel flowNode in project.FlowImpl.NodeList)
                {
                    SaveFlowNode(flowNode, progress, factory);
                }

                // The cover file is made after all pages are saved.
                new ProjectAction().MakeCoverFile(project);
                factory.GetProjectAction.Save(factory.DbData);
                TeachBus.SaveProject();
                UpdateMemoryData(project);
                //删除临时文件
                DeleteTempFiles();
                // Listeners hear about the save only after the temp-file cleanup has finished.
                TeachBus.SendProjectActon(ProjectActionType.ZenmeVexSaveAfter);

                // When the course list is the active host, its module is clicked with
                // "moduleTeach?refresh", the string that string.Format builds here.
                if (FacadeExtension.UILayer(MyApp.Facade).MainUI.ActiveHostName == "FrmFrmCourseList")
                {
                    ((IMainViewService)FacadeExtension.UILayer(MyApp.Facade).MainUI).PerformClick(string.Format("{0}?refresh", "moduleTeach"));
                }
                
                
            }
            catch (Exception ex)
            {
                _logger.DebugFormat("备课保存操作> 异常:{0}-{1}", ex.Message, ex.StackTrace);
                throw ex;
            }
            _logger.DebugFormat("备课保存操作> 结束");
            return true;

        }

        /// <summary>
        /// Copies the saved commodity data onto the cached book with the same id, so that cache
        /// holds the saved values; when there is no cached entry, nothing changes.
        /// </summary>
        private static void UpdateMemoryData(ProjectModel project)
        {
            var book = CommityService.Instance.FindCommityByid(project.commidity.id);
            if (book != null)
            {
                book.commidity = project.commidity;
                book.CommidityEx = project.CommidityEx;
            }
        }

        /// <summary>
        /// Returns true to let the caller go on (saved, nothing to save, or declined) and false to
        /// stop it (cancelled). When not closing, a named dirty project saves without a prompt.
        /// When closing, the prompt always appears, and answering No also clears IsDirty.
        /// </summary>
        public bool SaveProject(bool isClosing)
        {
            // EnableSave is false while ErrorControlNum is not 0. The error box is shown and true
            // is returned, so a caller such as CloseProject carries on without saving.
            if (!EnableSave)
            {
                //针对有控件类型保存异常报错的情况，来拒绝课件保存任何功能操作
                MessageBoxDlg errorDlg = new MessageBoxDlg();
                errorDlg.InitialData(ResHelper.GetValue<string>("frmZenmeVex.savedialog.errortext", "有环境不支持的对象，无法保存工程？"), ResHelper.GetValue<string>("frmZenmeVex.savedialog.errortip", "错误提示"),
                                MessageBoxButtons.OK, MessageBoxDlgIcon.Question);

                errorDlg.ShowDialog();
                return true;
            }

            // With no active node or zero pages there is nothing to save, and the caller may
            // proceed.
            if (TeachContext.ActivieNode == null || TeachContext.ActivieNode.PageTotal == 0)
            {
                return true;
            }
            ProjectModel project = TeachContext.ActivieProject;
            //如果课件没有保存
            if (project.IsDirty)
            {
                // Yes means save without asking, unless the closing case below turns it into No to
                // force the prompt.
                DialogResult saveResult = DialogResult.Yes;

                if (isClosing)
                {
                    saveResult = DialogResult.No;
                }

                //如果没有保存过，那么取个名保存
                if (string.IsNullOrEmpty(project.Name))
                {
                    // The dialog's answer replaces saveResult: No returns true without saving,
                    // Cancel returns false, and Yes saves at once under the entered name.
                    FrmSaveDialog dlg = new FrmSaveDialog(ResHelper);
                    saveResult = dlg.ShowDialog(TeachDesginer);
                    // A No result is logged as an unusable name, and the caller still proceeds.
                    if (saveResult == DialogResult.No)
                    {
                        _logger.DebugFormat("工程名称不规范,请您重新起一个名称->{0}", dlg.ReturnValue);
                        return true;
                    }
                    else if (saveResult == DialogResult.Cancel)
                    {
                        return false;
                    }

                    project.Name = dlg.ReturnValue;

                }

                // Reached for a named project when closing, or when the name dialog gave some
                // other result; the Yes/No/Cancel prompt decides.
                if (saveResult != DialogResult.Yes)
                {
                    MessageBoxDlg dlg = new MessageBoxDlg();
                    dlg.InitialData(ResHelper.GetValue<string>("frmZenmeVex.savedialog.content", "课件已更改，是否要保存当前课件？"), ResHelper.GetValue<string>("frmZenmeVex.tip", "提示"),
                        MessageBoxButtons.YesNoCancel, MessageBoxDlgIcon.Question);
                    saveResult = dlg.ShowDialog();
                }


                //如果保存项目
                if (saveResult == DialogResult.Yes)
                {

                    DebugHelper.PerformanceCounter("性能测试-保存课件按钮开始");
                    //保存工程PNG
                    SaveAllPagesThumb(project);

                    // The save runs synchronously here without a progress form, unlike the export
                    // path.
                    SaveProjectCore(project, null);
                    TeachContext.ActivieProject.IsDirty = false;

                    SelectedPage(TeachContext.AcitivePage);

                    DebugHelper.PerformanceCounter("性能测试-保存课件按钮结束");
                }
                else
                {
                    if (saveResult == DialogResult.No)
                    {
                        // Only the closing case clears the dirty flag on No, so a later check
                        // during the close does not ask again.
                        if (isClosing)
                        {
                            TeachContext.ActivieProject.IsDirty = false;
                        }
                        return true;
                    }

                    // Cancel or any other answer stops the caller.
                    return false;
                }
            }
            return true;
        }

        #region flowNode

        /// <summary>
        /// Makes the new node active and binds the designer's thumbnail list to the node's
        /// ThumbsModelList, so the thumbnails follow the node's pages.
        /// </summary>
        private void AddFlowNode()
        {
            TeachContext.ActivieNode = CreateNodeModel();
            _logger.DebugFormat("新建节点:{0}", TeachContext.ActivieNode.NodeNumber);
            DesginerManager.BindingThumbList(TeachContext.ActivieNode.PageImpl.ThumbsModelList);
        }

        private bool RemoveFlowNode(NodeModel flowNode)
        {
            _logger.DebugFormat("关闭节点:{0}", flowNode.NodeNumber);

            flowNode.PageImpl.PageList.Clear();

            TeachContext.ActivieProject.FlowImpl.Remove(flowNode);
            TeachContext.ActivieNode = null;

            DesginerManager.ClearFlowNode();
            return true;
        }

        /// <summary>
        /// 装载节点
        /// </summary>
        /// <param name="projectModel"></param>
        private void LoadFlowNode(ProjectModel projectModel)
        {

            // Only the first node is loaded. The designer is told the display starts at page 1 of
            // the node's PageTotal.
            if (projectModel == null)
            {
                return;
            }
            _logger.DebugFormat("备课打开操作> 装载节点");

            List<NodeModel> nodeList = projectModel.FlowImpl.NodeList;
            if (nodeList.Count < 1)
            {
                return;
            }

            //Load 节点宫格
            NodeModel flowNode = nodeList[0];     //目前只有一个节点
            flowNode.ProjectModelValue = projectModel;

            // The node must be active before LoadPage, whose per-page loader and ShowPage read
            // TeachContext.ActivieNode.
            TeachContext.ActivieNode = flowNode;
            DesginerManager.BindingThumbList(TeachContext.ActivieNode.PageImpl.ThumbsModelList);
            LoadPage(flowNode);
            // For example, a node with 4 pages shows as page 1 of 4.
            DesginerManager.ChangePage(this, 1, flowNode.PageTotal);

        }

        /// <summary>
        /// 保存工程PNG
        /// </summary>
        /// <param name="project"></param>
        private void SaveAllPagesThumb(ProjectModel project)
        {
            // Pages that never got a form are skipped inside SavePageThumb, so only opened pages
            // receive new thumbnails.
            for (int i = 0; i < project.FlowImpl.NodeList.Count; i++)
            {
                var node = project.FlowImpl.NodeList[i];
                foreach (var page in node.PageImpl.PageList)
                {
                    SavePageThumb(page);
                }
            }
        }

        /// <summary>
        /// 保存节点信息
        /// </summary>
        /// <param name="flowNode"></param>
        /// <param name="progress"></param>
        /// <returns></returns>
        private void SaveFlowNode(NodeModel flowNode, WeifenLuo.WinFormsUI.Controls.ProgressBar.IProgress progress, TeachActionFactory actionFactory)
        {
            // Saves the node record first, then each page in list order with the same factory, and
            // refreshes the designer's page at the end.
            if (flowNode == null)
            {
                return;
            }
            _logger.DebugFormat("备课保存操作> 保存节点:{0}-{1}", flowNode.NodeNumber, flowNode.Teach_flow_node.id);
            actionFactory.GetFlowNodeDao.Save(flowNode, progress);

            int pageTotal = flowNode.PageImpl.PageList.Count();

            for (int i = 0; i < flowNode.PageImpl.PageList.Count; i++)
            {
                PageModel pageModel = flowNode.PageImpl.PageList[i];
                SavePage(pageModel, progress, actionFactory);
            }
            DesginerManager.RefreshPage();
        }

        #endregion

        #region page
        /// <summary>
        /// 根据页码数返回页对象
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <returns></returns>
        private PageModel GetPageByPageNumber(int pageNumber)
        {
            // Page numbers are 1-based here; ClosePage reads page n as PageList[n - 1].
            return TeachContext.ActivieNode.PageImpl.FindPageByPageNumber(pageNumber);
        }

        /// <summary>
        /// The new page is appended to the active node and selected, which creates and shows its
        /// form.
        /// </summary>
        private void AddPage()
        {
            PageModel page = CreatePageModel();
            TeachContext.ActivieNode.PageImpl.AddRange(page);
            SelectedPage(page);
            _logger.DebugFormat("新建页:{0}", page.PageNumber);

        }

        /// <summary>
        /// 显示页
        /// </summary>
        /// <param name="flowNode"></param>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        private FrmPage ShowPage(NodeModel flowNode, PageModel pageModel)
        {
            // Sets the active page first. An existing form is reused; a new one gets the current
            // template and runs LoadPerPage to build its objects, so objects of an opened project
            // load lazily, page by page, as each is first shown. LoadPerPage stays null until
            // LoadPage has run.
            _logger.DebugFormat("显示页:{0}", pageModel.PageNumber);
            TeachContext.AcitivePage = pageModel;
            pageModel.NodeModelValue = flowNode;
            var frmPage = DesginerManager.GetFrmPageByModel(pageModel);
            if (frmPage == null)
            {
                frmPage = DesginerManager.CreatePageForm(pageModel);
                UpdateFormByTemplate(frmPage, this.CurrentTemplate);
                if (LoadPerPage != null)
                {
                    LoadPerPage(pageModel);
                }
            }
            DesginerManager.ShowPage(this, flowNode, frmPage);
            return frmPage;
        }

        /// <summary>
        /// 关闭页
        /// </summary>
        /// <param name="flowNode"></param>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        private void ClosePage(NodeModel flowNode, PageModel pageModel)
        {
            _logger.DebugFormat("关闭页:{0}", pageModel.PageNumber);
            // Picks the page to show after the close. Closing the current last page moves back one
            // and closing the current page anywhere else moves forward one, while closing a
            // non-current page keeps the active page. With 3 pages, closing page 3 selects
            // PageList[1] and closing page 2 selects PageList[2]; closing a lone page 1 clears the
            // current page.
            int oriPageNumber = 0;
            PageModel selectPageModel = TeachContext.AcitivePage;

            // The form is looked up before the model leaves the node, because
            // DesginerManager.ClosePage needs it afterwards.
            var frm = DesginerManager.GetFrmPageByModel(pageModel);
            //关闭的是当前页
            if (pageModel.PageNumber == TeachContext.AcitivePage.PageNumber)
            {
                //如果是最后一页，定向为前一页
                if (pageModel.PageNumber == flowNode.PageImpl.PageList.Count)
                {
                    oriPageNumber = pageModel.PageNumber - 1;
                    if (oriPageNumber > 0)
                    {
                        selectPageModel = flowNode.PageImpl.PageList[oriPageNumber - 1];
                    }
                    else
                    {
                        oriPageNumber = 0;
                        DesginerManager.SetCurrentPage(null);
                    }
                }
                else
                {
                    oriPageNumber = pageModel.PageNumber + 1;
                    if (oriPageNumber <= flowNode.PageImpl.Count)
                    {
                        //定向为后一页
                        selectPageModel = flowNode.PageImpl.PageList[oriPageNumber - 1];
                    }
                    else
                    {
                        oriPageNumber = 0;
                        DesginerManager.SetCurrentPage(null);
                    }
                }
            }

            //从FlowNode中移除当前页
            flowNode.PageImpl.Remove(pageModel);

            DesginerManager.ClosePage(flowNode, frm);

            // The number is read after Remove, so it reflects whatever numbering the removal
            // leaves behind.
            oriPageNumber = selectPageModel.PageNumber;

            Console.WriteLine("pageNumber->" + oriPageNumber);

            // A number of 0 or less resets the display to 0 of 0 and clears the active page.
            if (oriPageNumber > 0)
            {
                SelectedPage(selectPageModel);
            }
            else
            {
                DesginerManager.ChangePage(this, 0, 0);
                TeachContext.AcitivePage = null;
            }
        }

        /// <summary>
        /// 选中页
        /// </summary>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        public FrmPage SelectedPage(PageModel pageModel)
        {
            // Shows the page, then makes whatever control its overlay has selected the active
            // object; ActiveObject(null) clears it when nothing is selected.
            _logger.DebugFormat("选中页:{0}", pageModel.PageNumber);
            FrmPage frmPage = ShowPage(TeachContext.ActivieNode, pageModel);          //先显示
            ITeachControl control = frmPage.UIOverLay.SelectedControl as ITeachControl;
            TeachContext.ActivieObject = DesginerManager.ActiveObject(control);
            return frmPage;
        }
        /// <summary>
        /// 加载页
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private bool LoadPage(NodeModel node)
        {
            // Installs LoadPerPage, which captures this node, then builds, templates and shows
            // only the first page's form and loads its objects directly, since ShowPage runs the
            // loader only for forms it creates itself. Later pages load their objects when
            // ShowPage first creates their forms.
            if (node == null)
            {
                return false;
            }
            _logger.DebugFormat("备课打开操作> 装载页");


            // Before loading, the loader re-links each page to the captured node and makes it the
            // active page.
            LoadPerPage = (page) =>
            {
                if (page != null)
                {
                    page.NodeModelValue = node;
                    TeachContext.AcitivePage = page;
                    LoadObject(page);
                }
            };

            //load 页
            PageModel pageModel = node.PageImpl.PageList[0];
            FrmPage frmPage = DesginerManager.CreatePageForm(pageModel);
            UpdateFormByTemplate(frmPage, CurrentTemplate);
            DesginerManager.ShowPage(this, node, frmPage);
            LoadPerPage(pageModel);
            return true;
        }

        /// <summary>
        /// 保存页面缩略图
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        private bool SavePageThumb(PageModel page)
        {
            // Returns true without capturing when the page has no form; the page keeps whatever
            // thumbnail it had. Returns false when the capture yields no bitmap.
            FrmPage frmPage = DesginerManager.GetFrmPageByModel(page);
            if (frmPage == null)
            {
                return true;
            }

            ControlContainer sender = frmPage.TeachPage;
            // PrintWindow1 draws the page container into a new bitmap.
            Bitmap bma = PrintWindow1(sender);
            if (bma == null)
            {
                return false;
            }
            // The bus name service builds the new thumbnail path, SetThumb records it on the page,
            // and the PNG is then saved at ImagePath with backslashes changed to the platform
            // separator.
            string path = FacadeExtension.BusLayer(MyApp.Facade).NameService.GeneratePageThumbPath(TeachContext.ActivieProject, page);
            page.SetThumb(path);
            //保存图片          
            bma.Save(page.ImagePath.Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Png);
            bma.Dispose();

            //清除旧的截图
            try
            {
                DirectoryInfo dir = new DirectoryInfo(TeachContext.ActivieProject.ThumbsDir);
                // For example, if GetPageNumberMehotd returns "3", the pattern "3_*" matches every
                // thumbnail of that page, and all but the new one are deleted; errors during
                // cleanup are ignored.
                string matchName = page.GetPageNumberMehotd() + "_*";
                var files = dir.GetFiles(matchName);
                foreach (var file in files)
                {
                    if (file.FullName != path)
                        file.Delete();
                }
            }
            catch (Exception)
            {
            }

            _logger.DebugFormat("保存页:{0}-{1}-生成缩略图:{2}", page.PageNumber, page.Teach_page.id, page.ImagePath);
            return true;
        }

        /// <summary>
        /// 备课中的保存课件，可以在当前页没有打开的状态下进行
        /// </summary>
        /// <param name="page"></param>
        /// <param name="progress"></param>
        /// <param name="actionFactory"></param>
        /// <returns></returns>
        private bool SavePage(PageModel page, WeifenLuo.WinFormsUI.Controls.ProgressBar.IProgress progress, TeachActionFactory actionFactory)
        {
            // A page DAO write happens only with a factory. With an open form, each child control
            // goes through SaveObject, which records its z-order; without a form, the stored
            // models are written through the factory as they are.
            if (page == null)
            {
                return false;
            }
            _logger.DebugFormat("备课保存操作> 保存页:{0}-{1}", page.Index, page.Teach_page.id);
            if (actionFactory != null)
                actionFactory.GetPageDao.Save(page);

            FrmPage frmPage = DesginerManager.GetFrmPageByModel(page);
            if (frmPage == null)
            {
                foreach (TeachObjectBase obj in page.Objects)
                {
                    actionFactory.GetObjectBaseDao.Save(obj);
                }
                return true;
            }

            // Every child of TeachPage is cast to ITeachControl, so each must implement it.
            foreach (Control control in frmPage.TeachPage.Controls)
            {
                var objModel = ((ITeachControl)control).Model;
                SaveObject(control as ITeachControl, actionFactory);
            }

            return true;
        }
        #endregion

        #region object operator

        /// <summary>
        /// Saves the clipboard bitmap to a temp file, adds it as a "Picture" object, deletes the
        /// temp file, and clears the system clipboard. The return is null when no bitmap is
        /// present.
        /// </summary>
        private ITeachControl AddPictureFromClipboard(PageModel page, params object[] paramters)
        {
            // Mono gives no data object for an empty clipboard: nothing was copied.
            var data = System.Windows.Forms.Clipboard.GetDataObject();
            if (data == null || !data.GetDataPresent(typeof(Bitmap)))
            {
                return null;
            }

            string fileName = null;
            if (data != null)
            {
                Bitmap image = (Bitmap)data.GetData(typeof(Bitmap));
                // GetTempFileName receives "1.bmp" as its name argument.
                fileName = FileHelper.GetTempFileName("1.bmp");
                image.Save(fileName);
                image.Dispose();
            }

            // The temp file is deleted as soon as AddObject returns, whether or not adding
            // succeeded.
            var return_ = AddObject("Picture", fileName, page, paramters);
            FileHelper.DeleteFile(fileName);
            System.Windows.Forms.Clipboard.Clear();
            return return_;
        }
        /// <summary>
        /// 添加对象
        /// </summary>
        /// <param name="controlTypeID"></param>
        /// <param name="materialFileName"></param>
        /// <param name="page"></param>
        /// <param name="paramters"></param>
        /// <returns></returns>
        private ITeachControl AddObject(string controlTypeID, string materialFileName, PageModel page,
                        params object[] paramters)
        {
            // Turns a material file into a resource, then into a model and a control. The resource
            // takes its type, display name, default extension, owning project and title from here.
            // Only the first created resource is used, and any failure is logged and returns null.
            ITeachControlType type = TeachBus.TeachControlTypeFactory.FindITeachControlTypeByContractName(controlTypeID);
            try
            {
                string[] paramterPath = { materialFileName };
                ResourceParam rm = new ResourceParam()
                {
                    MediaTypeId = controlTypeID,
                    MediaTypeName = type.TeachControlMetaValue.DisplayName,
                    BookModel = TeachContext.ActivieProject,
                    DefExtName = type.TeachControlMetaValue.DefExtName,
                    Title = officetitle == null ? "" : officetitle.ToString()
                };

                // Cleared before the resource is created, so the title is consumed even when
                // creation fails.
                officetitle = null;
                List<ResourceBase> res = new ResourceService().CreateResourcesWithProgress(paramterPath, rm, null);

                // With a single path in paramterPath, res[0] is the resource made from
                // materialFileName.
                return AddObject(controlTypeID, res[0], page, paramters);
            }
            catch (Exception ex)
            {
                _logger.DebugFormat("系统异常:{0}", ex);
                return null;
            }
        }

        /// <summary>
        /// 批量添加对象.
        /// 主要用于从文本导入时创建对象
        /// </summary>
        /// <param name="controlTypeID"></param>
        /// <param name="materialFileNames"></param>
        /// <param name="page"></param>
        /// <param name="paramters"></param>
        /// <returns></returns>
        private List<ITeachControl> AddObjects(string controlTypeID, string[] materialFileNames, PageModel page,
                            params object[] paramters)
        {
            // Adds one object per file in input order; a failed file adds a null entry, so list
            // positions match the input.
            List<ITeachControl> controlList = new List<ITeachControl>();

            foreach (var fileName in materialFileNames)
            {
                var control = AddObject(controlTypeID, fileName, page, paramters);
                controlList.Add(control);
            }

            return controlList;
        }

        private ITeachControl AddObject(string controlTypeID, ResourceBase res, PageModel page,
                    params object[] paramters)
        {
            //先维护Model
            try
            {
                // The factory builds a model of the given type around the resource for this page.
                TeachObjectBase model = TeachBus.TeachControlTypeFactory.ModelInstanceNew(controlTypeID, res, page, paramters);

                return AddObject(controlTypeID, model, page, paramters);
            }
            catch (Exception ex)
            {
                _logger.DebugFormat("yichang:{0}", ex);
                return null;
            }
        }

        private ITeachControl AddObject(string controlTypeID, TeachObjectBase model, PageModel page, params object[] paramters)
        {
            // Creates the control for the model's resource file, adds the model to the page, and
            // places the control on the designer page. The model becomes the active object. Any
            // exception is logged and returns null.
            try
            {

                //再维护控件
                ITeachControl control = TeachBus.TeachControlTypeFactory.ControlInstanceNew(controlTypeID, model.ResourceModel.GetFullFileName(), paramters);
                _logger.DebugFormat("添加对象:{0}", model.Name);
                // The model joins the page even when the control factory returned null.
                page.AddObject(model);

                // When the factory's control carries a different model, the given one replaces it
                // and DataBinding rebinds the control to it.
                if (control != null && control.Model != model)
                {
                    control.Model = model;
                    control.DataBinding();
                }
                // Done after the model is in the page, so the page and designer agree on the
                // object.
                DesginerManager.AddControl(page, control);
                //控制展示出右击菜单时的编辑对象删除按钮、还原按钮是否应该显示
                TeachContext.ActivieObject = model;

                return control;
            }
            catch (Exception ex)
            {
                _logger.WarnFormat("xxxxxxxxxxx异常:{0}", ex);
                return null;
            }
        }

        private ITeachControl AddObject(ITeachControl control, PageModel page)
        {
            // The paste path: the control already exists, so only the model is added to the page
            // and the designer places the control.
            _logger.DebugFormat("添加对象:{0}", control.Model.Name);
            page.AddObject(control.Model);
            DesginerManager.PasteObjectControl(control, page);
            //控制展示出右击菜单时的编辑对象删除按钮、还原按钮是否应该显示
            TeachContext.ActivieObject = control.Model;
            return control;
        }

        /// <summary>
        /// 装载对象
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public bool LoadObject(PageModel page)
        {
            // Each object goes through AddObject, which makes its model the active object, so
            // after loading the active object is the last one placed, the frontmost.
            _logger.DebugFormat("备课打开操作> 装载对象");
            // Objects come in saved order, the top one first; each is placed in front of those
            // before it, so they are placed from the bottom one up.
            foreach (var obj in page.Objects.AsEnumerable().Reverse())
            {
                // No extra parameters are passed, unlike menu insertion; the model itself carries
                // its state.
                AddObject(obj.ObjTypeID, obj, page, null);
            }
            // a loaded object is in its place already, not one that the next click places
            FrmPage frmPage = DesginerManager.GetFrmPageByModel(page);
            if (frmPage != null) frmPage.ControlAdding = null;
            return true;
        }

        /// <summary>
        /// 保存对象
        /// </summary>
        /// <param name="control"></param>
        /// <param name="actionFactory"></param>
        /// <returns></returns>
        public bool SaveObject(ITeachControl control, TeachActionFactory actionFactory)
        {
            // Records the control's place in its parent's Controls as TabIndex, where 0 is
            // frontmost, then has SaveData write its state to the model. The DAO write happens
            // only when a factory is given. A null control returns false.
            if (control != null)
            {
                //确定对象层次
                _logger.DebugFormat("备课保存操作> 保存对象:{0}-{1}", control.Model.Name, control.Model.ObjTypeID);
                control.Model.TabIndex = control.View.Parent.Controls.IndexOf(control.View);
                control.SaveData();
                if (actionFactory != null)
                    actionFactory.GetObjectBaseDao.Save(control.Model);
                return true;
            }
            return false;
        }

        private void SelectObject(ITeachControl control)
        {
            // The context and the designer are updated together, so the edit frame and the active
            // model refer to the same object.
            TeachContext.ActivieObject = control.Model;
            DesginerManager.ActivieOjectControl(control);
        }

        private void UndoObject(PageModel page, ITeachControl control)
        {
            // Only resets page-add mode; nothing is removed.
            DesginerManager.SetPageAddState(false);
        }

        private void RemoveObject(PageModel page, ITeachControl control, bool isDisposed = true)
        {
            if (control == null)
                return;

            _logger.DebugFormat("删除对象:{0}", control.Model.Name);
            // The model removed from the page is the context's active object, not read from
            // control. Right-click selection sets it to this control's model.
            TeachObjectBase model = TeachContext.ActivieObject;
            TeachContext.ActivieObject = null;
            DesginerManager.RemoveObjectControl(page, control);
            if (model != null)
            {
                page.RemoveObjectRange(model);
            }
            // Cut passes false so the view stays alive while its clone sits in the clipboard.
            if (isDisposed)
                control.View.Dispose();
        }

        private void CutObject(PageModel page, ITeachControl control)
        {
            if (control == null)
                return;
            // SaveData runs first, so the clone taken next includes the control's latest edits.
            _logger.DebugFormat("剪切对象:{0}", control.Model.Name);
            control.SaveData();
            IObjectBaseAction objBase = TeachBus.CreateObjectModelAction(control.ControlType.TeachControlMetaValue.TypeID);
            _clipboard.CopyDataMethodType = "cut";
            _clipboard.CopyDataType = control.ControlType;
            _clipboard.CopyData = objBase.CloneObject(control.Model, TeachContext.AcitivePage);  //深拷贝
            // The original leaves the page; the clone made above is what a later paste inserts.
            RemoveObject(page, control, false);
        }

        private void CopyObject(PageModel page, ITeachControl control)
        {
            if (control == null)
                return;
            // Only a reference to the live model is stored. The clone is made at paste time, so
            // edits made between copy and paste appear in the pasted object.
            _logger.DebugFormat("复制对象:{0}", control.Model.Name);
            control.SaveData();
            _clipboard.CopyDataMethodType = "copy";
            _clipboard.CopyDataType = control.ControlType;
            _clipboard.CopyData = control.Model;
            //接下来要保持control的状态，以便后续在粘贴进行深拷贝
        }

        private void PasteObject(PageModel page)
        {
            // "cut" inserts the clone stored at cut time, "copy" clones the stored model now, and
            // any other mode does nothing. The clipboard is emptied, so each cut or copy pastes
            // once, and the new control is offset 20 pixels right and down.
            _logger.DebugFormat("粘贴对象");
            if (Clipboard.CopyData == null)
                return;

            string controlTypeID = Clipboard.CopyDataType.TeachControlMetaValue.TypeID;
            TeachObjectBase originModel = Clipboard.CopyData;
            TeachObjectBase model = null;
            IObjectBaseAction objBase = TeachBus.CreateObjectModelAction(controlTypeID);
            switch (Clipboard.CopyDataMethodType)
            {
                case "cut":
                    model = originModel;
                    break;
                case "copy":
                    model = objBase.CloneObject(originModel, TeachContext.AcitivePage);
                    break;
                default:
                    return;
            }
            // The model is re-pointed at the target page, which may differ from the source page.
            model.PageModel = page;
            //创建对象控件
            string materialFilePath = (originModel.ResourceModel).GetFullFileName();
            // The control is built from the original model's resource file, the same file for both
            // cut and copy.
            ITeachControl control = TeachBus.TeachControlTypeFactory.ControlInstanceNew(controlTypeID, materialFilePath, null);
            control.Model = model;
            Clipboard.CopyData = null;    //清空粘贴板

            if (control == null)
                return;
            AddObject(control, page);
            control.DataBinding();
            // For example, a control at (100, 50) ends up at (120, 70).
            control.View.Location += new Size(20, 20);
        }

        #endregion

        #region 业务逻辑

        private void GetChapterByPageIndex(object sender, ChapterEventArgs e)
        {
            IChapterNode node = TeachContext.ActivieNode;
            e.ChapterNode = node;
        }

        /// <summary>
        /// 截取指定句柄所在窗体的快照    不能WebKit窗体截图
        /// </summary>
        /// <param name="frm">进行截图的窗体</param>
        /// <returns></returns>
        private Bitmap PrintWindow(System.Windows.Forms.Control frm)
        {
            // Captures through Win32Helper.CaptureControl. A null control gives null, and a
            // capture error is logged with the last Win32 error code and thrown again.
            _logger.Debug("生成缩略图");

            if (frm == null) return null;

            try
            {
                return Win32Helper.CaptureControl(frm);
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("print window 错误代码：{0}-{1}", Marshal.GetLastWin32Error(), ex);
                throw;
            }

        }

        private Bitmap PrintWindow1(ControlContainer cc)
        {
            // Used for page thumbnails. TeachBus.IsPrinting is set for the duration of the
            // capture.
            _logger.Debug("生成缩略图");
            if (cc == null) return null;

            try
            {
                TeachBus.IsPrinting = true;
                var graphics = cc.CreateGraphics();
                // The bitmap has the container's size and is created compatible with the
                // container's Graphics.
                var bitmap = new Bitmap(cc.Size.Width, cc.Size.Height, graphics);
                var graphics1 = Graphics.FromImage(bitmap);
                IntPtr hdc = graphics1.GetHdc();
                // The window is first printed into the bitmap's device context, then cc.Print
                // draws onto the same Graphics and HDC.
                bool result = Win32Helper.PrintWindowSafe(cc.Handle, hdc, 0);

                cc.Print(graphics1, hdc);
                // The HDC must be released before the Graphics is disposed or the bitmap is used;
                // GDI+ blocks drawing while it is held.
                graphics1.ReleaseHdc(hdc);
                graphics1.Dispose();
                graphics.Dispose();
                TeachBus.IsPrinting = false;
                return bitmap;
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("print window 错误代码：{0}-{1}", Marshal.GetLastWin32Error(), ex);
                throw;
            }
        }


        #endregion

        #region 对象初始化
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="zenmevex"></param>
        public void Init(DorlaTo.Teach.View.FrmZenmeVex zenmevex)
        {
            // Must run before any handler that uses the designer managers, the clipboard or the
            // context menus; each of them receives this view model.
            TeachDesginer = zenmevex;
            WindowManager = new TeachWindowManager(this);
            DesginerManager = new TeachDesginerManager(this);
            _clipboard = new TeachClipboard();
            _objectRightContext = new UcRightContext(this);
            _pageRightContext = new UcPageRightContext(this);
        }

        /// <summary>
        /// 释放,释放时注意事件。如果释放以后大量事件仍然在执行行进行监听，即使释放也有可能发生内存泄漏。
        /// 为了防止mainform的invoke调用，在相关界面关闭后，FormClosed事件触发以后，ClearModuleResource要调用Dispose释放
        /// </summary>
        private void ControlDispose(System.Windows.Forms.Control c)
        {
            // When called from a thread other than the control's own, the call queues itself on
            // the control's UI thread with BeginInvoke and returns; the queued call then disposes
            // there.
            if (c == null)
                return;

            if (c.InvokeRequired)
            {
                c.BeginInvoke(new Action<System.Windows.Forms.Control>(ControlDispose), c);
                return;
            }
            c.Dispose();
        }

        /// <summary>
        /// 释放
        /// </summary>
        public void Clear()
        {
            #region 释放部分
            // Disposes managers, menus and bus state first, then nulls every reference so this
            // view model holds nothing. After this the TeachContext and TypeFactory getters return
            // null.
            ResHelper_Dispose();

            ControlDispose(_objectRightContext);
            ControlDispose(_pageRightContext);

            if (WindowManager != null) WindowManager.Dispose();
            if (DesginerManager != null) DesginerManager.Dispose();
            if (CommanderManager != null) CommanderManager.Dispose();

            if (TeachBus != null)
                TeachBus.Clear();

            #endregion
            RecordManager = null;
            ImageManager = null;
            CurrentTemplate = null;
            CourseDesginer = null;
            TeachDesginer = null;
            WindowManager = null;
            DesginerManager = null;
            CommanderManager = null;
            TeachBus = null;
            GetScaleFactorCallback = null;
            LoadPerPage = null;
            _template = null;
            _clipboard = null;
            _objectCreate = null;
            _objectRightContext = null;
            _pageRightContext = null;

        }
        #endregion

        #region Ucl目录路径
        /// <summary>
        /// Returns the remembered .ucl folder, creating it when missing. If creation fails, for
        /// example on a null path, the application root is returned instead and is not created.
        /// </summary>
        private string GetUclDir()
        {
            string dir = DorlaTo.Common.Global.GlobalVariant.Instance.UserConfig.UclPath;
            if (!Directory.Exists(dir))
            {
                try
                {
                    Directory.CreateDirectory(dir);
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("打开ucl目录错误:{0}", ex);
                    dir = DorlaTo.Common.Global.GlobalVariant.Instance.ApplicationRootPath;
                }
            }

            return dir;
        }

        /// <summary>
        /// Updates the global config and writes it through the user config DAO at once.
        /// </summary>
        private void SaveUclDir(string path)
        {
            DorlaTo.Common.Global.GlobalVariant.Instance.UserConfig.UclPath = path;
            FacadeExtension.DaoLayer(MyApp.Facade).CreateUserConfigDao().SaveUserConfig(DorlaTo.Common.Global.GlobalVariant.Instance.UserConfig);
        }
        #endregion

        #region 删除临时文件
        /// <summary>
        /// Deletes files in the project's resource folder whose name without extension matches no
        /// file name the database lists for this commodity. With "abc" in the database, abc.png
        /// stays and tmp1.png goes. Only the top level is scanned, the comparison is exact and
        /// case-sensitive, and a failed delete is logged and skipped.
        /// </summary>
        private void DeleteTempFiles()
        {
            //获取当前工程下数据库中所有 文件名(不是文件全路径名)
            List<string> fileNames = FacadeExtension.DaoLayer(MyApp.Facade).CreateResourceDao().GetFileNamesByCommId(TeachContext.ActivieProject.commidity.id).ToList();

            //获取当前工程下ProjectID\resources目录下的所有文件全路径名
            string resource = TeachContext.ActivieProject.GetUserResourceDir();
            // Directory.GetFiles throws when the folder is missing, and that exception reaches
            // SaveProjectCore's catch.
            string[] tempFiles = Directory.GetFiles(resource);

            foreach (string tempFile in tempFiles)
            {
                bool isClear = true;
                foreach (string fileName in fileNames)
                {
                    //如果文件夹下的名称 ==  数据库中保存的文件名， 则不被删除
                    if (Path.GetFileNameWithoutExtension(tempFile) == fileName)
                    {
                        isClear = false;
                        break;
                    }
                }
                if (isClear)
                {
                    if (File.Exists(tempFile))
                    {
                        try
                        {
                            File.Delete(tempFile);
                        }
                        catch (Exception ex)
                        {
                            _logger.ErrorFormat("删除备课无用文件{0}", ex.ToString());
                        }

                    }
                }
            }
        }
        #endregion


        #region 模版应用
        /// <summary>
        /// Read when new page forms are created and when saving stamps the template name.
        /// ApplyTemplate sets it, OpenPoject fills it only while it is null, and Clear resets it.
        /// </summary>
        public TemplateModel CurrentTemplate { get; set; }

        public void ApplyTemplate(TemplateModel template)
        {
            // Needs an active node with at least one page. Page 0 gets Page0Model's background and
            // every later page gets Page1Model's. Then each open page form is restyled, and the
            // designer's current page is refreshed.
            if (TeachContext == null || TeachContext.ActivieNode == null ||
                TeachContext.ActivieNode.PageImpl.PageList.Count < 1)
            {
                return;
            }

            //当前Form下显示模版图片
            TeachContext.ActivieNode.PageImpl.PageList[0].BackgroundImageResource = template.Page0Model.BackgroundImageResource;
            // Counting starts at 1 because index 0, the first page, was already given Page0Model's
            // background.
            for (int i = 1; i < TeachContext.ActivieNode.PageImpl.Count; i++)
            {
                TeachContext.ActivieNode.PageImpl.PageList[i].BackgroundImageResource = template.Page1Model.BackgroundImageResource;
            }

            // CurrentTemplate is assigned only inside this loop, so with no open page forms it
            // stays unchanged.
            var pages = DesginerManager.GetAllFrmPages();
            foreach (var page in pages)
            {
                if (page.Model != null && page.Model.BackgroundImageResource != null)
                {
                    Bitmap img = page.Model.BackgroundImageResource;
                }
                // The name "-1" clears CurrentTemplate, yet the template is still applied to each
                // open form below.
                if (template.Name == "-1")
                {
                    this.CurrentTemplate = null;
                }
                else
                {
                    this.CurrentTemplate = template;
                }
                UpdateFormByTemplate(page, template);
            }

            DesginerManager.RefreshCurrentPage();
        }

        /// <summary>
        /// Page numbers are 1-based and template pages 0-based, so page 1 asks for
        /// GetApplyPageTemplate(0). A null template or page template leaves the form unchanged.
        /// </summary>
        private void UpdateFormByTemplate(FrmPage form, TemplateModel template)
        {
            if (template != null)
            {
                TemplatePageModel tempPage = template.GetApplyPageTemplate(form.Model.PageNumber - 1);
                if (tempPage != null)
                {
                    form.ApplyTemplate(tempPage);
                    /////////////进行刷新
                    form.Refresh();
                }
            }
        }

        /// <summary>
        /// Closes the popup on losing focus only when DeactivateEnable is set. Clearing the field
        /// lets Template_click build a new one.
        /// </summary>
        void _template_Deactivate(object sender, EventArgs e)
        {
            if (_template != null && _template.DeactivateEnable)
            {
                _template.Close();
                _template = null;
            }
        }


        #endregion

        #region AOP
        /// <summary>
        /// True only while ErrorControlNum is 0.
        /// </summary>
        private bool EnableSave
        {
            get
            {
                //以前设计有问题，已经新增页后发现有无法识别的控件的情况，那么错误无法回收，当前做个简单的改进
                return ErrorControlNum == 0;
            }
        }

        /// <summary>
        /// Any value other than 0 makes EnableSave false, which makes SaveProject show an error box
        /// instead of saving.
        /// </summary>
        public int ErrorControlNum;

        #endregion
        #endregion
    }
}
