/*
 * Hosts a reader's resource panel: a tab strip over a local resource list and a network resource
 * list, with one bottom bar that pages and acts on whichever list is showing. The constructor
 * fetches the per-reader local and network managers from BookReaderManager, replaces and
 * re-registers any that are already disposed, places them with the bottom bar, and wires their
 * events. Tab clicks set viewType and swap which list is visible; network tabs load page 1 through
 * ResourceSearchService and fillData, and bottomBar_PageChanged uses viewType to page the matching
 * source. Bottom bar actions run deletes, batch uploads under a progress dialog, and import or
 * export on BackgroundWorker threads that share importNoticeDlg and errmsg. Localized text comes
 * from a static StringDataHelper that is cleared when any instance is disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DorlaTo.Common;
using DorlaTo.Common.Global;
using DorlaTo.Common.Res;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.XmlHelper;
using DorlaTo.Model.ResModel;
using DorlaTo.Read.Argment;
using DorlaTo.Read.Book;
using DorlaTo.Read.Controls;
using DorlaTo.Read.Module;
using DorlaTo.DataAccess.RawSql;
using DorlaTo.Read.ToolBar.Custom;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.ModelService.ResAction;
using DorlaTo.Read.Delegate;
using DorlaTo.Read.View;
using DorlaTo.ModelService.ServiceEventArgs;
using DorlaTo.Read.ResourceManager;
using DorlaTo.Read.ToolBar.Services;
using DorlaTo.BookPack.Service;
using WeifenLuo.WinFormsUI.Controls.ProgressBar;
using WeifenLuo.WinFormsUI.Controls.CustomPanle;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Common.Catelog;
using DorlaTo.ModelService.ServerDataService;
using DorlaTo.ICore.IBookPack;
using System.ComponentModel;
using System.Linq;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.Read.ResourceBranch
{
    /// <summary>
    /// Resource panel form built on FrmBasicFace, which supplies the pctRightCorner, leftcorner and
    /// closeBtn controls touched here, the CurrentBook used by ires_ManageResource, and the virtual
    /// Query overridden below.
    /// </summary>
    public class FrmResourceManagerViewDortaVik : FrmBasicFace
    {
        /// <summary>
        /// Active tab, starting at the enum's default value. Each tab click handler returns early
        /// when it already matches, and bottomBar_PageChanged and netResManager_PreViewEvent read
        /// it to choose the data source and the preview search type.
        /// </summary>
        private ResourceViewType viewType;
        /// <summary>
        /// Created only in addresCtrl. If addresCtrl returns or throws before that point, it stays
        /// null, and Total, CurrentPage and every handler that reads it will throw.
        /// </summary>
        private ResourceMangerBottomBar bottomBar;

        /// <summary>
        /// Per-reader local list taken from BookReaderManager. The delete, select-all and upload
        /// handlers read its selection and paging.
        /// </summary>
        private LocalResourceManager resManager;
        /// <summary>
        /// Per-reader network list. It is shared by the public, other and share tabs, and its
        /// contents are replaced on each tab switch or page fetch.
        /// </summary>
        private NetworkResourceManager netResManager;

        /// <summary>
        /// All resource updates, deletes, opens, selections and uploads go through this helper,
        /// which is bound to the reader key.
        /// </summary>
        private ReadBookServiceHelper ReadBookSvr;

        /// <summary>
        /// Direct database access. Query uses it to load rows, and work_DoWork uses it on the
        /// import worker thread to insert imported rows.
        /// </summary>
        private DalResource dalRes = new DalResource();
        /// <summary>
        /// Reader key passed to every BookReaderManager lookup and registration, so each reader
        /// gets its own managers and bottom bar.
        /// </summary>
        private string readerbz;

        /// <summary>
        /// Optional callback supplied through the constructor and raised from
        /// FrmResourceManagerView_FormClosed.
        /// </summary>
        private EventHandler _handler;

        private IContainer components = null;
        private TranslateButton localResBtn;
        private TranslateButton publicResBtn;
        private TranslateButton otherResBtn;
        private TranslateButton privateResBtn;
        private TranslateButton searchResBtn;
        private LinearGradientPanel linearGradientPanel1;
        private TranslateButton uploadCfgBtn;
        private TranslateButton btnmycloud;

        public event EventHandler SearchRresource;

        /// <summary>
        /// Page count shown by the bottom bar. It is a pure pass-through, so it throws when
        /// bottomBar was never created.
        /// </summary>
        public int Total
        {
            get
            {
                return bottomBar.Total;
            }
            set
            {
                bottomBar.Total = value;
            }
        }

        /// <summary>
        /// Current page of the bottom bar, passed straight through in the same way as Total.
        /// </summary>
        public int CurrentPage
        {
            get
            {
                return bottomBar.CurrentPage;
            }
            set
            {
                bottomBar.CurrentPage = value;
            }
        }
        /// <summary>
        /// The reader key selects which reader's registered services this panel uses; handler, if
        /// given, is called when the form closes.
        /// </summary>
        public FrmResourceManagerViewDortaVik(string reader, EventHandler handler = null)
        {

            // InitializeComponent must run first because addresCtrl and AddTabCtrl configure the
            // buttons and corner controls it creates.
            InitializeComponent();
            _handler = handler;
            readerbz = reader;
            this.FormCustomSizeModel = CustomSizeModel.Left;
            this.TitleColor = Color.Black;
            // ReadBookSvr is built before addresCtrl wires events whose handlers call it.
            ReadBookSvr = new ReadBookServiceHelper(readerbz);
            addresCtrl();
            AddTabCtrl();
            // The closed and disposed handlers are attached after the child controls exist, so
            // closing only notifies the owner, and disposing clears resManager and the shared
            // string helper.
            this.FormClosed += new FormClosedEventHandler(FrmResourceManagerView_FormClosed);
            this.Disposed += new EventHandler(FrmResourceManagerView_Disposed);
            this.ShowCloseButton = true;
            Build_Initial();
        }

        /// <summary>
        /// Lets the owner react when the panel closes, e.g. to clear its reference.
        /// </summary>
        void FrmResourceManagerView_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The callback is optional; when no handler was passed, closing notifies no one.
            if (_handler != null)
            {
                _handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gives the tab buttons localized captions, with the Chinese text as the fallback, and
        /// assigns images for each button state. Local, my-cloud and public share the tab1 images,
        /// other uses tab2, and share uses tab3.
        /// </summary>
        private void AddTabCtrl()
        {
            this.localResBtn.Text = ResHelper.GetStringValue("localRes", "我的资源");
            // The branch type is read from the XML helper's singleton and compared by its enum
            // name below.
            BranchType branchType = XMlHelperForVType.Instance.BranchType;
            // The public tab caption depends on the branch type; only "gardetro" gets a different
            // default text.
            switch (branchType.ToString())
            {
                case "belrotro":
                    this.publicResBtn.Text = ResHelper.GetStringValue("Presourse", "公共资源");
                    break;
                case "gardetro":
                    this.publicResBtn.Text = ResHelper.GetStringValue("Presourse", "安徽资源");
                    break;
                default:
                    this.publicResBtn.Text = ResHelper.GetStringValue("Presourse", "公共资源");
                    break;
            }
            this.otherResBtn.Text = ResHelper.GetStringValue("otherRes", "第三方资源");
            // The text set here replaces the designer default for the share tab.
            this.privateResBtn.Text = ResHelper.GetStringValue("privateRes", "安徽资源");
            // NormalImage is set to null and NormalForeColor to white on every tab, so only the
            // selected and hover states draw an image.
            this.localResBtn.DownImage = ImageResource.read_resourcemanager_header_tab1_selected;
            this.localResBtn.OverImage = ImageResource.read_resourcemanager_header_tab1_over;
            this.localResBtn.NormalImage = null;
            this.localResBtn.SelectedImage = ImageResource.read_resourcemanager_header_tab1_selected;
            this.localResBtn.NormalForeColor = Color.White;

            this.btnmycloud.DownImage = ImageResource.read_resourcemanager_header_tab1_selected;
            this.btnmycloud.OverImage = ImageResource.read_resourcemanager_header_tab1_over;
            this.btnmycloud.NormalImage = null;
            this.btnmycloud.SelectedImage = ImageResource.read_resourcemanager_header_tab1_selected;
            this.btnmycloud.NormalForeColor = Color.White;

            this.publicResBtn.DownImage = ImageResource.read_resourcemanager_header_tab1_selected;
            this.publicResBtn.OverImage = ImageResource.read_resourcemanager_header_tab1_over;
            this.publicResBtn.NormalImage = null;
            this.publicResBtn.SelectedImage = ImageResource.read_resourcemanager_header_tab1_selected;
            this.publicResBtn.NormalForeColor = Color.White;

            this.otherResBtn.DownImage = ImageResource.read_resourcemanager_header_tab2_selected;
            this.otherResBtn.OverImage = ImageResource.read_resourcemanager_header_tab2_over;
            this.otherResBtn.NormalImage = null;
            this.otherResBtn.SelectedImage = ImageResource.read_resourcemanager_header_tab2_selected;
            this.otherResBtn.NormalForeColor = Color.White;

            this.privateResBtn.DownImage = ImageResource.read_resourcemanager_header_tab3_selected;
            this.privateResBtn.OverImage = ImageResource.read_resourcemanager_header_tab3_over;
            this.privateResBtn.NormalImage = null;
            this.privateResBtn.SelectedImage = ImageResource.read_resourcemanager_header_tab3_selected;
            this.privateResBtn.NormalForeColor = Color.White;

            // The search and settings buttons get an image for the normal state too, unlike the
            // tabs.
            this.searchResBtn.DownImage = ImageResource.read_resourcemanager_header_serch_down;
            this.searchResBtn.OverImage = ImageResource.read_resourcemanager_header_serch_over;
            this.searchResBtn.NormalImage = ImageResource.read_resourcemanager_header_serch_up;
            this.searchResBtn.SelectedImage = ImageResource.read_resourcemanager_header_serch_up;

            this.uploadCfgBtn.DownImage = ImageResource.read_resourcemanager_header_setting_down;
            this.uploadCfgBtn.OverImage = ImageResource.read_resourcemanager_header_setting_over;
            this.uploadCfgBtn.NormalImage = ImageResource.read_resourcemanager_header_setting_up;
            this.uploadCfgBtn.SelectedImage = ImageResource.read_resourcemanager_header_setting_up;


            // Only the button's highlight is set here; viewType is not changed, so the first
            // localResBtn_Click still runs unless viewType already equals LOCAL.
            this.localResBtn.Selected = true;
            // The upload settings button is hidden, so the upload type is only changed through the
            // upload and resource dialogs.
            this.uploadCfgBtn.Visible = false;
        }
        void FrmResourceManagerView_Disposed(object sender, EventArgs e)
        {
            // resManager is only dropped, not disposed, because it is registered and shared per
            // reader; addresCtrl rebuilds it when it finds it disposed.
            this.resManager = null;
            // The string helper is static, so this clears it for every open instance; the next
            // ResHelper access builds a new one.
            ResHelper_Dispose();
        }

        private void FrmResourceManagerView_Load(object sender, EventArgs e)
        {

        }

        //主要用于添加资源管理所需相应控件
        private void addresCtrl()
        {
            // Any failure while building the panel is swallowed, leaving a form with only the tab
            // buttons.
            try
            {
                // The width is set before the lists and bottom bar are sized from this.Width
                // further down.
                this.Width =  403;
                //获取当前的资源管理窗体
                ILocalResourceManager ilm = BookReaderManager.Instance.GetInterface<ILocalResourceManager>(readerbz, FileDefineService.ReaderResSvr);

                // The network manager is looked up the same way under the network service key.
                INetworkResourceManager inetm = BookReaderManager.Instance.GetInterface<INetworkResourceManager>(readerbz, FileDefineService.ReaderNetResSvr);
                // If either manager is missing the panel is left without them; resManager and
                // netResManager stay null and later handlers that use them will throw.
                if (ilm == null || inetm == null)
                {
                    return;
                }
                // The casts assume the concrete manager classes; any other implementation throws
                // InvalidCastException, which the empty catch swallows.
                this.resManager = ((DorlaTo.Read.ResourceManager.LocalResourceManager)(ilm));

                this.netResManager = ((DorlaTo.ModelService.ResAction.NetworkResourceManager)(inetm));
                // A cached manager may already be disposed by an earlier panel; a fresh one is
                // built and re-registered so later lookups for this reader get the live instance.
                if (resManager.IsDisposed)
                {
                    this.resManager = null;
                    ilm = null;
                    // The new local manager starts from the current book's content page index.
                    int cpid = (int)BookReaderManager.Instance.GetInterface<DorlaTo.ICore.IReader.IReaderData>(readerbz, FileDefineService.ReaderDataSvr).CurrentCommidity.MultimediaBookModel.commidity_book.content_page_index;
                    // The NORMAL local manager is bound to this reader and to the content page
                    // index read from the current commodity's book.
                    ilm = new LocalResourceManager(LocalManagerType.NORMAL, this.readerbz, cpid);
                    this.resManager = (LocalResourceManager)ilm;
                    BookReaderManager.Instance.RegisterInterface<ILocalResourceManager>(this.readerbz, this.resManager);
                }
                if (this.netResManager.IsDisposed)
                {
                    // A replacement network manager is always created as PUBLIC and DORLATO,
                    // whatever type the disposed one had.
                    inetm = new NetworkResourceManager(ManagerType.PUBLIC, DorlaTo.ModelService.ResAction.NetworkType.DORLATO);
                    this.netResManager = (NetworkResourceManager)inetm;
                    BookReaderManager.Instance.RegisterInterface<INetworkResourceManager>(this.readerbz, this.netResManager);
                }
                // Handlers are attached through ilm, which points at the recreated manager when
                // the cached one was disposed, so events never come from the dead instance.
                ilm.ManageResource += new ManageResourceEventHandler(ires_ManageResource);
                ilm.DeleteResource += new DeleteResourceEventHandler(ires_DeleteResource);
                ilm.SelectedResource += new SelectedResourceEventHandler(ires_SelectedResource);
                ilm.SelectedAll += new SelectedAllResourceEventHandler(ires_SelectedAll);
                this.resManager.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                            | AnchorStyles.Left)
                            | AnchorStyles.Right));
                // The local list starts 30 pixels from the top, below the title area. Its height
                // becomes Height - 100 - 11, and its width is then widened to the full form width.
                this.resManager.Location = new System.Drawing.Point(1, 30);
                this.resManager.Name = "resManager";
                this.resManager.TabIndex = 0;
                this.resManager.Size = new System.Drawing.Size(330, Height - 100);
                this.Controls.Add(this.resManager);
                this.resManager.Visible = true;
                // The minimum width of 332 is two pixels more than the 330-pixel width first given
                // to both lists.
                this.MinimumSize = new System.Drawing.Size(332, this.Height);
                this.resManager.BringToFront();
                this.resManager.Height -= 11;
                this.resManager.Width = this.Width;
                this.netResManager.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                            | AnchorStyles.Left)
                            | AnchorStyles.Right));
                this.netResManager.Location = new System.Drawing.Point(1, 21);
                this.netResManager.Name = "netResManager";
                this.netResManager.TabIndex = 0;
                this.netResManager.Size = new System.Drawing.Size(330, Height - 100);
                this.Controls.Add(this.netResManager);
                // The network list is added hidden; only the public, other and share tab handlers
                // make it visible.
                this.netResManager.Visible = false;
                this.netResManager.BringToFront();
                this.netResManager.Height -= 11;
                this.netResManager.Width = this.Width;
                // Clicking a network result raises PreViewEvent, which opens a preview window
                // through netResManager_PreViewEvent.
                this.netResManager.PreViewEvent += new ResourcePreViewHandler(netResManager_PreViewEvent);
                // The network list sits 8 pixels lower and shorter than the local list so it
                // clears the tab strip.
                this.netResManager.Height -= 8;
                this.netResManager.Location = new Point(this.netResManager.Location.X, this.netResManager.Location.Y + 8);
                // The bottom bar starts as BASIC, the layout the local tab uses, and receives the
                // form's DesignMode flag.
                bottomBar = new ResourceMangerBottomBar(BarType.BASIC, this.DesignMode);
                // The bottom bar is registered per reader so other components can update paging
                // and selection state.
                BookReaderManager.Instance.RegisterInterface<IResourceManagerBottomBar>(this.readerbz, this.bottomBar);
                this.Controls.Add(this.bottomBar);
                this.bottomBar.Width = Width - 2;
                // The bar sits 5 pixels above the form's bottom edge, and its anchor keeps it
                // there when the form is resized.
                this.bottomBar.Location = new Point(1, this.Height - this.bottomBar.Height - 5);
                this.bottomBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.bottomBar.BringToFront();
                // Every bottom bar action is routed to a handler in this form, which checks
                // viewType or the local manager to decide what to act on.
                this.bottomBar.PageChanged += new PageIndexChangeEventHandler(bottomBar_PageChanged);
                this.bottomBar.SelectAll += new SelectResourceEventHandler(bottomBar_SelectAll);
                this.bottomBar.Delete += new EventHandler(bottomBar_Delete);
                this.bottomBar.Export += new EventHandler(bottomBar_Export);
                this.bottomBar.Import += new EventHandler(bottomBar_Import);
                this.bottomBar.Upload += new EventHandler(bottomBar_Upload);
                this.bottomBar.Synchronization += new EventHandler(bottomBar_Synchronization);
                // The corner images are brought to the front last so the added lists and bar do
                // not cover them.
                this.leftcorner.BringToFront();
                pctRightCorner.BringToFront();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Uploads the resources selected in the local list. It asks for a private or public upload
        /// type, saves that choice, then runs SaveProjectCore under a progress dialog.
        /// </summary>
        void bottomBar_Upload(object sender, EventArgs e)
        {
            // The selection always comes from the local list, even when a network tab is showing.
            List<ResourceVo> list = resManager.GetSelectedResource();
            if (list.Count == 0)
            {
                return;
            }
            // The dialog is given an empty string and the selected list, and it opens with the
            // upload type stored in the user config.
            ResourceUploadConfigDlgDortaVik dlg = new ResourceUploadConfigDlgDortaVik("");
            dlg.StartPosition = FormStartPosition.CenterParent;
            UploadType utype = UploadType.PRIVATE;
            // Any stored upload type other than "private" is treated as public.
            if (GlobalVariant.Instance.UserConfig.UploadType != "private")
            {
                utype = UploadType.PUBLIC;
            }
            dlg.SetUploadConfig(utype);
            dlg.Resources = list;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The dialog's choice is mapped back to the "private" or "public" string kept in
                // the user config.
                string uploadtype = "private";
                if (dlg.GetUploadConfig() == UploadType.PRIVATE)
                {
                    uploadtype = "private";
                }
                else
                {
                    uploadtype = "public";
                }
                // The user config is written to disk only when the choice actually changed.
                if (GlobalVariant.Instance.UserConfig.UploadType != uploadtype)
                {
                    GlobalVariant.Instance.UserConfig.UploadType = uploadtype;
                    MyApp.Facade.DaoLayer().CreateUserConfigDao().SaveUserConfig(GlobalVariant.Instance.UserConfig);
                }
                // Dialog changes are saved before the progress dialog starts, so the uploads see
                // them.
                dlg.SaveChanges();

                // FrmProgress calls SaveProjectCore as its task with the list passed to Run, which
                // happens on the next line.
                FrmProgress frmProgress = new FrmProgress()
                {
                    StartPosition = FormStartPosition.CenterParent,
                    Text = ResHelper.GetStringValue("ReaderService.UploadingRes", "批量上传资源"),
                    ExcuteTask = new ExcuteTask(this.SaveProjectCore)
                };
                // Run is given the list before ShowDialog blocks, so the task has its data when
                // the dialog opens.
                frmProgress.Run(list);

                frmProgress.ShowDialog(this);
            }
        }

        /// <summary>
        /// 执行核心业务逻辑。
        /// </summary>
        /// <param name="obj">任务数据</param>
        /// <param name="progress"></param>
        /// <returns></returns>
        public bool SaveProjectCore(object obj, IProgress progress)
        {
            // 子任务的总数为1和总进度值占用百分比
            progress.EnterRootSection(1, 1d);
            // 先设置描述，解决第一个子任务进度不能更新描述的问题。
            progress.SetDescription(ResHelper.GetStringValue("ReaderService.PreparUpload", "准备批量上传..."));
            // The task data must be the List<ResourceVo> passed to frmProgress.Run in
            // bottomBar_Upload; any other type leaves lstres null.
            List<ResourceVo> lstres = obj as List<ResourceVo>;
            // An empty list gives a sub-section of zero steps, and the loop returns true without
            // uploading anything.
            int rescount = lstres.Count;

            // One progress step per selected resource, so the sub-section length matches the loop
            // below.
            progress.EnterSubSection(rescount);
            // SetPos receives the value before it is incremented, so three uploaded resources
            // report positions 0, 1 and 2.
            int pos = 0;
            // One reader-data lookup serves the whole loop, since the chapter lookup depends only
            // on each resource's index id.
            DorlaTo.ICore.IReader.IReaderData ird = BookReaderManager.Instance.GetInterface<DorlaTo.ICore.IReader.IReaderData>(this.readerbz, FileDefineService.ReaderDataSvr);
            foreach (ResourceVo vo in lstres)
            {
                int indexid = vo.indexId;
                // A resource is uploaded under the first chapter found for its page index;
                // resources whose page maps to no chapter are skipped without a message or a
                // progress step.
                DorlaTo.Common.Catelog.Charpter[] chars = ird.GetCharpter(indexid, false, false);
                if (chars.Length == 0)
                {
                    continue;
                }
                DorlaTo.Common.Catelog.Charpter charp = chars[0];
                vo.chapterId = charp.pid;
                vo.chapterName = charp.NodeName;
                // The chapter id and name are saved locally before the upload so the local record
                // and the server copy agree.
                ReadBookSvr.UpdateResource(vo);

                // Upload type 4 marks a private upload and 3 a public one, read from the user
                // config that bottomBar_Upload has just saved.
                int restype = 3;
                if (GlobalVariant.Instance.UserConfig.UploadType == "private")
                {
                    restype = 4;
                }
                // The upload uses the resource's own user platform id together with the signed-in
                // user's org id and the book's grade, subject and phase. The last argument is
                // false here, while ires_ManageResource passes showmsg: true.
                bool res = ReadBookSvr.UploadResourceNew(vo
                                 , restype
                                 , vo.userPlatformId
                                 , GlobalVariant.Instance.User.org_id
                                 , GlobalVariant.Instance.MbookAttribute.grade_level_id
                                 , GlobalVariant.Instance.MbookAttribute.subject_id
                                 , GlobalVariant.Instance.MbookAttribute.phase_id
                ,false);
                // The description is built by concatenating localized pieces around the title; for
                // example, a title "A" gives the "Add" text, then "A", then the "Success" or
                // "Failed" text.
                string msg = string.Format(ResHelper.GetStringValue("ReaderService.Add", "添加") + "{0}" + ResHelper.GetStringValue("ReaderService.Success", "成功。"), vo.title);
                if (!res)
                {
                    msg = string.Format(ResHelper.GetStringValue("ReaderService.Add", "添加") + "{0}" + ResHelper.GetStringValue("ReaderService.Failed", "失败。"), vo.title);
                }
                progress.SetDescription(msg);
                //设置子任务的当前进度
                progress.SetPos(pos++);
            }

            // The return value is always true; individual upload failures show up only in the
            // progress description.
            return true;
        }

        /// <summary>
        /// Opens a preview window for a clicked network result. The window is told which search
        /// type the result came from, derived from the active tab.
        /// </summary>
        private void netResManager_PreViewEvent(object sender, DorlaTo.ModelService.ServiceEventArgs.PreViewEventArgs e)
        {
            // Each click creates a new preview window bound to this reader, so several previews
            // can be open at once.
            FrmPreView frm = new FrmPreView(readerbz);
            ResourceSearchType searchtype = ResourceSearchType.PRIVATE;
            // The preview search type follows the active tab; LOCAL and unknown tabs keep PRIVATE.
            switch (viewType)
            {
                case ResourceViewType.LOCAL:
                    break;
                case ResourceViewType.OTHER:
                    searchtype = ResourceSearchType.YOU_SHARE;
                    break;
                case ResourceViewType.SHARE:
                    searchtype = ResourceSearchType.PRIVATE;
                    break;
                case ResourceViewType.PUBLIC:
                    searchtype = ResourceSearchType.PUBLIC;
                    break;
                default:
                    break;
            }
            // The download info pairs the clicked resource with the search type chosen above. The
            // window's title is taken from the resource's title.
            ResourceDownloadInfo sARR = new ResourceDownloadInfo()
            {
                vo = e.Resource.vo,
                type = searchtype
            };
            frm.Resource = sARR;
            frm.FormClosed += new FormClosedEventHandler(frm_FormClosed);
            frm.Text = sARR.vo.title;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Show();
            // If any open preview window is in the normal state, the new one opens minimized so it
            // does not cover it.
            bool _isMinimized = false;
            for (int i = 0; i < GlobalVariant.Instance.PreViewList.Count; i++)
            {
                // Entries in the global preview list are cast to FrmPreView, so the list is
                // expected to hold only preview windows.
                if ((GlobalVariant.Instance.PreViewList[i] as FrmPreView).WindowState == FormWindowState.Normal)
                {
                    _isMinimized = true;
                    break;
                }
            }
            if (_isMinimized)
                frm.WindowState = FormWindowState.Minimized;
            // Every preview is tracked in the global list; frm_FormClosed removes and disposes it.
            GlobalVariant.Instance.PreViewList.Add(frm);
            // Preview starts only after the window is shown, its state is chosen and it is tracked
            // in the list.
            frm.Preview();
        }
        /// <summary>
        /// Runs when a preview window closes. It removes the window from the global list and
        /// disposes it, so closed previews are neither tracked nor kept alive.
        /// </summary>
        private void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            GlobalVariant.Instance.PreViewList.Remove(sender);
            (sender as FrmPreView).Dispose();
        }

        /// <summary>
        /// Resets the network view before a tab switch. Clear is called with true, and the pager is
        /// reset as well.
        /// </summary>
        private void ClearNetResView()
        {
            // The pager shows page 1 of 1 while the network list is empty.
            this.bottomBar.Total = 1;
            this.bottomBar.CurrentPage = 1;
            this.netResManager.Clear(true);
        }

        //同步批注
        private void bottomBar_Synchronization(object sender, EventArgs e)
        {
            // The synchronization dialog is modal and is disposed by the using block as soon as it
            // closes.
            using (SynchronizeDlg dlg = new SynchronizeDlg(readerbz))
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Imports a .res resource pack. The file is picked on the UI thread, a notice dialog is
        /// shown, and the import runs in work_DoWork on a BackgroundWorker.
        /// </summary>
        private void bottomBar_Import(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Title = ResHelper.GetStringValue("ReaderService.ImportPack", "导入资源包");
            dialog.Filter = ResHelper.GetStringValue("ReaderService.ResFile", "资源包文件(*.res) | *.res");
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The new notice dialog replaces the instance created by the field initializer. It
                // is shown modeless, so the UI stays responsive while the worker runs.
                importNoticeDlg = new ProcessNoticeDlg(ImageResource.massageBigDlg_Msg_Warning, ResHelper.GetStringValue("ReaderService.ImportRes", "正在导入资源......"));
                importNoticeDlg.StartPosition = FormStartPosition.CenterScreen;
                importNoticeDlg.Show();
                BackgroundWorker work = new BackgroundWorker();
                work.DoWork += new DoWorkEventHandler(work_DoWork);
                work.RunWorkerCompleted += new RunWorkerCompletedEventHandler(work_RunWorkerCompleted);
                // Only the file name is passed to the worker, so the file dialog can be disposed
                // right after.
                work.RunWorkerAsync(dialog.FileName);
            }
            dialog.Dispose();

        }

        /// <summary>
        /// Completion handler for the import. A BackgroundWorker started from the UI thread raises
        /// this event back on that thread, so it can close the notice and show dialogs.
        /// </summary>
        void work_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            importNoticeDlg.Close();
            importNoticeDlg.Dispose();
            // errmsg is a field set on the worker thread; it is read here only after DoWork has
            // finished.
            if (e.Cancelled || e.Error != null)
            {
                using (MessageBoxDlg dlg = new MessageBoxDlg())
                {
                    // A thrown exception takes precedence. Otherwise cancellation means
                    // work_DoWork rejected the pack, and errmsg holds the reason.
                    dlg.InitialData(e.Error != null ? e.Error.Message : errmsg, "", MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
                    dlg.ShowDialog();
                }
                return;
            }
            // The success text here is hard-coded Chinese and does not go through ResHelper.
            Form sucess = new SuccessNoticeDlg(ImageResource.massageBigDlg_Msg_OK, "资源导入成功!");
            sucess.StartPosition = FormStartPosition.CenterScreen; 
            sucess.ShowDialog();
            DorlaTo.ICore.IReader.IReaderData ird = BookReaderManager.Instance.GetInterface<DorlaTo.ICore.IReader.IReaderData>(this.readerbz, FileDefineService.ReaderDataSvr);
            if (ird == null)
            {
                return;
            }
            // After a successful import the local list is requeried for the pages currently shown
            // so the new resources appear.
            Query(ird.CurrentCommidity.MultimediaBookModel.commidity.id, null, ird.Pages);
        }

        /// <summary>
        /// Worker-thread body of the import. It reads the pack for the current book, rejects it if
        /// it is empty or belongs to another platform id, and otherwise stores and adds each
        /// resource.
        /// </summary>
        void work_DoWork(object sender, DoWorkEventArgs e)
        {
            string filename = e.Argument as string;
            IBookImport import = new ImportService();
            // The reader's current multimedia book model is cast to BookModel and passed with the
            // file name; the third argument is null.
            IList<DorlaTo.Model.ResModel.ResourceBase> res = import.ImportResourcePackFile((BookModel)BookReaderManager.Instance.GetInterface<DorlaTo.ICore.IReader.IReaderData>(this.readerbz, FileDefineService.ReaderDataSvr).CurrentCommidity.MultimediaBookModel, filename, null);
            // _lockobj is static, so validation and errmsg writes are serialized across all
            // instances of this panel.
            lock (_lockobj)
            {
                // Setting e.Cancel makes work_RunWorkerCompleted show errmsg instead of the
                // success notice.
                if (res == null || res.Count() == 0)
                {
                    e.Cancel = true;
                    errmsg = ResHelper.GetStringValue("ReaderService.NotContainRes", "当前书籍包不包含任何资源！");
                    return;
                }
                // Only the first resource is checked against the current book's platform id; the
                // pack is taken to belong to one book.
                if (res[0].res.commidity_platform_id != BookReaderManager.Instance.GetInterface<DorlaTo.ICore.IReader.IReaderData>(this.readerbz, FileDefineService.ReaderDataSvr).CurrentCommidity.MultimediaBookModel.commidity.platform_id)
                {
                    e.Cancel = true;
                    errmsg = ResHelper.GetStringValue("ReaderService.NotMatch", "所导出的资源包和当前书籍不匹配，无法导入！");
                    return;
                }
            }

            // Each imported resource is written to the local database and then added to the open
            // book view.
            foreach (var item in res)
            {
                // Each imported entity is converted to a view object before it is inserted and
                // added to the book view, so both receive the same fields.
                ResourceVo evo = ResourceVo.FromEntity(item.res);
                dalRes.InsertResourceData(evo);
                (BookReaderManager.Instance.GetInterface<DorlaTo.ICore.IBook>(this.readerbz, FileDefineService.ReaderBookSvr) as BookCtrl).AddResource(evo);
            }
        }

        /// <summary>
        /// Exports resources chosen in ExportResourceDlg to a pack file. Packing runs in
        /// workexport_DoWork on a BackgroundWorker while a notice dialog is shown.
        /// </summary>
        private void bottomBar_Export(object sender, EventArgs e)
        {
            ExportResourceDlg dlg = new ExportResourceDlg(this.readerbz);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The same importNoticeDlg field serves the export; each run replaces it with a
                // new dialog and the completed handler closes it.
                importNoticeDlg = new ProcessNoticeDlg(ImageResource.massageBigDlg_Msg_Warning, ResHelper.GetStringValue("ReaderService.ExportRes", "正在导出资源......"));
                // Unlike the import notice, this one gets no explicit start position.
                importNoticeDlg.Show();
                BackgroundWorker work = new BackgroundWorker();
                work.DoWork += new DoWorkEventHandler(workexport_DoWork);
                 work.RunWorkerCompleted += new RunWorkerCompletedEventHandler(workexport_RunWorkerCompleted);
                // The dialog object is handed to the worker and read there after Dispose has been
                // called on it here.
                work.RunWorkerAsync(dlg);
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Completion handler for the export. Only e.Error is checked, because workexport_DoWork
        /// never sets Cancel, and a failed pack arrives here as an exception.
        /// </summary>
        void workexport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            importNoticeDlg.Close();
            importNoticeDlg.Dispose();
            if (e.Error != null)
            {
                using (MessageBoxDlg dlg = new MessageBoxDlg())
                {
                    dlg.InitialData(e.Error.Message, "", MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
                    dlg.ShowDialog();
                }
                return;
            }
            Form sucess = new SuccessNoticeDlg(ImageResource.massageBigDlg_Msg_OK, "资源导出成功!");
            sucess.StartPosition = FormStartPosition.CenterScreen;
            sucess.ShowDialog();
        }

        /// <summary>
        /// Worker-thread body of the export. It converts the dialog's chosen resources to entities
        /// and packs them into the target file chosen in that dialog.
        /// </summary>
        void workexport_DoWork(object sender, DoWorkEventArgs e)
        {
            ExportResourceDlg dlg = e.Argument as ExportResourceDlg;
            IBookExport exp = new ExportService();
            List<resource> res = new List<resource>();
            // Resources are converted to database entities before packing because PackResource
            // takes resource entities.
            foreach (ResourceVo vo in dlg.ExportResource)
            {
                resource rs = vo.ToEntity();
                res.Add(rs);
            }
            // PackResource logs a packing error and returns false; the completion handler shows it.
            if (!exp.PackResource(res, dlg.TargetFile, null))
                throw new Exception("资源导出失败!");
        }

        //按钮删除处理方法
        private void bottomBar_Delete(object sender, EventArgs e)
        {
            // Deletes every resource selected in the local list through the service helper, then
            // refreshes the pager.
            List<ResourceVo> list = resManager.GetSelectedResource();
            // Nothing is selected, so neither the service nor the pager is touched.
            if (list.Count == 0)
            {
                return;
            }
            // Deletes run one at a time; a throwing delete stops the loop, and the pager is not
            // refreshed.
            foreach (ResourceVo vo in list)
            {
                ReadBookSvr.DeleteResource(vo);
            }
            // Deleting can remove pages, so the pager is resynced from the local manager
            // afterwards.
            this.bottomBar.Total = resManager.PageCount;
            this.bottomBar.CurrentPage = resManager.CurrentPage;
        }

        //按钮全选处理方法
        private void bottomBar_SelectAll(object sender, SelectResourceEventArg e)
        {
            // With no resources the select-all box is forced back to unchecked instead of
            // selecting nothing.
            if (resManager.Resources.Count == 0)
            {
                bottomBar.SelectAllStateChange(false);
                return;
            }
            // The bar's checkbox state is passed to the local manager, which selects or clears
            // every row.
            resManager.SelectedAllResource(e.Selected);
        }

        //点击是否全部选中资源的处理方法
        void ires_SelectedAll(object sender, SelectedAllArgs e)
        {
            // Together with bottomBar_SelectAll, this keeps the bar's checkbox and the local
            // list's select-all state in step in both directions.
            this.bottomBar.SelectAllStateChange(e.SelectedAll);
        }

        //点击相应资源的管理相应方法
        void ires_ManageResource(object sender, ManageResourceArgs e)
        {
            // Shows the modal info dialog for a resource managed in the local list. Edits are
            // saved through the dialog's Save event while it is open, and Result then picks
            // delete, open, upload or nothing.
            ResourceInfoDlg resinfo = new ResourceInfoDlg(e.Resource, CurrentBook.MultimediaBookModel.commidity);
            UploadType utype = UploadType.PRIVATE;
            if (GlobalVariant.Instance.UserConfig.UploadType != "private")
            {
                utype = UploadType.PUBLIC;
            }
            resinfo.SetUploadConfig(utype);
            resinfo.Save += new EventHandler<ResourceVoArgs>(dlg_Save);
            resinfo.ShowDialog();
            // Result is read after ShowDialog returns, so the action runs only once the dialog has
            // closed.
            ResourceOprate oprate = resinfo.Result;
            switch (oprate)
            {
                case ResourceOprate.DELETE:
                    this.ReadBookSvr.DeleteResource(e.Resource);
                    break;
                case ResourceOprate.OPEN:
                    this.ReadBookSvr.OpenResource(e.Resource);
                    break;
                // SAVE needs no action here, because saving goes through dlg_Save when the dialog
                // raises Save.
                case ResourceOprate.SAVE:
                    break;
                case ResourceOprate.UPLOAD:
                    // The upload type chosen in the dialog is kept, like in bottomBar_Upload, as
                    // the "private" or "public" string.
                    string uploadtype = resinfo.GetUploadConfig() == UploadType.PRIVATE ? "private" : "public";
                    // Memo "1" marks a private upload and "0" a public one.
                    string memo = "1";
                    if (resinfo.GetUploadConfig() == UploadType.PRIVATE)
                    {
                        memo = "1";
                    }
                    else
                    {
                        memo = "0";
                    }
                    if (GlobalVariant.Instance.UserConfig.UploadType != uploadtype)
                    {
                        GlobalVariant.Instance.UserConfig.UploadType = uploadtype;
                        MyApp.Facade.DaoLayer().CreateUserConfigDao().SaveUserConfig(GlobalVariant.Instance.UserConfig);
                    }
                    // By this point the config holds uploadtype, so restype is 4 for a private
                    // choice and 3 for a public one.
                    int restype = 3;
                    if (GlobalVariant.Instance.UserConfig.UploadType == "private")
                    {
                        restype = 4;
                    }

                    DorlaTo.ICore.IReader.IReaderData ird = BookReaderManager.Instance.GetInterface<DorlaTo.ICore.IReader.IReaderData>(this.readerbz, FileDefineService.ReaderDataSvr);
                    // The chapter lookup and the upload use resinfo.Resource, the dialog's copy,
                    // rather than e.Resource.
                    int indexid = resinfo.Resource.indexId;
                    DorlaTo.Common.Catelog.Charpter[] chars = ird.GetCharpter(indexid, false, false);
                    // A resource whose page has no chapter is not uploaded.
                    if (chars.Length == 0)
                    {
                        return;
                    }
                    DorlaTo.Common.Catelog.Charpter charp = chars[0];
                    resinfo.Resource.chapterId = charp.pid;
                    resinfo.Resource.chapterName = charp.NodeName;
                    resinfo.Resource.memo = memo;
                    // showmsg is true, so any message about the upload is left to the service
                    // helper.
                    bool res = ReadBookSvr.UploadResourceNew(resinfo.Resource
                                                            , restype
                                                            , resinfo.Resource.userPlatformId
                                                            , GlobalVariant.Instance.User.org_id
                                                            , GlobalVariant.Instance.MbookAttribute.grade_level_id
                                                            , GlobalVariant.Instance.MbookAttribute.subject_id
                                                            , GlobalVariant.Instance.MbookAttribute.phase_id
                    , showmsg: true);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Handles the info dialog's Save event by writing the edited resource through the service
        /// helper.
        /// </summary>
        private void dlg_Save(object sender, ResourceVoArgs e)
        {
            this.ReadBookSvr.UpdateResource(e.Resource);
        }

        //分页处理方法
        private void bottomBar_PageChanged(object sender, PageIndexChangeEventArgs e)
        {
            // Local paging only moves the local grid; network tabs refetch page e.NewIndex with 20
            // items from the server. Nothing is fetched when the page is unchanged.
            switch (this.viewType)
            {
                case ResourceViewType.LOCAL:
                    if (this.resManager.CurrentPage != e.NewIndex)
                    {
                        this.resManager.CurrentPage = e.NewIndex;
                        // Select-all is cleared because the new page has a different set of rows.
                        bottomBar.SelectAllStateChange(false);
                    }
                    break;
                case ResourceViewType.OTHER:
                    {
                        if (this.netResManager.CurrentPage != e.NewIndex)
                        {
                            ResourceSearchResult result = ResourceSearchService.GetTeacherOtherResource(e.NewIndex, 20, "", "", getChapterIds(),
                                GlobalVariant.Instance.MbookAttribute.publisher_id,
                                GlobalVariant.Instance.MbookAttribute.grade_level_id,
                                GlobalVariant.Instance.MbookAttribute.subject_id,
                                 "", "", "");
                            this.fillData(result);
                            // The manager's page is updated after fillData, so the next page
                            // change compares against the index just loaded.
                            this.netResManager.CurrentPage = e.NewIndex;
                            bottomBar.CurrentPage = e.NewIndex;
                        }
                    }
                    break;
                case ResourceViewType.SHARE:
                    {
                        if (this.netResManager.CurrentPage != e.NewIndex)
                        {
                            ResourceSearchResult result = ResourceSearchService.SearchShareResource(e.NewIndex, 20, "", "", getChapterIds(),
                              GlobalVariant.Instance.MbookAttribute.publisher_id,
                              GlobalVariant.Instance.MbookAttribute.grade_level_id,
                              GlobalVariant.Instance.MbookAttribute.subject_id,
                               "", "", GlobalVariant.Instance.User.org_id, 30);
                            this.fillData(result);
                            this.netResManager.CurrentPage = e.NewIndex;
                            bottomBar.CurrentPage = e.NewIndex;
                        }
                    }
                    break;
                // Paging the MYCLOUD view does nothing.
                case ResourceViewType.MYCLOUD:
                    {
                    }
                    break;
                case ResourceViewType.PUBLIC:
                    {
                        if (this.netResManager.CurrentPage != e.NewIndex)
                        {
                            ResourceSearchResult result = ResourceSearchService.GetPublicResource(e.NewIndex, 20, "", "", getChapterIds(),
                                 GlobalVariant.Instance.MbookAttribute.publisher_id,
                                 GlobalVariant.Instance.MbookAttribute.grade_level_id,
                                 GlobalVariant.Instance.MbookAttribute.subject_id,
                                 "", "", "");
                            this.fillData(result);
                            this.netResManager.CurrentPage = e.NewIndex;
                            bottomBar.CurrentPage = e.NewIndex;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        //点击本地选择资源相应方法
        void ires_SelectedResource(object sender, SelectedResourceArgs e)
        {
            // A row selected in the local list is passed to the service helper.
            this.ReadBookSvr.SelectResource(e.Resource);
        }

        //点击本地删除资源相应方法
        void ires_DeleteResource(object sender, DeleteResourceArgs e)
        {
            // A delete raised by a row in the local list is passed straight to the service helper.
            this.ReadBookSvr.DeleteResource(e.Resource);

        }

        /// <summary>
        /// Lets the owner switch back to the local tab. The buttons are highlighted even when
        /// viewType is already LOCAL, and in that case the handler returns without touching the
        /// lists.
        /// </summary>
        public void ToLocal()
        {
            this.localResBtn.Selected = true;
            this.privateResBtn.Selected = false;
            this.publicResBtn.Selected = false;
            this.otherResBtn.Selected = false;
            localResBtn_Click(this, new EventArgs());
        }

        /// <summary>
        /// Loads the current user's local resources for a book and a set of page indexes into the
        /// local list, starting at page 1. The cp and keyword arguments are not read here.
        /// </summary>
        public override void Query(string bookid, Charpter[] cp, int[] indexs, string keyword = "")
        {
            // Only resources of the current user for the given book and page indexes are loaded.
            List<resource> result = dalRes.QueryResource(GlobalVariant.Instance.User.id, bookid, indexs, "resource");
            List<ResourceVo> vos = new List<ResourceVo>();
            foreach (resource rs in result)
            {
                ResourceVo vo = ResourceVo.FromEntity(rs);
                vos.Add(vo);
            }
            if (resManager == null)
            {
                return;
            }
            // The rows are converted before the null check above, so nothing is assigned when the
            // local manager was never set up.
            this.resManager.Resources = vos;
            // PageSize is set before CurrentPage so the page index is applied against 20 rows per
            // page.
            this.resManager.PageSize = 20;
            this.resManager.CurrentPage = 1;
            // The grid is redrawn once, after the rows, page size and page are all set.
            this.resManager.RefreshGrid();

            // A fresh list starts with nothing selected.
            bottomBar.SelectAllStateChange(false);
        }

        //本地资源按钮点击处理方法
        private void localResBtn_Click(object sender, EventArgs e)
        {
            // Clicking the active tab does nothing, so the current page and selection are kept.
            if (viewType == ResourceViewType.LOCAL)
            {
                return;
            }
            this.viewType = ResourceViewType.LOCAL;
            publicResBtn.Selected = false;
            privateResBtn.Selected = false;
            otherResBtn.Selected = false;
            // The BASIC bar layout is used for the local tab, and the MULTIMEDIA layout for the
            // network tabs.
            this.bottomBar.Type = BarType.BASIC;
            this.resManager.Visible = true;
            this.netResManager.Visible = false;
            // The pager is restored from the local manager, which keeps its own page while network
            // tabs are shown.
            this.bottomBar.CurrentPage = this.resManager.CurrentPage;
            // The pager is restored page first, then total, from the local manager.
            this.bottomBar.Total = this.resManager.PageCount;
        }

        //公共资源按钮点击处理方法
        private void publicResBtn_Click(object sender, EventArgs e)
        {
            if (viewType == ResourceViewType.PUBLIC)
            {
                return;
            }
            this.viewType = ResourceViewType.PUBLIC;
            // The network view is emptied before the new tab's first page loads, so rows from
            // another tab never show under this one.
            ClearNetResView();
            localResBtn.Selected = false;
            privateResBtn.Selected = false;
            otherResBtn.Selected = false;
            // Switching to MULTIMEDIA changes the bar's layout before the first network page is
            // loaded.
            bottomBar.Type = BarType.MULTIMEDIA;
            this.netResManager.VisualType = ManagerType.PUBLIC;
            this.resManager.Visible = false;
            this.netResManager.Visible = true;
            // The first public page is fetched with 20 items, filtered by the chapters on screen
            // and the book's publisher, grade and subject.
            ResourceSearchResult result = ResourceSearchService.GetPublicResource(1, 20, "", "", getChapterIds(), GlobalVariant.Instance.MbookAttribute.publisher_id,
                        GlobalVariant.Instance.MbookAttribute.grade_level_id,
                        GlobalVariant.Instance.MbookAttribute.subject_id,
                         "", "", "");
            this.fillData(result);
        }
        /// <summary>
        /// Shows the "other" network tab with the same steps as the public tab, but the list is set
        /// to OTHER and filled from the teacher-other search.
        /// </summary>
        private void otherResBtn_Click(object sender, EventArgs e)
        {
            if (viewType == ResourceViewType.OTHER)
            {
                return;
            }
            this.viewType = ResourceViewType.OTHER;
            ClearNetResView();
            publicResBtn.Selected = false;
            privateResBtn.Selected = false;
            localResBtn.Selected = false;
            this.bottomBar.Type = BarType.MULTIMEDIA;
            this.netResManager.VisualType = ManagerType.OTHER;
            this.resManager.Visible = false;
            this.netResManager.Visible = true;
            ResourceSearchResult result = ResourceSearchService.GetTeacherOtherResource(1, 20, "", "", getChapterIds(), GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id,
                        GlobalVariant.Instance.MbookAttribute.subject_id, "", "", "");
            this.fillData(result);
        }
        //老师共享资源按钮点击处理方法
        private void privateResBtn_Click(object sender, EventArgs e)
        {
            if (viewType == ResourceViewType.SHARE)
            {
                return;
            }
            this.viewType = ResourceViewType.SHARE;
            ClearNetResView();
            publicResBtn.Selected = false;
            otherResBtn.Selected = false;
            localResBtn.Selected = false;
            this.bottomBar.Type = BarType.MULTIMEDIA;
            this.netResManager.VisualType = ManagerType.SHARE;
            this.resManager.Visible = false;
            this.netResManager.Visible = true;
            // Shared resources are queried with the user's org id; 30 is passed as is to the
            // service.
            ResourceSearchResult result = ResourceSearchService.SearchShareResource(1, 20, "", "", getChapterIds(), GlobalVariant.Instance.MbookAttribute.publisher_id,
               GlobalVariant.Instance.MbookAttribute.grade_level_id,
               GlobalVariant.Instance.MbookAttribute.subject_id,
                "", "", GlobalVariant.Instance.User.org_id, 30);
            this.fillData(result);
        }
        private string getChapterIds()
        {
            // Builds a comma-separated list of the lowest-level chapter ids for the pages on
            // screen, e.g. "12,15"; it is empty when the pages have no chapters.
            DorlaTo.ICore.IReader.IReaderData ird = BookReaderManager.Instance.GetInterface<DorlaTo.ICore.IReader.IReaderData>(this.readerbz, FileDefineService.ReaderDataSvr);
            List<Charpter> lstLevel = new List<Charpter>();
            // A chapter that spans two shown pages is added once per page, so its id can appear
            // twice, for example "12,12".
            foreach (var item in ird.Pages)
            {
                Charpter[] chs = ird.GetMinLevelNodes(item);
                if (chs.Count() > 0)
                {
                    lstLevel.AddRange(chs);
                }
            }
            string chgroup = "";
            foreach (Charpter item in lstLevel)
            {
                if (chgroup.Length > 0)
                {
                    chgroup = string.Format("{0},{1}", chgroup, item.pid);
                }
                else
                {
                    chgroup = string.Format("{0}", item.pid);
                }
            }
            return chgroup;
        }
        /// <summary>
        /// Loads a search result into the network list and sets the pager from it. The page count
        /// is computed from the result count and the list's PageSize.
        /// </summary>
        private void fillData(ResourceSearchResult rev)
        {

            // The bar is reset to one page first so a null or empty result still leaves a valid
            // pager.
            this.bottomBar.Total = 1;
            this.bottomBar.CurrentPage = 1;
            // On a null or zero-count result the grid is left with whatever ClearNetResView left
            // in it.
            if (rev != null && rev._APP_RESULT_COUNT != 0)
            {

                int page = 1;
                // Page count is the ceiling of result count over page size, e.g. 45 results with
                // PageSize 20 give 45 / 20 = 2 plus 1 for the remainder 5, so 3 pages.
                page = rev._APP_RESULT_COUNT / this.netResManager.PageSize;
                if (rev._APP_RESULT_COUNT % this.netResManager.PageSize > 0)
                {
                    page++;
                }

                this.bottomBar.Total = page;
                // The current page is taken from the server reply, not from the requested index.
                this.bottomBar.CurrentPage = rev._APP_P_NO;


                List<ResourceSearchVo> lst = new List<ResourceSearchVo>();
                // The result items are copied into a new list before they are handed to the
                // network manager.
                lst.AddRange(rev._APP_RESULT_LIST);
                this.netResManager.Resources = lst;
            }
        }

        /// <summary>
        /// Lets the user set the default upload type through UploadConfigDlg. The button is hidden
        /// by AddTabCtrl, so this handler is reached only if it is made visible again.
        /// </summary>
        private void uploadCfgBtn_Click(object sender, EventArgs e)
        {
            UploadType type = UploadType.PRIVATE;
            if (GlobalVariant.Instance.UserConfig.UploadType != "private")
            {
                type = UploadType.PUBLIC;
            }
            UploadConfigDlg dlg = new UploadConfigDlg(type);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Any choice other than PRIVATE is stored as "public".
                if (dlg.UploadCfgType == UploadType.PRIVATE)
                {
                    GlobalVariant.Instance.UserConfig.UploadType = "private";
                }
                else
                {
                    GlobalVariant.Instance.UserConfig.UploadType = "public";
                }
                // 客户端保存配置文件
                MyApp.Facade.DaoLayer().CreateUserConfigDao().SaveUserConfig(GlobalVariant.Instance.UserConfig);
            }
            // The dialog is disposed whether it was confirmed or cancelled.
            dlg.Dispose();
        }

        //click 搜索资源的回调方法
        private void searchResBtn_Click(object sender, EventArgs e)
        {
            OnSearchRresource(this, e);
        }

        /// <summary>
        /// Raised by the search button; the owner supplies the search behavior.
        /// </summary>
        protected void OnSearchRresource(object sender, EventArgs e)
        {
            // With no subscriber, clicking search does nothing.
            if (SearchRresource != null)
            {
                SearchRresource(sender, e);
            }
        }

        /// <summary>
        /// 资源语言帮助类。
        /// </summary>
        private static StringDataHelper _resHelper;
        /// <summary>
        /// Static lock shared by every instance. work_DoWork holds it while checking a pack and
        /// writing errmsg.
        /// </summary>
        private static object _lockobj = new object();
        /// <summary>
        /// One helper is shared by all instances and created on first use; ResHelper_Dispose clears
        /// it for every instance and the next access creates a new one.
        /// </summary>
        private static StringDataHelper ResHelper
        {
            get
            {
                // The helper is created lazily with the "ReaderService" key; this check is not
                // locked.
                if (_resHelper == null)
                {
                    _resHelper = new StringDataHelper("ReaderService");
                }

                return _resHelper;
            }
        }
        /// <summary>
        /// 释放资源。
        /// </summary>
        private void ResHelper_Dispose()
        {
            if (_resHelper != null)
            {
                _resHelper.Dispose();
            }
            _resHelper = null;
        }
        /// <summary>
        /// Disposes the designer container when there is one, then lets the base form dispose its
        /// own controls.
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
        /// This initializer runs at construction and already touches ResHelper, so the helper
        /// exists before InitializeComponent.
        /// </summary>
        private ProcessNoticeDlg importNoticeDlg = new ProcessNoticeDlg(ImageResource.massageBigDlg_Msg_Warning, ResHelper.GetStringValue("ReaderService.ImportRes", "正在导入资源......"));
        /// <summary>
        /// Written by work_DoWork on the worker thread when it rejects a pack, and read by
        /// work_RunWorkerCompleted on the UI thread.
        /// </summary>
        private string errmsg = "";

        private void Build_Initial()
        {
        }

        /// <summary>
        /// Designer layout for the form. It creates the tab, search and settings buttons, places
        /// uploadCfgBtn inside the gradient strip and the rest directly on the form, and wires each
        /// Click1 event to its handler. SetChildIndex(…, 0) is called in sequence, so the last
        /// control listed ends up in front; addresCtrl later adds the lists and bar and brings the
        /// corners forward again.
        /// </summary>
        private void InitializeComponent()
        {
            this.linearGradientPanel1 = new LinearGradientPanel();
            this.uploadCfgBtn = new TranslateButton();
            this.searchResBtn = new TranslateButton();
            this.privateResBtn = new TranslateButton();
            this.otherResBtn = new TranslateButton();
            this.publicResBtn = new TranslateButton();
            this.localResBtn = new TranslateButton();
            this.btnmycloud = new TranslateButton();
            ((System.ComponentModel.ISupportInitialize)(this.pctRightCorner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftcorner)).BeginInit();
            this.linearGradientPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pctRightCorner
            // 
            this.pctRightCorner.Location = new System.Drawing.Point(496, 395);
            // 
            // closeBtn
            // 
            this.closeBtn.FlatAppearance.BorderSize = 0;
            this.closeBtn.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.closeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.closeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.closeBtn.Location = new System.Drawing.Point(486, 9);
            // 
            // linearGradientPanel1
            // 
            this.linearGradientPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.linearGradientPanel1.Controls.Add(this.uploadCfgBtn);
            this.linearGradientPanel1.EndColor = System.Drawing.Color.FromArgb(212, 213, 212);
            this.linearGradientPanel1.Location = new System.Drawing.Point(1, 31);
            this.linearGradientPanel1.Name = "linearGradientPanel1";
            this.linearGradientPanel1.Size = new System.Drawing.Size(508, 30);
            this.linearGradientPanel1.StartColor = System.Drawing.Color.FromArgb(242, 243, 242);
            this.linearGradientPanel1.TabIndex = 12;
            // 
            // uploadCfgBtn
            // 
            this.uploadCfgBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.uploadCfgBtn.BackColor = System.Drawing.Color.Transparent;
            this.uploadCfgBtn.DownForeColor = System.Drawing.Color.Black;
            this.uploadCfgBtn.DownImage = null;
            this.uploadCfgBtn.Location = new System.Drawing.Point(476, 3);
            this.uploadCfgBtn.Margin = new System.Windows.Forms.Padding(4);
            this.uploadCfgBtn.Name = "uploadCfgBtn";
            this.uploadCfgBtn.NormalForeColor = System.Drawing.Color.Black;
            this.uploadCfgBtn.NormalImage = null;
            this.uploadCfgBtn.OverForeColor = System.Drawing.Color.Black;
            this.uploadCfgBtn.OverImage = null;
            this.uploadCfgBtn.Selected = false;
            this.uploadCfgBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.uploadCfgBtn.SelectedImage = null;
            this.uploadCfgBtn.Size = new System.Drawing.Size(24, 24);
            this.uploadCfgBtn.TabIndex = 12;
            this.uploadCfgBtn.Click1 += new System.EventHandler(this.uploadCfgBtn_Click);
            // 
            // searchResBtn
            // 
            this.searchResBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.searchResBtn.BackColor = System.Drawing.Color.Transparent;
            this.searchResBtn.DownForeColor = System.Drawing.Color.Black;
            this.searchResBtn.DownImage = null;
            this.searchResBtn.Location = new System.Drawing.Point(458, 5);
            this.searchResBtn.Margin = new System.Windows.Forms.Padding(4);
            this.searchResBtn.Name = "searchResBtn";
            this.searchResBtn.NormalForeColor = System.Drawing.Color.Black;
            this.searchResBtn.NormalImage = null;
            this.searchResBtn.OverForeColor = System.Drawing.Color.Black;
            this.searchResBtn.OverImage = null;
            this.searchResBtn.Selected = false;
            this.searchResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.searchResBtn.SelectedImage = null;
            this.searchResBtn.Size = new System.Drawing.Size(24, 24);
            this.searchResBtn.TabIndex = 11;
            this.searchResBtn.Click1 += new System.EventHandler(this.searchResBtn_Click);
            // 
            // privateResBtn
            // 
            this.privateResBtn.BackColor = System.Drawing.Color.Transparent;
            this.privateResBtn.DownForeColor = System.Drawing.Color.Black;
            this.privateResBtn.DownImage = null;
            this.privateResBtn.Location = new System.Drawing.Point(313, 6);
            this.privateResBtn.Margin = new System.Windows.Forms.Padding(4);
            this.privateResBtn.Name = "privateResBtn";
            this.privateResBtn.NormalForeColor = System.Drawing.Color.White;
            this.privateResBtn.NormalImage = null;
            this.privateResBtn.OverForeColor = System.Drawing.Color.Black;
            this.privateResBtn.OverImage = null;
            this.privateResBtn.Selected = false;
            this.privateResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.privateResBtn.SelectedImage = null;
            this.privateResBtn.Size = new System.Drawing.Size(92, 22);
            this.privateResBtn.TabIndex = 10;
            this.privateResBtn.Click1 += new System.EventHandler(this.privateResBtn_Click);
            // 
            // otherResBtn
            // 
            this.otherResBtn.BackColor = System.Drawing.Color.Transparent;
            this.otherResBtn.DownForeColor = System.Drawing.Color.Black;
            this.otherResBtn.DownImage = null;
            this.otherResBtn.Location = new System.Drawing.Point(237, 6);
            this.otherResBtn.Margin = new System.Windows.Forms.Padding(4);
            this.otherResBtn.Name = "otherResBtn";
            this.otherResBtn.NormalForeColor = System.Drawing.Color.White;
            this.otherResBtn.NormalImage = null;
            this.otherResBtn.OverForeColor = System.Drawing.Color.Black;
            this.otherResBtn.OverImage = null;
            this.otherResBtn.Selected = false;
            this.otherResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.otherResBtn.SelectedImage = null;
            this.otherResBtn.Size = new System.Drawing.Size(80, 22);
            this.otherResBtn.TabIndex = 9;
            this.otherResBtn.Click1 += new System.EventHandler(this.otherResBtn_Click);
            // 
            // publicResBtn
            // 
            this.publicResBtn.BackColor = System.Drawing.Color.Transparent;
            this.publicResBtn.DownForeColor = System.Drawing.Color.Black;
            this.publicResBtn.DownImage = null;
            this.publicResBtn.Location = new System.Drawing.Point(161, 6);
            this.publicResBtn.Margin = new System.Windows.Forms.Padding(4);
            this.publicResBtn.Name = "publicResBtn";
            this.publicResBtn.NormalForeColor = System.Drawing.Color.White;
            this.publicResBtn.NormalImage = null;
            this.publicResBtn.OverForeColor = System.Drawing.Color.Black;
            this.publicResBtn.OverImage = null;
            this.publicResBtn.Selected = false;
            this.publicResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.publicResBtn.SelectedImage = null;
            this.publicResBtn.Size = new System.Drawing.Size(70, 22);
            this.publicResBtn.TabIndex = 8;
            this.publicResBtn.Click1 += new System.EventHandler(this.publicResBtn_Click);
            // 
            // localResBtn
            // 
            this.localResBtn.BackColor = System.Drawing.Color.Transparent;
            this.localResBtn.DownForeColor = System.Drawing.Color.Black;
            this.localResBtn.DownImage = null;
            this.localResBtn.Location = new System.Drawing.Point(9, 6);
            this.localResBtn.Margin = new System.Windows.Forms.Padding(4);
            this.localResBtn.Name = "localResBtn";
            this.localResBtn.NormalForeColor = System.Drawing.Color.White;
            this.localResBtn.NormalImage = null;
            this.localResBtn.OverForeColor = System.Drawing.Color.Black;
            this.localResBtn.OverImage = null;
            this.localResBtn.Selected = false;
            this.localResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.localResBtn.SelectedImage = null;
            this.localResBtn.Size = new System.Drawing.Size(70, 22);
            this.localResBtn.TabIndex = 7;
            this.localResBtn.Click1 += new System.EventHandler(this.localResBtn_Click);
            // 
            // btnmycloud
            // 
            this.btnmycloud.BackColor = System.Drawing.Color.Transparent;
            this.btnmycloud.DownForeColor = System.Drawing.Color.Black;
            this.btnmycloud.DownImage = null;
            this.btnmycloud.Location = new System.Drawing.Point(85, 6);
            this.btnmycloud.Margin = new System.Windows.Forms.Padding(4);
            this.btnmycloud.Name = "btnmycloud";
            this.btnmycloud.NormalForeColor = System.Drawing.Color.White;
            this.btnmycloud.NormalImage = null;
            this.btnmycloud.OverForeColor = System.Drawing.Color.Black;
            this.btnmycloud.OverImage = null;
            this.btnmycloud.Selected = false;
            this.btnmycloud.SelectedForeColor = System.Drawing.Color.Black;
            this.btnmycloud.SelectedImage = null;
            this.btnmycloud.Size = new System.Drawing.Size(70, 22);
            this.btnmycloud.TabIndex = 14;
            // 
            // FrmResourceManagerViewDortaVik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ClientSize = new System.Drawing.Size(510, 407);
            this.Color1 = System.Drawing.Color.FromArgb(78, 78, 78);
            this.Color2 = System.Drawing.Color.FromArgb(0, 0, 0);
            this.Controls.Add(this.btnmycloud);
            this.Controls.Add(this.linearGradientPanel1);
            this.Controls.Add(this.searchResBtn);
            this.Controls.Add(this.privateResBtn);
            this.Controls.Add(this.otherResBtn);
            this.Controls.Add(this.publicResBtn);
            this.Controls.Add(this.localResBtn);
            this.FormCustomSizeModel = CustomSizeModel.Left;
            this.LineColor = System.Drawing.Color.White;
            this.MinimumSize = new System.Drawing.Size(330, 407);
            this.Name = "FrmResourceManagerViewSELBEVEX";
            this.ShowTitle = true;
            this.Text = "";
            this.Controls.SetChildIndex(this.localResBtn, 0);
            this.Controls.SetChildIndex(this.publicResBtn, 0);
            this.Controls.SetChildIndex(this.otherResBtn, 0);
            this.Controls.SetChildIndex(this.privateResBtn, 0);
            this.Controls.SetChildIndex(this.searchResBtn, 0);
            this.Controls.SetChildIndex(this.linearGradientPanel1, 0);
            this.Controls.SetChildIndex(this.closeBtn, 0);
            this.Controls.SetChildIndex(this.pctRightCorner, 0);
            this.Controls.SetChildIndex(this.leftcorner, 0);
            this.Controls.SetChildIndex(this.btnmycloud, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pctRightCorner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftcorner)).EndInit();
            this.linearGradientPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
