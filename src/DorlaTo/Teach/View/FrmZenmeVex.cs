/*
 * Hosts a courseware editing window made of three parts: a top bar of command buttons, a docking
 * area that shows the flow-node designer as its document, and a strip of file-type buttons that
 * drops below the file button. Construction registers the form as the ITeachUI, installs a
 * process-wide message filter and attaches its event handlers. It then initialises the
 * TeachViewModel either inline or through MultisTask, depending on the configured CPU setting,
 * under a lock that teardown also takes. When PostCommandLoadComplete and PostImageComplete are
 * called, one-shot handlers bind view-model handlers and buttons to commands from the command
 * service, and assign the button images. Closing first asks the view model to close the project;
 * if that is allowed, CloseHandler unloads metadata and commands, detaches events and images,
 * drops control references and undoes each registration. The form also keeps a cache keyed by file
 * name that hands out cloned images.
 */
using Win32Helper = DorlaTo.Common.CharHelper.Win32Helper;
using System.ComponentModel;
using System.Windows.Forms;
using Unity;
using log4net;
using SharpFormEditorDemo;
using DorlaTo.Book.CustomControl;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Global;
using DorlaTo.Common.Res;
using static DorlaTo.Common.StandardCommands;
using DorlaTo.ICore.Bus;
using DorlaTo.ICore.ITeach;
using DorlaTo.ICore.UI;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Command;
using DorlaTo.Core.View;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.ICore;
using DorlaTo.Teach.Model;
using DorlaTo.Teach.VModel;
using WeifenLuo.WinFormsUI.Docking;
using WeifenLuo.WinFormsUI.Controls.CustomToolStrip;
using WeifenLuo.WinFormsUI.Controls.StripRenderer;
using System.Collections.Generic;
using System;
using System.Drawing;
using System.IO;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// The ViewModel used throughout is not declared here; it comes from the TeachViewDesgin base,
    /// which receives a new TeachViewModel in the constructor.
    /// </summary>
    public class FrmZenmeVex : TeachViewDesgin, ITeachUI
    {
        /// <summary>
        /// Static, so the lock is shared by every instance of this form: loading in one instance
        /// and closing in another also wait for each other.
        /// </summary>
        private static object _objLocked = new object();
        /// <summary>
        /// Starts false and becomes true only in the finally block of ModelInitAsync; nothing in
        /// this class sets it back.
        /// </summary>
        private bool os = false;
        /// <summary>
        /// Raised only through PostCommandLoadComplete. RegisterEvents attaches
        /// FrmZenmeVex_CommandLoadCompleteEvent, which binds the commands and then detaches itself.
        /// </summary>
        public event Action CommandLoadCompleteEvent;
        /// <summary>
        /// Raised only through PostImageComplete. Its single handler assigns the button images from
        /// ImageManager and then detaches itself.
        /// </summary>
        public event Action ImageLoadCompleteEvent;
        /// <summary>
        /// Public and never set inside this class. While it is false, FrmZenmeVex_FormClosing asks
        /// the view model to close the project before any cleanup.
        /// </summary>
        public bool ProjectClosed = false;
        /// <summary>
        /// Created in SetTooltip during FormInit, then disposed and set to null in
        /// DisposedReference during teardown.
        /// </summary>
        private Ai.Control.ToolTip toolTip1;
        /// <summary>
        /// One logger serves the CPU-mode debug lines, the load error in ModelInitAsync and the
        /// missing-file messages from GetImageFromCache.
        /// </summary>
        private ILog _logger = LogManager.GetLogger("moduleTeach");

        /// <summary>
        /// Exposes the file-type strip to other code. It returns null once DisposedReference has
        /// run.
        /// </summary>
        public UcToolStrip FileTool { get { return _viewFileCmd; } }

        /// <summary>
        /// Combines btnBook's X inside pnlTop with pnlTop's height, which gives a point on the
        /// lower edge of the top bar under the book button. With the designer layout this is (329,
        /// 36). After FrmZenmeVex_SizeChanged has centred the row as in its example, it becomes
        /// (345, 36). Unlike the file strip position, pnlTop's own X is not added.
        /// </summary>
        public Point BookRefLocation { get { return new Point(this.btnBook.Location.X, this.pnlTop.Height); } }



        /// <summary>
        /// The default of true means CloseView reports that the view may close.
        /// </summary>
        bool _cancel = true;

        #region "一级构造、析构函数"

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmZenmeVex()
            : base(new TeachViewModel())
        {
            // Must run first, because every later step reads or changes the controls it creates.
            InitializeComponent();
            // The font is applied to the panel, so ButtonEx children that set no font of their own
            // in the designer pick it up through WinForms' ambient Font property.
            this.pnlTop.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(16, FontStyle.Regular);
            // In the designer, everything after InitializeComponent is skipped, so design mode
            // never touches the application services or the message filter.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            // Runs before RegisterEvents and ModelInit, so MessageFilter.msgFilter already refers
            // back to this form when model loading starts.
            AddMessageFilter();
            // RegisterUI runs before ModelInit, so the form is already registered as ITeachUI on
            // the UI layer while the view model initialises.
            this.RegisterUI();
            // RegisterEvents runs before ModelInit, so the completion handlers are attached before
            // model loading starts. A PostCommandLoadComplete or PostImageComplete call made any
            // earlier would find no subscriber and do nothing.
            this.RegisterEvents();
            this.ModelInit();
            // FormInit follows ModelInit because SetTooltip reads ViewModel.ResHelper, and by this
            // point ModelPreInit has run in either branch.
            this.FormInit();
            // ShowContentView needs the designer manager that ModelPreInit initialised inside
            // ModelInit, so this call must stay after ModelInit.
            this.ShowContentView();
            // The image cache is created last. A GetImageFromCache call made before this point
            // finds a null dictionary, and the exception is swallowed, so it returns null.
            InitCacheImage();
        }

        #endregion

        #region "初始化相关方法"

        /// <summary>
        /// 设置工作项
        /// </summary>
        private void SetWorkItemProperty()
        {
            // The default variant uses the same colour the designer gives pnlTop and its buttons,
            // so choosing it leaves the top bar looking as designed.
            Color color = Color.FromArgb(214, 194, 173);
            this.SetBackColor(color);
        }

        /// <summary>
        /// 设置工作项
        /// </summary>
        private void SetWorkItemProperty_brarilio()
        {
            // This variant and each of the later suffixed ones set one and the same colour, which
            // differs from the colour in the default SetWorkItemProperty.
            Color color = ColorTranslator.FromHtml("#DFB06D");
            this.SetBackColor(color);
        }

        /// <summary>
        /// 设置工作项
        /// </summary>
        private void SetWorkItemProperty_common2x()
        {
            Color color = ColorTranslator.FromHtml("#DFB06D");
            this.SetBackColor(color);
        }

        /// <summary>
        /// 设置工作项
        /// </summary>
        private void SetWorkItemProperty_melbelia()
        {
            Color color = ColorTranslator.FromHtml("#DFB06D");
            this.SetBackColor(color);
        }

        /// <summary>
        /// 设置工作项
        /// </summary>
        private void SetWorkItemProperty_gardetro2x()
        {
            Color color = ColorTranslator.FromHtml("#DFB06D");
            this.SetBackColor(color);
        }

        /// <summary>
        /// 设置工作项
        /// </summary>
        private void SetWorkItemProperty_peldara()
        {
            Color color = ColorTranslator.FromHtml("#DFB06D");
            this.SetBackColor(color);
        }

        /// <summary>
        /// 设置工作项
        /// </summary>
        private void SetWorkItemProperty_zaldara()
        {
            Color color = ColorTranslator.FromHtml("#DFB06D");
            this.SetBackColor(color);
        }
        /// <summary>
        /// 设置工作项
        /// </summary>
        private void SetWorkItemProperty_selbevex()
        {
            Color color = ColorTranslator.FromHtml("#DFB06D");
            this.SetBackColor(color);
        }

        /// <summary>
        /// Recolours the top bar and its ButtonEx children with a single colour. The FlatAppearance
        /// colours set in the designer are left unchanged.
        /// </summary>
        private void SetBackColor(Color color)
        {
            this.pnlTop.BackColor = color;
            // Only ButtonEx children are recoloured. The separator picture boxes keep their
            // transparent background.
            foreach (object btn in this.pnlTop.Controls)
            {
                ButtonEx buton = btn as ButtonEx;
                if (buton != null)
                {
                    // The background, pressed and normal colours all receive the same value, so
                    // the button face keeps the bar colour in each of these states.
                    buton.BackColor = color;
                    buton.DownBackColor = color;
                    buton.NormalBackColor = color;
                }
            }
        }

        private void SetBranchResource()
        {
            // The branch method is found by the name "SetWorkItemProperty". The suffixed variants
            // above are not called directly in this file, so renaming them or changing the prefix
            // breaks colour selection for that edition.
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "SetWorkItemProperty");
        }

        /// <summary>
        /// 设置窗体状态
        /// </summary>
        private void SetToolWindowColorFont()
        {

            // Replaces the system-colour caption gradients from InitializeComponent at run time,
            // working through dockPanel.Theme.Skin. Active captions fade from #4e4e4e to black.
            this.dockPanel.Theme.Skin.DockPaneStripSkin.ToolWindowGradient.ActiveCaptionGradient.StartColor = ColorTranslator.FromHtml("#4e4e4e");
            this.dockPanel.Theme.Skin.DockPaneStripSkin.ToolWindowGradient.ActiveCaptionGradient.EndColor = ColorTranslator.FromHtml("#000000");

            // Inactive captions start from a slightly different colour, so active and inactive
            // tool windows can still be told apart; both end in black.
            this.dockPanel.Theme.Skin.DockPaneStripSkin.ToolWindowGradient.InactiveCaptionGradient.StartColor = ColorTranslator.FromHtml("#4e4e43");
            this.dockPanel.Theme.Skin.DockPaneStripSkin.ToolWindowGradient.InactiveCaptionGradient.EndColor = ColorTranslator.FromHtml("#000000");

            // Caption text is white in both states, which keeps it readable on the dark gradients.
            this.dockPanel.Theme.Skin.DockPaneStripSkin.ToolWindowGradient.ActiveCaptionGradient.TextColor = ColorTranslator.FromHtml("#ffffff");
            this.dockPanel.Theme.Skin.DockPaneStripSkin.ToolWindowGradient.InactiveCaptionGradient.TextColor = ColorTranslator.FromHtml("#ffffff");


            // Auto-hide tabs reuse the active caption's start and end colours.
            this.dockPanel.Theme.Skin.AutoHideStripSkin.TabGradient.StartColor = ColorTranslator.FromHtml("#4e4e4e");
            this.dockPanel.Theme.Skin.AutoHideStripSkin.TabGradient.EndColor = ColorTranslator.FromHtml("#000000");

            // The tab caption font is set in pixels (13 px), so it does not scale with the system
            // font point size the way the designer's 9 pt font would.
            this.dockPanel.Theme.Skin.DockPaneStripSkin.TextFont = new Font("宋体", 13, System.Drawing.GraphicsUnit.Pixel);
            this.dockPanel.Theme.Skin.AutoHideStripSkin.TextFont = new Font("宋体", 13, System.Drawing.GraphicsUnit.Pixel);

            // Auto-hide tab text uses its own colour instead of the white caption text.
            this.dockPanel.Theme.Skin.AutoHideStripSkin.TabGradient.TextColor = ColorTranslator.FromHtml("#FFD802");
        }

        /// <summary>
        /// 添加消息过滤
        /// </summary>
        private void AddMessageFilter()
        {
            // The filter is process-wide. It is removed, and the shared filter disposed, in
            // RemoveMessageFilter during CloseHandler.
            Application.AddMessageFilter(MessageFilter.msgFilter);
            // Gives the shared filter object a reference to this form. If another instance
            // assigned TeachHome later, its reference would replace this one.
            MessageFilter.msgFilter.TeachHome = this;
        }

        /// <summary>
        /// 移除消息过滤
        /// </summary>
        private void RemoveMessageFilter()
        {
            // The filter is removed before it is disposed, so Application no longer hands messages
            // to it once it has been disposed.
            Application.RemoveMessageFilter(MessageFilter.msgFilter);
            MessageFilter.msgFilter.Dispose();
        }

        /// <summary>
        /// 是否拖动学习需工具
        /// </summary>
        /// <param name="m">消息</param>
        /// <returns></returns>
        public bool IsWindowMessage(Message m)
        {
            // Maps the message's window handle to the WinForms control that owns it.
            Control cntrl = Control.FromHandle(m.HWnd);
            // Handles that do not belong to a WinForms control in this process yield null and are
            // reported as not a learning-tool message.
            if (cntrl == null) return false;
            // The Point(int) constructor splits LParam: the low 16 bits become X and the high 16
            // bits become Y, in client coordinates of the control under the message. For example,
            // LParam 0x00C80064 gives (100, 200) before the conversion to screen coordinates.
            Point screenPonit = cntrl.PointToScreen(new Point((int)(long)m.LParam));
            // The decision itself belongs to WindowManager, which receives the point in screen
            // coordinates.
            return ViewModel.WindowManager.MouseInLearningToolsWindow(screenPonit);
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void FormInit()
        {
            // SetFormState runs first, so the bar is disabled and the file strip hidden before
            // colours and tooltips are applied.
            this.SetFormState();
            this.SetTooltip();
            this.SetToolWindowColorFont();
            // Runs last, so the edition's colour replaces the designer colour 214, 194, 173 on
            // pnlTop and its ButtonEx children.
            this.SetBranchResource();
        }

        /// <summary>
        /// 注册窗体状态
        /// </summary>
        private void SetFormState()
        {
            // UseSkined, lblTitle, pnlButtons and pnlTitle belong to the base class. Here skinning
            // is switched off and the base title area and its buttons are hidden.
            this.UseSkined = false;
            this.lblTitle.Visible = false; this.pnlButtons.Visible = false;
            // The top bar starts disabled. Its buttons become usable only when
            // SetTeachPageCommandEnable(true) is called.
            this.pnlTop.Enabled = false; this.pnlTitle.Visible = false;
            // These lines override the designer values: the strip starts hidden, and AutoHide,
            // which is false in the designer, is turned on.
            this._viewFileCmd.Visible = false;
            this._viewFileCmd.AutoHide = true;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmZenmeVex_Load(object sender, EventArgs e)
        {
            // KeyPreview is true in the designer, so once the form has focus it receives key
            // events before its child controls do.
            Focus();
        }

        /// <summary>
        /// 关闭视图
        /// </summary>
        /// <param name="paramters"></param>
        public override bool CloseView(params object[] paramters)
        {
            // The result of base.CloseView is ignored; only _cancel decides the return value.
            base.CloseView(paramters);
            // FormClosing sets _cancel to false when the user refuses to close the project. The
            // value is returned once and then reset to true, so a refused close affects only this
            // one CloseView call.
            bool cancel = _cancel;
            _cancel = true;
            return cancel;
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        private void FrmZenmeVex_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ProjectClosed lets a caller that has already closed the project skip the
            // CloseProject prompt. When CloseProject returns false, the form stays open and the
            // cleanup is not run.
            if (!this.ProjectClosed)
            {
                if (!ViewModel.CloseProject())
                {
                    e.Cancel = true;
                    _cancel = false;
                    return;
                }
            }
            // Cleanup runs only on the path where the close goes ahead, either because
            // ProjectClosed was true or because CloseProject agreed.
            CloseHandler();
        }

        /// <summary>
        /// Public, so code outside this form can run the same teardown. FrmZenmeVex_FormClosing
        /// calls it whenever a close is allowed.
        /// </summary>
        public void CloseHandler()
        {
            // CloseAsync runs first on this thread. After it, the bus, message filter, UI
            // registration and control cache are released on this thread too.
            this.CloseAsync();

            // Removes, from the bus registrations, the ITeachBus instance that the bus layer
            // currently holds as TeachBus.
            FacadeExtension.BusLayer(MyApp.Facade).UnRegisterBusInterface<ITeachBus>(FacadeExtension.BusLayer(MyApp.Facade).TeachBus);
            this.RemoveMessageFilter();
            this.UnRegisterUI();
            ControlExtension.ClearCache();
        }

        private void CloseAsync()
        {
            // ViewModel is read once into a local, so the whole teardown works on the same model
            // instance and ends with vm.Clear().
            TeachViewModel vm = ViewModel;
            // ModelClose locks on the same object as ModelInitAsync. If initialisation is still
            // running, teardown waits for it and does not unload metadata or commands halfway
            // through loading.
            this.ModelClose(vm);
            // Events are detached after ModelClose and before the control fields are set to null,
            // so the hover handlers come off buttons that still exist.
            this.UnRegisterEvents();
            // Button images are detached before DisposedReference nulls the control fields.
            // Swapping these two calls would make DisposeImage dereference null fields.
            this.DisposeImage();
            this.DisposeCacheImage();
            this.DisposedReference();
            // vm.Clear runs after the form has let go of its controls, and it acts on the instance
            // captured at the start.
            vm.Clear();
            Win32Helper.ClearMemorySafe();
        }

        /// <summary>
        /// Handles IMainViewService.HostChanging; arg1 and arg2 are the two forms passed with the
        /// change.
        /// </summary>
        private bool FrmZenmeVex_HostChaning(Form arg1, Form arg2)
        {
            // The computed flag is not used by SetProjectCmdVisible, which always hides the tool
            // windows when the designer manager exists.
            bool flag = false;
            // Worked cases: arg1 being this form gives false; arg2 being this form, with arg1 not,
            // gives true; when neither is this form, the result is false.
            if (arg1 == this)
            {
                flag = false;
            }
            else if (arg2 == this)
            {
                flag = true;
            }
            this.SetProjectCmdVisible(flag);
            // Returning true always lets the host change proceed. This form never vetoes it.
            return true;
        }

        /// <summary>
        /// 设置菜单的共享状态
        /// </summary>
        /// <param name="flag"></param>
        public void SetProjectCmdVisible(bool flag)
        {
            // Both null checks let the call pass without effect when there is no view model or no
            // designer manager.
            if (this.ViewModel != null && this.ViewModel.DesginerManager != null)
            {
                this.ViewModel.DesginerManager.HideToolWindow();
            }
        }

        #endregion

        #region "事件注册、解除相关方法"

        private void RegisterEvents()
        {
            // The service is resolved through the Unity container obtained from the service
            // locator, and this form's handler is added to its HostChanging event.
            MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>().HostChanging += new Func<Form, Form, bool>(this.FrmZenmeVex_HostChaning);
            this.Load += new EventHandler(this.FrmZenmeVex_Load);
            this.FormClosing += new FormClosingEventHandler(this.FrmZenmeVex_FormClosing);
            this.SizeChanged += new EventHandler(this.FrmZenmeVex_SizeChanged);
            // Both completion handlers are one-shot: each removes itself after its first run.
            this.CommandLoadCompleteEvent += new Action(this.FrmZenmeVex_CommandLoadCompleteEvent);

            this.ImageLoadCompleteEvent += new Action(this.FrmZenmeVex_ImageLoadCompleteEvent);

            // Nine buttons get the hover background. btnSave and btnExport are not among them and
            // keep their image-based states.
            this.SetToolButtonEvent(this.btnTemplate, true);
            this.SetToolButtonEvent(this.btnBook, true);
            this.SetToolButtonEvent(this.btnText, true);
            this.SetToolButtonEvent(this.btnFile, true);
            this.SetToolButtonEvent(this.btnTable, true);
            this.SetToolButtonEvent(this.btnJhzt, true);
            this.SetToolButtonEvent(this.btnResCenter, true);
            this.SetToolButtonEvent(this.btnNetResource, true);
            this.SetToolButtonEvent(this.btnSubject, true);
        }

        private void UnRegisterEvents()
        {
            // The completion events are not touched here. Their handlers detach themselves after
            // firing, and DisposedReference clears both events.
            MyApp.ServiceLocator.GetInstance<IMainViewService>().HostChanging -= new Func<Form, Form, bool>(this.FrmZenmeVex_HostChaning);
            this.Load -= new EventHandler(this.FrmZenmeVex_Load);
            this.FormClosing -= new FormClosingEventHandler(this.FrmZenmeVex_FormClosing);
            this.SizeChanged -= new EventHandler(this.FrmZenmeVex_SizeChanged);

            this.SetToolButtonEvent(this.btnTemplate, false);
            this.SetToolButtonEvent(this.btnBook, false);
            this.SetToolButtonEvent(this.btnText, false);
            this.SetToolButtonEvent(this.btnFile, false);
            this.SetToolButtonEvent(this.btnTable, false);
            this.SetToolButtonEvent(this.btnJhzt, false);
            this.SetToolButtonEvent(this.btnResCenter, false);
            this.SetToolButtonEvent(this.btnNetResource, false);
            this.SetToolButtonEvent(this.btnSubject, false);
        }

        /// <summary>
        /// 窗体大小发生变化
        /// </summary>
        private void FrmZenmeVex_SizeChanged(object sender, EventArgs e)
        {
            // The six page buttons are centred between the two separators. With the designer
            // layout, split2.X = 200, split3.X = 838 and the width is 6 × 87 = 522, so the gap is
            // (838 − 200 − 522) / 2 = 58 and btnTemplate starts at 258. The buttons btnResCenter,
            // btnNetResource and btnSubject are not part of this row.
            int start = this.split2.Location.X;
            int end = this.split3.Location.X;
            // A negative separator position is taken as an unfinished layout, and the method
            // returns without moving anything.
            if (start < 0 || end < 0) return;
            int width = this.btnTemplate.Width + this.btnBook.Width + this.btnFile.Width + this.btnText.Width + this.btnTable.Width + this.btnJhzt.Width;

            // If the buttons are wider than the separator span, the gap becomes negative and the
            // row starts to the left of split2.
            int _gapY = (end - start - width) / 2;
            // The row keeps its current vertical position, Y 4 in the designer; only X changes.
            int locY = this.btnTemplate.Location.Y;

            this.btnTemplate.Location = new Point(start + _gapY, locY);
            // Each button starts where the previous one ends, so the row has no gaps. Continuing
            // the example: btnBook is at 345, btnText 432, btnFile 519, btnTable 606 and btnJhzt
            // 693. The row ends at 780, which is 58 before split3.
            this.btnBook.Location = new Point(this.btnTemplate.Location.X + this.btnTemplate.Width, locY);
            this.btnText.Location = new Point(this.btnBook.Location.X + this.btnBook.Width, locY);
            this.btnFile.Location = new Point(this.btnText.Location.X + this.btnText.Width, locY);
            this.btnTable.Location = new Point(this.btnFile.Location.X + this.btnFile.Width, locY);
            this.btnJhzt.Location = new Point(this.btnTable.Location.X + this.btnTable.Width, locY);

            // The file-type strip sits directly below btnFile. Its X is offset by pnlTop's own X,
            // and its Y is pnlTop's height, so it drops from the bottom edge of the top bar.
            int locX = this.pnlTop.Location.X + this.btnFile.Location.X;
            int locY2 = this.pnlTop.Height;
            // With pnlTop at X 0 and btnFile at 519, the strip is placed at (519, 36).
            this._viewFileCmd.Location = new Point(locX, locY2);
        }

        #endregion

        #region "模型初始化相关方法"

        /// <summary>
        /// Picks background or inline model loading from the configured CPU setting. In both cases
        /// ModelPreInit runs inline first.
        /// </summary>
        private void ModelInit()
        {
            // The "cpuNum" setting defaults to "2". A non-numeric value makes Convert.ToInt32
            // throw inside the constructor.
            if (MultisTask.CanUseTask(Convert.ToInt32(ConfigAppSettingsHelper.GetInstance().GetStringValue("cpuNum", "2"))))
            {
                this._logger.Debug("当前系统用多cpu环境");
                // With several CPUs, ModelPreInit runs first on this thread and the heavy
                // initialisation is queued afterwards. In both branches ModelPreInit finishes
                // before ModelInitAsync starts.
                this.ModelPreInit();
                MultisTask.TaskHandler(2, ModelInitAsync);
            }
            else
            {
                this._logger.Debug("当前系统用单cpu环境");
                this.ModelPreInit();
                // Here ModelInitAsync is a plain call, so the constructor returns only after every
                // loading step has run or failed.
                this.ModelInitAsync();
            }
        }

        /// <summary>
        /// 模型预加载
        /// </summary>
        private void ModelPreInit()
        {
            // Hands this form to the view model before any of its managers is used.
            ViewModel.Init(this);
            // Registers RecordRegister as a listener on RecordManager. ModelInitAsync later calls
            // RecordManager.Notice on the same manager.
            this.ViewModel.RecordManager.AddListener(this.RecordRegister);
            this.ViewModel.DesginerManager.InitDesginer();

        }

        /// <summary>
        /// 异步模型初始化
        /// </summary>
        private void ModelInitAsync()
        {
            // This lock is shared with ModelClose, so loading and unloading of control metadata
            // and commands never overlap.
            lock (_objLocked)
            {
                try
                {
                    // The factory is read from the facade's bus layer, whereas ModelClose reads it
                    // through vm.TeachBus.
                    ITeachControlTypeFactory teachControlTypeFactory = MyApp.Facade.BusLayer().TeachBus.TeachControlTypeFactory;
                    // A null factory skips only the metadata load; images, commands and the record
                    // notice are still processed.
                    if (teachControlTypeFactory != null)
                        teachControlTypeFactory.LoadAllTeachControlTypeMetaData();
                    // Each step writes a timestamp to the console, so the gap between two lines
                    // shows how long the step between them took.
                    Console.WriteLine("LoadAllTeachControlTypeMetaData >" + DateTime.Now.ToString());
                    // The steps run in a fixed order: images first, then command registration,
                    // then the record notice.
                    this.ViewModel.ImageManager.LoadImage(this.ViewModel);
                    Console.WriteLine("ViewModel.ImageManager.LoadImage >" + DateTime.Now.ToString());
                    this.ViewModel.CommanderManager.RegsiterCommands(this.ViewModel);
                    Console.WriteLine("ViewModel.CommanderManager.RegsiterCommands >" + DateTime.Now.ToString());
                    this.ViewModel.RecordManager.Notice(this.ViewModel);
                    Console.WriteLine("ViewModel.RecordManager.Notice(this.ViewModel); >" + DateTime.Now.ToString());
                }
                catch (Exception ex)
                {
                    // Only the message is logged. A failure in one step skips the remaining steps,
                    // but the form keeps running.
                    _logger.ErrorFormat("zenmevex 加载失败：{0} ", ex.Message);
                }
                finally
                {
                    // os is set in finally, so it turns true even when loading failed. It means
                    // "initialisation attempt finished", not "succeeded".
                    os = true;
                }
            }
        }

        /// <summary>
        /// 模型关闭
        /// </summary>
        private void ModelClose(TeachViewModel vm)
        {
            lock (_objLocked)
            {
                // Unlike ModelInitAsync, nothing here catches exceptions. A throw propagates out
                // of CloseAsync, and the teardown steps after it there do not run.
                ITeachControlTypeFactory teachControlTypeFactory = vm.TeachBus.TeachControlTypeFactory;
                if (teachControlTypeFactory != null)
                    teachControlTypeFactory.UnLoadAllTeachControlTypeMetaData();
                // Teardown order is tool windows, then the designer manager, then the command
                // registrations.
                vm.WindowManager.Close();
                vm.DesginerManager.Close();
                vm.CommanderManager.UnRegisterCommands();
            }
        }

        #endregion

        private void ShowContentView()
        {
            // Fetches the flow-node designer from the designer manager. If it is not a
            // DockContent, the cast gives null and nothing is shown.
            DockContent dc = this.ViewModel.DesginerManager.GetDesginer(TeachDesginerType.flownode) as DockContent;
            if (dc != null)
            {
                // Layout is suspended while the content is shown and nested docking is switched
                // off. This stops users from splitting the document area into nested panes.
                dockPanel.SuspendLayout(true);
                // Shown as the document of dockPanel, whose DocumentStyle is DockingSdi in the
                // designer.
                dc.Show(this.dockPanel, DockState.Document);
                dc.DockPanel.AllowEndUserNestedDocking = false;
                dockPanel.ResumeLayout(true, true);
            }
        }

        #region "备课菜单相关方法"

        void tool_MouseLeave(object sender, EventArgs e)
        {
            // Removes the hover background that tool_MouseEnter set. Senders that are not ButtonEx
            // are ignored.
            ButtonEx btn = sender as ButtonEx;
            if (btn != null)
                btn.SetImage(t => t.BackgroundImage, null);
        }

        void tool_MouseEnter(object sender, EventArgs e)
        {
            ButtonEx btn = sender as ButtonEx;
            // Every hovered button gets the same shared ImageResource background.
            if (btn != null)
                btn.SetImage(t => t.BackgroundImage, ImageResource.teach_715_tool_background);
        }

        private void SetToolButtonEvent(ButtonEx btn, bool isAdd)
        {
            // Subscribing and unsubscribing use the same handler methods, so the removal in
            // UnRegisterEvents matches the addition made here.
            if (isAdd)
            {
                btn.MouseEnter += new EventHandler(tool_MouseEnter);
                btn.MouseLeave += new EventHandler(tool_MouseLeave);
            }
            else
            {
                btn.MouseEnter -= new EventHandler(tool_MouseEnter);
                btn.MouseLeave -= new EventHandler(tool_MouseLeave);
            }
        }

        /// <summary>
        /// 命令加载完成后执行的方法
        /// </summary>
        private void FrmZenmeVex_CommandLoadCompleteEvent()
        {
            // Each command id from the statically imported StandardCommands gets its view-model
            // handler. BindCommand then attaches buttons to these same commands.
            MyApp.CommandService.FindCommand(EditorPage.CoursewareList).BindHandler(ViewModel.CoursewareList_click);
            MyApp.CommandService.FindCommand(EditorProject.Save).BindHandler(ViewModel.ProjectSave_Click);
            MyApp.CommandService.FindCommand(EditorPage.Export).BindHandler(ViewModel.tlsExport_click);
            MyApp.CommandService.FindCommand(EditorPage.Template).BindHandler(ViewModel.Template_click);
            MyApp.CommandService.FindCommand(EditorPage.Book).BindHandler(ViewModel.Book_click);
            MyApp.CommandService.FindCommand(EditorObject.BookRef).BindHandler(ViewModel.BookRef_click);
            MyApp.CommandService.FindCommand(EditorPage.Text).BindHandler(ViewModel.Text_click);
            MyApp.CommandService.FindCommand(EditorPage.File).BindHandler(ViewModel.File_click);
            MyApp.CommandService.FindCommand(EditorObject.Table).BindHandler(ViewModel.Table_click);
            MyApp.CommandService.FindCommand(EditorPage.JhztNew).BindHandler(ViewModel.JhztNew_click);
            MyApp.CommandService.FindCommand(EditorPage.Jhzt).BindHandler(ViewModel.Jhzt_click);
            MyApp.CommandService.FindCommand(EditorPage.ResCenter).BindHandler(ViewModel.ResCenter_click);
            MyApp.CommandService.FindCommand(EditorPage.NetResource).BindHandler(ViewModel.NetResource_click);
            MyApp.CommandService.FindCommand(EditorPage.Subject).BindHandler(ViewModel.Subject_click);

            // These project commands have no button on this form, so they are reachable only
            // through the command service.
            MyApp.CommandService.FindCommand(EditorProject.New).BindHandler(ViewModel.ProjectNew_Click);
            MyApp.CommandService.FindCommand(EditorProject.Open).BindHandler(ViewModel.ProjectOpen_Click);

            // Page-level commands; none of them is bound to a button in BindCommand.
            MyApp.CommandService.FindCommand(EditorPage.New).BindHandler(ViewModel.PageNew_click);
            MyApp.CommandService.FindCommand(EditorPage.Closed).BindHandler(ViewModel.PageClosed_click);
            MyApp.CommandService.FindCommand(EditorPage.Selected).BindHandler(ViewModel.PageSelected_click);
            MyApp.CommandService.FindCommand(EditorPage.Save).BindHandler(ViewModel.PageSave_click);
            MyApp.CommandService.FindCommand(EditorPage.RightContext).BindHandler(ViewModel.PageRightContex_click);

            // File-type commands. The first eight are bound to strip items in BindCommand.
            // LPicture, SubjectTool, Simulation and ChineseTool get handlers but no control on
            // this form.
            MyApp.CommandService.FindCommand(EditorFile.Word).BindHandler(ViewModel.Word_click);
            MyApp.CommandService.FindCommand(EditorFile.Powerpoint).BindHandler(ViewModel.PowerPoint_click);
            MyApp.CommandService.FindCommand(EditorFile.Excel).BindHandler(ViewModel.Excel_click);
            MyApp.CommandService.FindCommand(EditorFile.Pdf).BindHandler(ViewModel.PDF_click);
            MyApp.CommandService.FindCommand(EditorFile.Picture).BindHandler(ViewModel.Picture_click);
            MyApp.CommandService.FindCommand(EditorFile.Audio).BindHandler(ViewModel.Audio_click);
            MyApp.CommandService.FindCommand(EditorFile.Video).BindHandler(ViewModel.Video_click);
            MyApp.CommandService.FindCommand(EditorFile.Swf).BindHandler(ViewModel.Swf_click);
            MyApp.CommandService.FindCommand(EditorFile.LPicture).BindHandler(ViewModel.LearnPicture_click);
            MyApp.CommandService.FindCommand(EditorFile.SubjectTool).BindHandler(ViewModel.SubjectTool_click);
            MyApp.CommandService.FindCommand(EditorFile.Simulation).BindHandler(ViewModel.Simulation_click);
            MyApp.CommandService.FindCommand(EditorFile.ChineseTool).BindHandler(ViewModel.ChineseTool_click);

            // Object commands such as selection, deletion and moves get handlers only; none is
            // bound to a control on this form.
            MyApp.CommandService.FindCommand(EditorObject.Selected).BindHandler(ViewModel.ObjectSelected_click);
            MyApp.CommandService.FindCommand(EditorObject.Deleted).BindHandler(ViewModel.ObjectDeleted_click);
            MyApp.CommandService.FindCommand(EditorObject.Escape).BindHandler(ViewModel.ObjectEscape_click);
            MyApp.CommandService.FindCommand(EditorObject.Moved).BindHandler(ViewModel.ObjectMoved_click);
            MyApp.CommandService.FindCommand(EditorObject.ObjectCreate).BindHandler(ViewModel.ObjectCreate_click);
            MyApp.CommandService.FindCommand(EditorObject.RightContext).BindHandler(ViewModel.ObjectRightContext_click);
            MyApp.CommandService.FindCommand(EditorObject.CreateControlByFileName).BindHandler(ViewModel.ObjectCreateByFileName_Click);

            // Buttons are bound only after every handler above is in place.
            BindCommand();
            // This handler removes itself after the first run, so commands are bound only once
            // even if PostCommandLoadComplete is raised again.
            this.CommandLoadCompleteEvent -= new Action(this.FrmZenmeVex_CommandLoadCompleteEvent);
        }

        /// <summary>
        /// 加载后
        /// </summary>
        private void BindCommand()
        {
            // Command completion can arrive from the background initialisation. Button binding is
            // marshalled to the UI thread whenever a valid handle exists. Without a handle it
            // binds on the calling thread.
            if (this.GetValidlHandle() && this.InvokeRequired)
            {
                // BeginInvoke queues this same method on the UI thread, where InvokeRequired is
                // false and the binding runs; the caller returns without waiting for it.
                this.BeginInvoke(new Action(BindCommand));
                return;
            }
            // Each button is bound to the same command that FrmZenmeVex_CommandLoadCompleteEvent gave
            // a handler, so a click reaches the view model.
            CommandManager.Bind(MyApp.CommandService.FindCommand(EditorProject.Save), this.btnSave);
            CommandManager.Bind(MyApp.CommandService.FindCommand(EditorPage.Export), this.btnExport);
            CommandManager.Bind(MyApp.CommandService.FindCommand(EditorPage.Template), this.btnTemplate);
            CommandManager.Bind(MyApp.CommandService.FindCommand(EditorPage.Book), this.btnBook);
            CommandManager.Bind(MyApp.CommandService.FindCommand(EditorPage.Text), this.btnText);
            CommandManager.Bind(MyApp.CommandService.FindCommand(EditorPage.File), this.btnFile);
            CommandManager.Bind(MyApp.CommandService.FindCommand(EditorObject.Table), this.btnTable);
            CommandManager.Bind(MyApp.CommandService.FindCommand(EditorPage.ResCenter), this.btnResCenter);
            CommandManager.Bind(MyApp.CommandService.FindCommand(EditorPage.NetResource), this.btnNetResource);
            CommandManager.Bind(MyApp.CommandService.FindCommand(EditorPage.Subject), this.btnSubject);
            // btnJhzt is bound to EditorPage.JhztNew. EditorPage.Jhzt has a handler but no button
            // here.
            CommandManager.Bind(MyApp.CommandService.FindCommand(EditorPage.JhztNew), this.btnJhzt);

            // The eight file-strip items match the first eight EditorFile commands given handlers
            // earlier.
            CommandManager.Bind(MyApp.CommandService.FindCommand(EditorFile.Word), this.tlsWord);
            CommandManager.Bind(MyApp.CommandService.FindCommand(EditorFile.Powerpoint), this.tlsPowerpoint);
            CommandManager.Bind(MyApp.CommandService.FindCommand(EditorFile.Excel), this.tlsExcel);
            CommandManager.Bind(MyApp.CommandService.FindCommand(EditorFile.Pdf), this.tlsPdf);
            CommandManager.Bind(MyApp.CommandService.FindCommand(EditorFile.Picture), this.tlsPicture);
            CommandManager.Bind(MyApp.CommandService.FindCommand(EditorFile.Audio), this.tlsAudio);
            CommandManager.Bind(MyApp.CommandService.FindCommand(EditorFile.Video), this.tlsVideo);
            CommandManager.Bind(MyApp.CommandService.FindCommand(EditorFile.Swf), this.tlsSwf);

        }

        /// <summary>
        /// 命令加载完成
        /// </summary>
        public void PostCommandLoadComplete()
        {
            // The null check covers both "nobody subscribed" and "already fired once", because
            // each handler detaches itself after use.
            if (CommandLoadCompleteEvent != null)
                this.CommandLoadCompleteEvent();
        }

        /// <summary>
        /// 图片加载完成
        /// </summary>
        public void PostImageComplete()
        {
            // A call made before RegisterEvents, or after DisposedReference, finds no subscriber
            // and does nothing.
            if (ImageLoadCompleteEvent != null)
                this.ImageLoadCompleteEvent();
        }

        /// <summary>
        /// 设置备课页面的状态
        /// </summary>
        /// <param name="isEditState"></param>
        public void SetPageState(bool isEditState)
        {
            // Forwards to the designer manager; this form keeps no edit state of its own.
            this.ViewModel.DesginerManager.SetPageEditState(isEditState);
        }

        /// <summary>
        /// 设置菜单栏的状态
        /// </summary>
        /// <param name="enable"></param>
        public void SetTeachPageCommandEnable(bool enable)
        {
            // The value is assigned only on a real change, so repeated calls with the same state
            // cause no redundant enable/disable work.
            if (this.pnlTop.Enabled != enable)
                this.pnlTop.Enabled = enable;
        }

        public void ShowDockContent(DockContent content, DockState state)
        {
            // A null content is ignored rather than shown.
            if (content != null)
            {
                content.Show(this.dockPanel, state);
            }
        }

        #endregion

        #region "备课相关资源释放相关方法"

        /// <summary>
        /// 设置Tooltip
        /// </summary>
        private void SetTooltip()
        {
            // The form caption and the button tooltips are read from ResHelper by key, and each
            // call also passes a Chinese default text.
            this.Text = this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.Text", "备课");
            // Creates a new tooltip object on each call. SetTooltip runs once, from FormInit.
            this.toolTip1 = new Ai.Control.ToolTip();
            // Each button gets a short title and a longer description.
            this.SetToolTipString(btnSave, this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnSave.Text", "保存")
                , this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnSave.tooltip", "保存课件(ctl+s)"));
            this.SetToolTipString(btnExport, this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnExport.Text", "导出")
                , this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnExport.tooltip", "导出课件，可移机使用"));

            SetToolTipString(btnTemplate, this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnTemplate.Text", "背景模板")
               , this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnTemplate.tooltip", "设置页面背景图片与颜色"));
            SetToolTipString(btnBook, this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnBook.Text", "引用课本")
                , this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnBook.tooltip", "将课本内的文本、截图、页面插入课件页"));
            SetToolTipString(btnText, this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnText.Text", "插入文本")
                , this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnText.tooltip", "插入文本框以进行文字输入和编辑"));
            SetToolTipString(btnFile, this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnFile.Text", "插入文件")
                , this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnFile.tooltip", "插入本地文件，支持doc、ppt、xls、pdf、图片、视频、音频等"));
            SetToolTipString(btnTable, this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnTable.Text", "插入表格")
                , this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnTable.tooltip", "在课件中插入或绘制表格"));
            SetToolTipString(btnJhzt, this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnJhzt.Text", "几何作图")
                , this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnJhzt.tooltip", "在课件中插入几何作图"));
            SetToolTipString(btnResCenter, this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnResCenter.Text", "资源中心")
                , this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnResCenter.tooltip", "将公共资源、第三方资源以及共建共享资源，通过拖拽插入到课件页"));
            SetToolTipString(btnNetResource, this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnNetResource.Text", "网络资源")
                , this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnNetResource.tooltip", "将百度或Goole搜索到的相关资源，通过拖拽插入到课件页"));
            SetToolTipString(btnSubject, this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnSubject.Text", "学科工具")
                , this.ViewModel.ResHelper.GetStringValue("frmZenmeVex.btnSubject.tooltip", "插入不同学科的公式、图形、符号以及虚拟演示等"));
        }

        /// <summary>
        /// 设置控件的tooltip
        /// </summary>
        /// <param name="stripItem"></param>
        /// <param name="title"></param>
        /// <param name="message"></param>
        private void SetToolTipString(Button stripItem, string title, string message)
        {
            // The title and the body text are set separately on the same tooltip.
            this.toolTip1.SetToolTipTitle(stripItem, title);
            this.toolTip1.SetToolTip(stripItem, message);
        }

        private void RecordRegister()
        {
            // Usage timing is recorded under these fixed names. Changing a name starts a separate
            // record.
            this.FormLifeRecord("FrmTeach");
            this.btnBook.RegisterTimeRecord("btnZenmeVexBook");
            this.btnResCenter.RegisterTimeRecord("btnZenmeVexResCenter");
            this.btnNetResource.RegisterTimeRecord("btnZenmeVexNetResource");
            this.btnText.RegisterTimeRecord("btnZenmeVexText");
            this.btnFile.RegisterTimeRecord("btnZenmeVexFile");
            this.btnTable.RegisterTimeRecord("btnZenmeVexObject");
            this.btnSubject.RegisterTimeRecord("btnZenmeVexSubject");
            this.btnExport.RegisterTimeRecord("btnZenmeVexCourseware");
            this.tlsWord.RegisterTimeRecord("btnZenmeVexWord");
            this.tlsPowerpoint.RegisterTimeRecord("btnZenmeVexPowerpoint");
            this.tlsExcel.RegisterTimeRecord("btnZenmeVexExcel");
            this.tlsPdf.RegisterTimeRecord("btnZenmeVexPdf");
            this.tlsPicture.RegisterTimeRecord("btnZenmeVexPicture");
            this.tlsAudio.RegisterTimeRecord("btnZenmeVexAudio");
            this.tlsVideo.RegisterTimeRecord("btnZenmeVexVideo");
            this.tlsSwf.RegisterTimeRecord("btnZenmeVexSwf");
            this.btnTable.RegisterTimeRecord("btnZenmeVexTable");
            this.btnJhzt.RegisterTimeRecord("btnZenmeVexJhzt");
        }

        /// <summary>
        /// 释放图片资源
        /// </summary>
        private void DisposeImage()
        {
            // Only the references are cleared; the Image objects themselves are not disposed here.
            // They came from ImageManager and from the shared ImageResource.
            this.btnSave.NormalImage = null;
            this.btnSave.SelectedImage = null;
            this.btnSave.HoverImage = null;
            this.btnSave.DownImage = null;
            this.btnExport.NormalImage = null;
            this.btnExport.SelectedImage = null;
            this.btnExport.HoverImage = null;
            this.btnExport.DownImage = null;
            this.split2.Image = null;
            this.split3.Image = null;

            // Also clears a hover background set by tool_MouseEnter if the pointer was still over
            // one of these buttons.
            this.btnTemplate.BackgroundImage = null;
            this.btnBook.BackgroundImage = null;
            this.btnText.BackgroundImage = null;
            this.btnFile.BackgroundImage = null;
            this.btnTable.BackgroundImage = null;
            this.btnJhzt.BackgroundImage = null;
            this.btnResCenter.BackgroundImage = null;
            this.btnNetResource.BackgroundImage = null;
            this.btnSubject.BackgroundImage = null;

            // Strip items lose the icons that FrmZenmeVex_ImageLoadCompleteEvent assigned.
            this.tlsWord.Image = null;
            this.tlsPowerpoint.Image = null;
            this.tlsExcel.Image = null;
            this.tlsPdf.Image = null;
            this.tlsPicture.Image = null;
            this.tlsAudio.Image = null;
            this.tlsVideo.Image = null;
            this.tlsSwf.Image = null;
        }

        /// <summary>
        /// 图片加载完成
        /// </summary>
        private void FrmZenmeVex_ImageLoadCompleteEvent()
        {
            // Images are fetched by key from ImageManager. The same "up" image serves as both
            // NormalImage and SelectedImage.
            this.btnSave.SetImage(t => t.NormalImage, this.ViewModel.ImageManager.Get("teach_715_save_up"));
            this.btnSave.SetImage(t => t.SelectedImage, this.ViewModel.ImageManager.Get("teach_715_save_up"));
            this.btnSave.SetImage(t => t.HoverImage, this.ViewModel.ImageManager.Get("teach_715_save_over"));
            this.btnSave.SetImage(t => t.DownImage, this.ViewModel.ImageManager.Get("teach_715_save_down"));

            this.btnExport.SetImage(t => t.NormalImage, this.ViewModel.ImageManager.Get("teach_715_export_up"));
            this.btnExport.SetImage(t => t.SelectedImage, this.ViewModel.ImageManager.Get("teach_715_export_up"));
            this.btnExport.SetImage(t => t.HoverImage, this.ViewModel.ImageManager.Get("teach_715_export_over"));
            this.btnExport.SetImage(t => t.DownImage, this.ViewModel.ImageManager.Get("teach_715_export_down"));

            // Both separators share one image.
            this.split2.SetImage(t => t.Image, this.ViewModel.ImageManager.Get("teach_715_split"));
            this.split3.SetImage(t => t.Image, this.ViewModel.ImageManager.Get("teach_715_split"));

            // Each file-strip item gets an icon under its own key.
            this.tlsWord.SetImage(t => t.Image, this.ViewModel.ImageManager.Get("teach_filecmd_word"));
            this.tlsPowerpoint.SetImage(t => t.Image, this.ViewModel.ImageManager.Get("teach_filecmd_ppt"));
            this.tlsExcel.SetImage(t => t.Image, this.ViewModel.ImageManager.Get("teach_filecmd_xls"));
            this.tlsPdf.SetImage(t => t.Image, this.ViewModel.ImageManager.Get("teach_filecmd_pdf"));
            this.tlsPicture.SetImage(t => t.Image, this.ViewModel.ImageManager.Get("teach_filecmd_pic"));
            this.tlsAudio.SetImage(t => t.Image, this.ViewModel.ImageManager.Get("teach_filecmd_music"));
            this.tlsVideo.SetImage(t => t.Image, this.ViewModel.ImageManager.Get("teach_filecmd_video"));
            this.tlsSwf.SetImage(t => t.Image, this.ViewModel.ImageManager.Get("teach_filecmd_swf"));
            // This is a one-shot handler, like the command handler: later PostImageComplete calls
            // find no subscriber and do nothing.
            this.ImageLoadCompleteEvent -= new Action(this.FrmZenmeVex_ImageLoadCompleteEvent);
        }

        /// <summary>
        /// 释放引用
        /// </summary>
        private void DisposedReference()
        {
            // Only the tooltip and the file strip are disposed here. The other controls are just
            // unreferenced and remain children of the form.
            if (this.toolTip1 != null) this.toolTip1.Dispose();
            if (this._viewFileCmd != null) this._viewFileCmd.Dispose();
            this.toolTip1 = null;
            this.btnTemplate = null;
            this.btnBook = null;
            this.btnResCenter = null;
            this.btnNetResource = null;
            this.btnText = null;
            this.btnFile = null;
            this.btnTable = null;
            this.btnJhzt = null;
            this.pnlTop = null;
            this.dockPanel = null;
            this._viewFileCmd = null;
            this.tlsWord = null;
            this.tlsPowerpoint = null;
            this.tlsExcel = null;
            this.tlsPdf = null;
            this.tlsPicture = null;
            this.tlsAudio = null;
            this.tlsVideo = null;
            this.tlsSwf = null;
            // The two completion events are cleared, so a late Post call after closing finds no
            // subscribers.
            this.CommandLoadCompleteEvent = null;
            this.ImageLoadCompleteEvent = null;
        }

        /// <summary>
        /// Decides, from the single parameter, whether to create a new project or open one.
        /// </summary>
        public override void SetParams(object param)
        {
            // A null, empty or whitespace-only parameter starts a new project. Any other value is
            // passed as text to ProjectOpen_Click.
            if (param == null || param.ToString().Trim() == "")
            {
                // New projects are created with this form as the sender and no event arguments.
                this.ViewModel.ProjectNew_Click(this, null);
            }
            else
            {
                // Only the emptiness test trims; the value passed on is untrimmed. So " a " goes
                // through with its spaces, while "  " starts a new project.
                this.ViewModel.ProjectOpen_Click(param.ToString());
            }

        }
        #endregion

        #region "UI的代理注册和解除相关方法"
        private void RegisterUI()
        {
            // The form registers itself as the ITeachUI implementation. The matching removal
            // happens in CloseHandler through UnRegisterUI.
            FacadeExtension.UILayer(MyApp.Facade).RegisterUIInerface<ITeachUI>(this);
        }

        private void UnRegisterUI()
        {
            // Passes the same instance that RegisterUI registered.
            FacadeExtension.UILayer(MyApp.Facade).UnRegisterUIInerface<ITeachUI>(this);
        }

        #endregion

        #region 缓存备课的图片
        /// <summary>
        /// Keyed by the file name string with the default case-sensitive comparer, so "A.png" and
        /// "a.png" are separate entries. The field is null until InitCacheImage runs, and null
        /// again after DisposeCacheImage.
        /// </summary>
        private Dictionary<string, Image> _cacheImgaes;

        /// <summary>
        /// 初始化缓存的图片
        /// </summary>
        private void InitCacheImage()
        {
            // Called once, at the end of the constructor.
            _cacheImgaes = new Dictionary<string, Image>();
        }
        /// <summary>
        /// 释放缓存的图片
        /// </summary>
        private void DisposeCacheImage()
        {
            if (_cacheImgaes != null)
            {
                // Entries are only removed from the dictionary. The dictionary reference is then
                // dropped, so later lookups fall into the null-return path.
                _cacheImgaes.Clear();
            }
            _cacheImgaes = null;
        }
        /// <summary>
        /// 由文件名获取图片
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="isBackGroudImage"></param>
        /// <returns></returns>
        public Image GetImageFromCache(string fileName, bool isBackGroudImage = false)
        {
            // Stays null on every path that does not end in a successful load or clone.
            Image image = null;
            try
            {
                // A cached image is returned as a clone, so the caller owns and may dispose the
                // returned object without damaging the cached original.
                if (_cacheImgaes.ContainsKey(fileName))
                {
                    image = _cacheImgaes[fileName].Clone() as Image;
                }
                else
                {
                    // A null fileName never reaches this check: ContainsKey throws first, the
                    // catch swallows the exception, and null is returned.
                    if (File.Exists(fileName))
                    {
                        lock (new object())
                        {
                            // Image.FromFile keeps the file open until the image is disposed, so a
                            // cached file stays locked for as long as its entry is held.
                            image = Image.FromFile(fileName);
                            // Background images are returned without being cached. Every call for
                            // a background loads the file again and returns the object it just
                            // loaded.
                            if (!isBackGroudImage)
                            {
                                // For a file not yet cached, the loaded image is stored in the
                                // cache and the first caller gets a clone, like later callers.
                                _cacheImgaes.Add(fileName, image);
                                image = image.Clone() as Image;
                            }
                        }

                    }
                    else
                    {
                        // A missing file is only logged at debug level, and the caller receives
                        // null.
                        _logger.DebugFormat("文件不存在:{0}", fileName);
                    }
                }
            }
            catch (Exception)
            {
            }
            // Any exception (unreadable file, bad image data, cache already released) ends here as
            // a null return, so callers must handle null.
            return image;
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Container for the designer components. Dispose releases it when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Top command bar docked to the top, 36 high in the designer. Its height is the Y used for
        /// the file strip and for BookRefLocation.
        /// </summary>
        private Panel pnlTop;
        /// <summary>
        /// Fills the rest of the form and hosts the designer content that ShowContentView shows.
        /// </summary>
        private DockPanel dockPanel;
        /// <summary>
        /// Strip of file-type buttons placed under btnFile; SetFormState hides it at start.
        /// </summary>
        private UcToolStrip _viewFileCmd;
        /// <summary>
        /// The eight strip items display an image only; their icons arrive in
        /// FrmZenmeVex_ImageLoadCompleteEvent.
        /// </summary>
        private UcToolStripButton tlsWord;
        private UcToolStripButton tlsPowerpoint;
        private UcToolStripButton tlsExcel;
        private UcToolStripButton tlsPdf;
        private UcToolStripButton tlsPicture;
        private UcToolStripButton tlsAudio;
        private UcToolStripButton tlsVideo;
        private UcToolStripButton tlsSwf;
        /// <summary>
        /// Hidden in the designer and placed at the same point, (950, 4), as btnSubject.
        /// </summary>
        private ButtonEx btnNetResource;
        private ButtonEx btnResCenter;
        private ButtonEx btnTable;
        private ButtonEx btnFile;
        private ButtonEx btnText;
        private ButtonEx btnBook;
        private ButtonEx btnTemplate;
        private ButtonEx btnExport;
        private ButtonEx btnSave;
        /// <summary>
        /// split2 and split3 are the separators between which FrmZenmeVex_SizeChanged centres the
        /// row of page buttons. split3 is anchored right, so widening the form moves the right end
        /// of that span.
        /// </summary>
        private PictureBox split2;
        private ButtonEx btnSubject;
        private PictureBox split3;
        private ButtonEx btnJhzt;

        /// <summary>
        /// Disposes the components container only when disposing is true, then lets the base class
        /// finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. Several values set here are replaced at run time: the pnlTop
        /// font in the constructor, the skin colours and tab fonts in SetToolWindowColorFont, the
        /// file strip's Visible and AutoHide in SetFormState, the bar colour in SetBranchResource,
        /// and the button positions in FrmZenmeVex_SizeChanged.
        /// </summary>
        private void InitializeComponent()
        {
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btnJhzt = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.split3 = new System.Windows.Forms.PictureBox();
            this.btnSubject = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.split2 = new System.Windows.Forms.PictureBox();
            this.btnNetResource = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnResCenter = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnTable = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnFile = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnText = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnBook = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnTemplate = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnExport = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnSave = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this._viewFileCmd = new WeifenLuo.WinFormsUI.Controls.CustomToolStrip.UcToolStrip();
            this.tlsWord = new WeifenLuo.WinFormsUI.Controls.StripRenderer.UcToolStripButton();
            this.tlsPowerpoint = new WeifenLuo.WinFormsUI.Controls.StripRenderer.UcToolStripButton();
            this.tlsExcel = new WeifenLuo.WinFormsUI.Controls.StripRenderer.UcToolStripButton();
            this.tlsPdf = new WeifenLuo.WinFormsUI.Controls.StripRenderer.UcToolStripButton();
            this.tlsPicture = new WeifenLuo.WinFormsUI.Controls.StripRenderer.UcToolStripButton();
            this.tlsAudio = new WeifenLuo.WinFormsUI.Controls.StripRenderer.UcToolStripButton();
            this.tlsVideo = new WeifenLuo.WinFormsUI.Controls.StripRenderer.UcToolStripButton();
            this.tlsSwf = new WeifenLuo.WinFormsUI.Controls.StripRenderer.UcToolStripButton();
            this.pnlButtons.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.split3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.split2)).BeginInit();
            this._viewFileCmd.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(1084, 2);
            // 
            // pnlTitle
            // 
            this.pnlTitle.Size = new System.Drawing.Size(1200, 23);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.pnlTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlTop.Controls.Add(this.btnJhzt);
            this.pnlTop.Controls.Add(this.split3);
            this.pnlTop.Controls.Add(this.btnSubject);
            this.pnlTop.Controls.Add(this.split2);
            this.pnlTop.Controls.Add(this.btnNetResource);
            this.pnlTop.Controls.Add(this.btnResCenter);
            this.pnlTop.Controls.Add(this.btnTable);
            this.pnlTop.Controls.Add(this.btnFile);
            this.pnlTop.Controls.Add(this.btnText);
            this.pnlTop.Controls.Add(this.btnBook);
            this.pnlTop.Controls.Add(this.btnTemplate);
            this.pnlTop.Controls.Add(this.btnExport);
            this.pnlTop.Controls.Add(this.btnSave);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.ForeColor = System.Drawing.Color.FromArgb(86, 77, 68);
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1204, 36);
            this.pnlTop.TabIndex = 48;
            // 
            // btnJhzt
            // 
            this.btnJhzt.BackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnJhzt.DownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnJhzt.DownFontColor = System.Drawing.Color.Black;
            this.btnJhzt.DownImage = null;
            this.btnJhzt.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnJhzt.FlatAppearance.BorderSize = 0;
            this.btnJhzt.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnJhzt.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnJhzt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnJhzt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJhzt.ForeColor = System.Drawing.Color.Black;
            this.btnJhzt.HandleEvent = true;
            this.btnJhzt.HoverFontColor = System.Drawing.Color.White;
            this.btnJhzt.HoverImage = null;
            this.btnJhzt.IsDefault1 = false;
            this.btnJhzt.Location = new System.Drawing.Point(721, 4);
            this.btnJhzt.Mode = true;
            this.btnJhzt.Name = "btnJhzt";
            this.btnJhzt.NormalBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnJhzt.NormalFontColor = System.Drawing.Color.Black;
            this.btnJhzt.NormalImage = null;
            this.btnJhzt.Selected = false;
            this.btnJhzt.SelectedFontColor = System.Drawing.Color.Black;
            this.btnJhzt.SelectedImage = null;
            this.btnJhzt.Size = new System.Drawing.Size(87, 28);
            this.btnJhzt.TabIndex = 19;
            this.btnJhzt.UseVisualStyleBackColor = false;
            // 
            // split3
            // 
            this.split3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.split3.BackColor = System.Drawing.Color.Transparent;
            this.split3.Location = new System.Drawing.Point(838, 5);
            this.split3.Name = "split3";
            this.split3.Size = new System.Drawing.Size(2, 25);
            this.split3.TabIndex = 17;
            this.split3.TabStop = false;
            // 
            // btnSubject
            // 
            this.btnSubject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubject.BackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnSubject.DownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnSubject.DownFontColor = System.Drawing.Color.Black;
            this.btnSubject.DownImage = null;
            this.btnSubject.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnSubject.FlatAppearance.BorderSize = 0;
            this.btnSubject.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnSubject.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnSubject.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnSubject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubject.ForeColor = System.Drawing.Color.Black;
            this.btnSubject.HandleEvent = true;
            this.btnSubject.HoverFontColor = System.Drawing.Color.White;
            this.btnSubject.HoverImage = null;
            this.btnSubject.IsDefault1 = false;
            this.btnSubject.Location = new System.Drawing.Point(950, 4);
            this.btnSubject.Mode = true;
            this.btnSubject.Name = "btnSubject";
            this.btnSubject.NormalBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnSubject.NormalFontColor = System.Drawing.Color.Black;
            this.btnSubject.NormalImage = null;
            this.btnSubject.Selected = false;
            this.btnSubject.SelectedFontColor = System.Drawing.Color.Black;
            this.btnSubject.SelectedImage = null;
            this.btnSubject.Size = new System.Drawing.Size(87, 28);
            this.btnSubject.TabIndex = 16;
            this.btnSubject.UseVisualStyleBackColor = false;
            // 
            // split2
            // 
            this.split2.BackColor = System.Drawing.Color.Transparent;
            this.split2.Location = new System.Drawing.Point(200, 5);
            this.split2.Name = "split2";
            this.split2.Size = new System.Drawing.Size(2, 25);
            this.split2.TabIndex = 15;
            this.split2.TabStop = false;
            // 
            // btnNetResource
            // 
            this.btnNetResource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNetResource.BackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnNetResource.DownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnNetResource.DownFontColor = System.Drawing.Color.Black;
            this.btnNetResource.DownImage = null;
            this.btnNetResource.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnNetResource.FlatAppearance.BorderSize = 0;
            this.btnNetResource.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnNetResource.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnNetResource.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnNetResource.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNetResource.ForeColor = System.Drawing.Color.Black;
            this.btnNetResource.HandleEvent = true;
            this.btnNetResource.HoverFontColor = System.Drawing.Color.White;
            this.btnNetResource.HoverImage = null;
            this.btnNetResource.IsDefault1 = false;
            this.btnNetResource.Location = new System.Drawing.Point(950, 4);
            this.btnNetResource.Mode = true;
            this.btnNetResource.Name = "btnNetResource";
            this.btnNetResource.NormalBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnNetResource.NormalFontColor = System.Drawing.Color.Black;
            this.btnNetResource.NormalImage = null;
            this.btnNetResource.Selected = false;
            this.btnNetResource.SelectedFontColor = System.Drawing.Color.Black;
            this.btnNetResource.SelectedImage = null;
            this.btnNetResource.Size = new System.Drawing.Size(87, 28);
            this.btnNetResource.TabIndex = 12;
            this.btnNetResource.UseVisualStyleBackColor = false;
            this.btnNetResource.Visible = false;
            // 
            // btnResCenter
            // 
            this.btnResCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResCenter.BackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnResCenter.DownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnResCenter.DownFontColor = System.Drawing.Color.Black;
            this.btnResCenter.DownImage = null;
            this.btnResCenter.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnResCenter.FlatAppearance.BorderSize = 0;
            this.btnResCenter.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnResCenter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnResCenter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnResCenter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResCenter.ForeColor = System.Drawing.Color.Black;
            this.btnResCenter.HandleEvent = true;
            this.btnResCenter.HoverFontColor = System.Drawing.Color.White;
            this.btnResCenter.HoverImage = null;
            this.btnResCenter.IsDefault1 = false;
            this.btnResCenter.Location = new System.Drawing.Point(850, 4);
            this.btnResCenter.Mode = true;
            this.btnResCenter.Name = "btnResCenter";
            this.btnResCenter.NormalBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnResCenter.NormalFontColor = System.Drawing.Color.Black;
            this.btnResCenter.NormalImage = null;
            this.btnResCenter.Selected = false;
            this.btnResCenter.SelectedFontColor = System.Drawing.Color.Black;
            this.btnResCenter.SelectedImage = null;
            this.btnResCenter.Size = new System.Drawing.Size(87, 28);
            this.btnResCenter.TabIndex = 11;
            this.btnResCenter.UseVisualStyleBackColor = false;
            // 
            // btnTable
            // 
            this.btnTable.BackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnTable.DownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnTable.DownFontColor = System.Drawing.Color.Black;
            this.btnTable.DownImage = null;
            this.btnTable.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnTable.FlatAppearance.BorderSize = 0;
            this.btnTable.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnTable.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnTable.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTable.ForeColor = System.Drawing.Color.Black;
            this.btnTable.HandleEvent = true;
            this.btnTable.HoverFontColor = System.Drawing.Color.White;
            this.btnTable.HoverImage = null;
            this.btnTable.IsDefault1 = false;
            this.btnTable.Location = new System.Drawing.Point(623, 4);
            this.btnTable.Mode = true;
            this.btnTable.Name = "btnTable";
            this.btnTable.NormalBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnTable.NormalFontColor = System.Drawing.Color.Black;
            this.btnTable.NormalImage = null;
            this.btnTable.Selected = false;
            this.btnTable.SelectedFontColor = System.Drawing.Color.Black;
            this.btnTable.SelectedImage = null;
            this.btnTable.Size = new System.Drawing.Size(87, 28);
            this.btnTable.TabIndex = 10;
            this.btnTable.UseVisualStyleBackColor = false;
            // 
            // btnFile
            // 
            this.btnFile.BackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnFile.DownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnFile.DownFontColor = System.Drawing.Color.Black;
            this.btnFile.DownImage = null;
            this.btnFile.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnFile.FlatAppearance.BorderSize = 0;
            this.btnFile.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFile.ForeColor = System.Drawing.Color.Black;
            this.btnFile.HandleEvent = true;
            this.btnFile.HoverFontColor = System.Drawing.Color.White;
            this.btnFile.HoverImage = null;
            this.btnFile.IsDefault1 = false;
            this.btnFile.Location = new System.Drawing.Point(525, 4);
            this.btnFile.Mode = true;
            this.btnFile.Name = "btnFile";
            this.btnFile.NormalBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnFile.NormalFontColor = System.Drawing.Color.Black;
            this.btnFile.NormalImage = null;
            this.btnFile.Selected = false;
            this.btnFile.SelectedFontColor = System.Drawing.Color.Black;
            this.btnFile.SelectedImage = null;
            this.btnFile.Size = new System.Drawing.Size(87, 28);
            this.btnFile.TabIndex = 9;
            this.btnFile.UseVisualStyleBackColor = false;
            // 
            // btnText
            // 
            this.btnText.BackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnText.DownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnText.DownFontColor = System.Drawing.Color.Black;
            this.btnText.DownImage = null;
            this.btnText.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnText.FlatAppearance.BorderSize = 0;
            this.btnText.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnText.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnText.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnText.ForeColor = System.Drawing.Color.Black;
            this.btnText.HandleEvent = true;
            this.btnText.HoverFontColor = System.Drawing.Color.White;
            this.btnText.HoverImage = null;
            this.btnText.IsDefault1 = false;
            this.btnText.Location = new System.Drawing.Point(427, 4);
            this.btnText.Mode = true;
            this.btnText.Name = "btnText";
            this.btnText.NormalBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnText.NormalFontColor = System.Drawing.Color.Black;
            this.btnText.NormalImage = null;
            this.btnText.Selected = false;
            this.btnText.SelectedFontColor = System.Drawing.Color.Black;
            this.btnText.SelectedImage = null;
            this.btnText.Size = new System.Drawing.Size(87, 28);
            this.btnText.TabIndex = 8;
            this.btnText.UseVisualStyleBackColor = false;
            // 
            // btnBook
            // 
            this.btnBook.BackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnBook.DownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnBook.DownFontColor = System.Drawing.Color.Black;
            this.btnBook.DownImage = null;
            this.btnBook.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnBook.FlatAppearance.BorderSize = 0;
            this.btnBook.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnBook.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnBook.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnBook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBook.ForeColor = System.Drawing.Color.Black;
            this.btnBook.HandleEvent = true;
            this.btnBook.HoverFontColor = System.Drawing.Color.White;
            this.btnBook.HoverImage = null;
            this.btnBook.IsDefault1 = false;
            this.btnBook.Location = new System.Drawing.Point(329, 4);
            this.btnBook.Mode = true;
            this.btnBook.Name = "btnBook";
            this.btnBook.NormalBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnBook.NormalFontColor = System.Drawing.Color.Black;
            this.btnBook.NormalImage = null;
            this.btnBook.Selected = false;
            this.btnBook.SelectedFontColor = System.Drawing.Color.Black;
            this.btnBook.SelectedImage = null;
            this.btnBook.Size = new System.Drawing.Size(87, 28);
            this.btnBook.TabIndex = 7;
            this.btnBook.UseVisualStyleBackColor = false;
            // 
            // btnTemplate
            // 
            this.btnTemplate.BackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnTemplate.DownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnTemplate.DownFontColor = System.Drawing.Color.Black;
            this.btnTemplate.DownImage = null;
            this.btnTemplate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnTemplate.FlatAppearance.BorderSize = 0;
            this.btnTemplate.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnTemplate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnTemplate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTemplate.ForeColor = System.Drawing.Color.Black;
            this.btnTemplate.HandleEvent = true;
            this.btnTemplate.HoverFontColor = System.Drawing.Color.White;
            this.btnTemplate.HoverImage = null;
            this.btnTemplate.IsDefault1 = false;
            this.btnTemplate.Location = new System.Drawing.Point(231, 4);
            this.btnTemplate.Mode = true;
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.NormalBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnTemplate.NormalFontColor = System.Drawing.Color.Black;
            this.btnTemplate.NormalImage = null;
            this.btnTemplate.Selected = false;
            this.btnTemplate.SelectedFontColor = System.Drawing.Color.Black;
            this.btnTemplate.SelectedImage = null;
            this.btnTemplate.Size = new System.Drawing.Size(87, 28);
            this.btnTemplate.TabIndex = 6;
            this.btnTemplate.UseVisualStyleBackColor = false;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnExport.DownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnExport.DownFontColor = System.Drawing.Color.Black;
            this.btnExport.DownImage = null;
            this.btnExport.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnExport.FlatAppearance.BorderSize = 0;
            this.btnExport.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.ForeColor = System.Drawing.Color.Black;
            this.btnExport.HandleEvent = true;
            this.btnExport.HoverFontColor = System.Drawing.Color.White;
            this.btnExport.HoverImage = null;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnExport.IsDefault1 = false;
            this.btnExport.Location = new System.Drawing.Point(110, 4);
            this.btnExport.Mode = true;
            this.btnExport.Name = "btnExport";
            this.btnExport.NormalBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnExport.NormalFontColor = System.Drawing.Color.Black;
            this.btnExport.NormalImage = null;
            this.btnExport.Selected = false;
            this.btnExport.SelectedFontColor = System.Drawing.Color.Black;
            this.btnExport.SelectedImage = null;
            this.btnExport.Size = new System.Drawing.Size(70, 30);
            this.btnExport.TabIndex = 4;
            this.btnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExport.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnSave.DownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnSave.DownFontColor = System.Drawing.Color.Black;
            this.btnSave.DownImage = null;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.HandleEvent = true;
            this.btnSave.HoverFontColor = System.Drawing.Color.White;
            this.btnSave.HoverImage = null;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnSave.IsDefault1 = false;
            this.btnSave.Location = new System.Drawing.Point(25, 4);
            this.btnSave.Mode = true;
            this.btnSave.Name = "btnSave";
            this.btnSave.NormalBackColor = System.Drawing.Color.FromArgb(214, 194, 173);
            this.btnSave.NormalFontColor = System.Drawing.Color.Black;
            this.btnSave.NormalImage = null;
            this.btnSave.Selected = false;
            this.btnSave.SelectedFontColor = System.Drawing.Color.Black;
            this.btnSave.SelectedImage = null;
            this.btnSave.Size = new System.Drawing.Size(70, 30);
            this.btnSave.TabIndex = 3;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = false;
            // 
            // dockPanel
            // 
            this.dockPanel.ActiveAutoHideContent = null;
            this.dockPanel.BackColor = System.Drawing.Color.Transparent;
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.DockBackColor = System.Drawing.Color.Transparent;
            this.dockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingSdi;
            this.dockPanel.Location = new System.Drawing.Point(0, 36);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.Size = new System.Drawing.Size(1204, 685);
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            autoHideStripSkin1.TextFont = new System.Drawing.Font("Segoe UI", 9F);
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            dockPaneStripSkin1.TextFont = new System.Drawing.Font("Segoe UI", 9F);
            tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.SystemColors.Control;
            tabGradient5.StartColor = System.Drawing.SystemColors.Control;
            tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = System.Drawing.SystemColors.InactiveCaption;
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.TextColor = System.Drawing.SystemColors.InactiveCaptionText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.Color.Transparent;
            tabGradient7.StartColor = System.Drawing.Color.Transparent;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.dockPanel.Theme = new TeachDockTheme(dockPanelSkin1);
            this.dockPanel.TabIndex = 49;
            // 
            // _viewFileCmd
            // 
            this._viewFileCmd.AutoHide = false;
            this._viewFileCmd.AutoSize = false;
            this._viewFileCmd.BackColor = System.Drawing.Color.FromArgb(245, 244, 244);
            this._viewFileCmd.CanOverflow = false;
            this._viewFileCmd.Dock = System.Windows.Forms.DockStyle.None;
            this._viewFileCmd.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._viewFileCmd.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._viewFileCmd.ImageScalingSize = new System.Drawing.Size(24, 21);
            this._viewFileCmd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsWord,
            this.tlsPowerpoint,
            this.tlsExcel,
            this.tlsPdf,
            this.tlsPicture,
            this.tlsAudio,
            this.tlsVideo,
            this.tlsSwf});
            this._viewFileCmd.Location = new System.Drawing.Point(631, 36);
            this._viewFileCmd.Name = "_viewFileCmd";
            this._viewFileCmd.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this._viewFileCmd.Size = new System.Drawing.Size(234, 31);
            this._viewFileCmd.TabIndex = 50;
            // 
            // tlsWord
            // 
            this.tlsWord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlsWord.EnterImage = null;
            this.tlsWord.HoverImage = null;
            this.tlsWord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsWord.LeaveImage = null;
            this.tlsWord.Name = "tlsWord";
            this.tlsWord.Size = new System.Drawing.Size(23, 28);
            // 
            // tlsPowerpoint
            // 
            this.tlsPowerpoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlsPowerpoint.EnterImage = null;
            this.tlsPowerpoint.HoverImage = null;
            this.tlsPowerpoint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsPowerpoint.LeaveImage = null;
            this.tlsPowerpoint.Name = "tlsPowerpoint";
            this.tlsPowerpoint.Size = new System.Drawing.Size(23, 28);
            // 
            // tlsExcel
            // 
            this.tlsExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlsExcel.EnterImage = null;
            this.tlsExcel.HoverImage = null;
            this.tlsExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsExcel.LeaveImage = null;
            this.tlsExcel.Name = "tlsExcel";
            this.tlsExcel.Size = new System.Drawing.Size(23, 28);
            // 
            // tlsPdf
            // 
            this.tlsPdf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlsPdf.EnterImage = null;
            this.tlsPdf.HoverImage = null;
            this.tlsPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsPdf.LeaveImage = null;
            this.tlsPdf.Name = "tlsPdf";
            this.tlsPdf.Size = new System.Drawing.Size(23, 28);
            // 
            // tlsPicture
            // 
            this.tlsPicture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlsPicture.EnterImage = null;
            this.tlsPicture.HoverImage = null;
            this.tlsPicture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsPicture.LeaveImage = null;
            this.tlsPicture.Name = "tlsPicture";
            this.tlsPicture.Size = new System.Drawing.Size(23, 28);
            // 
            // tlsAudio
            // 
            this.tlsAudio.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlsAudio.EnterImage = null;
            this.tlsAudio.HoverImage = null;
            this.tlsAudio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsAudio.LeaveImage = null;
            this.tlsAudio.Name = "tlsAudio";
            this.tlsAudio.Size = new System.Drawing.Size(23, 28);
            // 
            // tlsVideo
            // 
            this.tlsVideo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlsVideo.EnterImage = null;
            this.tlsVideo.HoverImage = null;
            this.tlsVideo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsVideo.LeaveImage = null;
            this.tlsVideo.Name = "tlsVideo";
            this.tlsVideo.Size = new System.Drawing.Size(23, 28);
            // 
            // tlsSwf
            // 
            this.tlsSwf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlsSwf.EnterImage = null;
            this.tlsSwf.HoverImage = null;
            this.tlsSwf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsSwf.LeaveImage = null;
            this.tlsSwf.Name = "tlsSwf";
            this.tlsSwf.Size = new System.Drawing.Size(23, 28);
            // 
            // FrmZenmeVex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(233, 233, 233);
            this.ClientSize = new System.Drawing.Size(1204, 721);
            this.Controls.Add(this._viewFileCmd);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.pnlTop);
            this.ForeColor = System.Drawing.Color.Black;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmZenmeVex";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "FrmZenmeVex&1";
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.pnlTop, 0);
            this.Controls.SetChildIndex(this.dockPanel, 0);
            this.Controls.SetChildIndex(this._viewFileCmd, 0);
            this.pnlButtons.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.split3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.split2)).EndInit();
            this._viewFileCmd.ResumeLayout(false);
            this._viewFileCmd.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
