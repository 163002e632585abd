/*
 * Provides a reader-bound window that lists the current book's resources in four tabs: a local tab
 * backed by a database grid, and three network tabs that share one list and fill it from server
 * searches. The constructor looks up or recreates the local and network list controls registered
 * for the reader key, docks them above a paging bottom bar, and routes the bar's page, select-all,
 * delete, import, export, upload and synchronize events to handlers here. The current tab is kept
 * in viewType, and the page handler and preview handler both branch on it. Import and export run
 * on BackgroundWorker threads, and their completion handlers close the shared notice dialog. Batch
 * upload runs SaveProjectCore inside a progress form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Res;
using DorlaTo.Common.CharHelper;
using DorlaTo.Read.Controls;
using DorlaTo.Read.ResourceManager;
using DorlaTo.Read.ToolBar.Custom;
using DorlaTo.Common.Controls;
using DorlaTo.Read.Module;
using DorlaTo.Read.ToolBar.Services;
using DorlaTo.Read.Argment;
using DorlaTo.Common.Catelog;
using DorlaTo.Model.Database;
using DorlaTo.ModelService.ResAction;
using DorlaTo.Read.Delegate;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.ModelService.ServiceEventArgs;
using DorlaTo.Common.Global;
using DorlaTo.DataAccess.RawSql;
using DorlaTo.ModelService.ServerDataService;
using DorlaTo.Common.XmlHelper;
using DorlaTo.ICore;
using DorlaTo.ICore.IBookPack;
using DorlaTo.ICore.IReader;
using DorlaTo.BookPack.Service;
using System.ComponentModel;
using System.Linq;
using WeifenLuo.WinFormsUI.Controls.ProgressBar;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Read.Book;
using DorlaTo.Model.ResModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.Read.View
{
    public partial class FrmResourceManagerView : FrmBasicFace
    {
        /// <summary>
        /// Created in addresCtrl. It stays null if addresCtrl returns early or throws before
        /// reaching it, and Total, CurrentPage and every paging handler go through it.
        /// </summary>
        private DorlaTo.Common.Controls.ResourceMangerBottomBar bottomBar = null;

        /// <summary>
        /// Local resource grid shown on the LOCAL tab. It comes from the reader's registry, or is
        /// rebuilt when the registered one is already disposed.
        /// </summary>
        private LocalResourceManager resManager;
        /// <summary>
        /// One list control serves the OTHER, SHARE and PUBLIC tabs. Each tab switch clears it, and
        /// fillData replaces its rows.
        /// </summary>
        private NetworkResourceManager netResManager;
        /// <summary>
        /// Local database access. Query uses it to read resources, and the import worker uses it to
        /// insert them.
        /// </summary>
        private DalResource dalRes = new DalResource();
        private ReadBookServiceHelper ReadBookSvr;
        /// <summary>
        /// Reader key passed to every BookReaderManager lookup and registration, so the services
        /// this form uses belong to the reader it was opened for.
        /// </summary>
        private string readerbz;

        /// <summary>
        /// Each import or export start assigns a new dialog to this field. The matching completion
        /// handler closes and disposes whatever the field holds when it runs.
        /// </summary>
        DorlaTo.Read.Controls.ProcessNoticeDlg importNoticeDlg = new DorlaTo.Read.Controls.ProcessNoticeDlg(ImageResource.massageBigDlg_Msg_Warning, ResHelper.GetStringValue("ReaderService.ImportRes", "正在导入资源......"));

        /// <summary>
        /// Static, so all instances of this form share one helper. Disposing one instance nulls it
        /// for all of them, and the ResHelper property recreates it on the next read.
        /// </summary>
        private static StringDataHelper _resHelper;

        /// <summary>
        /// Page count shown by the bottom bar. It reads and writes straight through to bottomBar,
        /// so it needs addresCtrl to have built the bar.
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
        /// Page number shown by the bottom bar, forwarded the same way as Total.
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
        /// Optional callback supplied by the caller. It is invoked once, from FormClosed, with this
        /// form as sender.
        /// </summary>
        private System.EventHandler _handler = null;
        /// <summary>
        /// InitializeComponent must run first because AddTabCtrl and addresCtrl configure the
        /// designer's buttons and corner pictures. addresCtrl builds the lists and bottom bar that
        /// every tab and bar handler relies on.
        /// </summary>
        public FrmResourceManagerView(string reader, System.EventHandler handler = null)
        {
            InitializeComponent();

            _handler = handler;

            readerbz = reader;

            this.FormCustomSizeModel = CustomSizeModel.Left;
            this.TitleColor = Color.Black;
            ReadBookSvr = new ReadBookServiceHelper(readerbz);
            addresCtrl();

            AddTabCtrl();


            this.FormClosed += new FormClosedEventHandler(FrmResourceManagerView_FormClosed);
            this.Disposed += new EventHandler(FrmResourceManagerView_Disposed);

            this.ShowCloseButton = true;

            Build_Initial();
        }

        /// <summary>
        /// Notifies the caller that the window closed. Nothing happens when no handler was passed.
        /// </summary>
        void FrmResourceManagerView_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(_handler != null)
                _handler(this, EventArgs.Empty);
        }


        /// <summary>
        /// Starts as LOCAL to match localResBtn being selected in AddTabCtrl. Each tab click
        /// handler returns early when its tab is already current, so clicking the active tab does
        /// not query again.
        /// </summary>
        private ResourceViewType viewType = ResourceViewType.LOCAL;
        /// <summary>
        /// Sets the tab captions through the string helper, with default text, and gives each tab
        /// its own over and selected images. Only the search and settings buttons get a normal
        /// image. The local tab is then marked selected.
        /// </summary>
        private void AddTabCtrl()
        {
            localResBtn.Text = ResHelper.GetStringValue("localRes", "我的资源");
            // The lookup key is "Presourse" in every branch; only the second argument changes with
            // the branch type. The default case uses the same text as the first case.
            switch (XMlHelperForVType.Instance.BranchType.ToString())
            {
                case "belrotro":
                    publicResBtn.Text = ResHelper.GetStringValue("Presourse", "公共资源");
                    break;
                case "gardetro":
                    publicResBtn.Text = ResHelper.GetStringValue("Presourse", "青松资源");
                    break;
                default:
                    publicResBtn.Text = ResHelper.GetStringValue("Presourse", "公共资源");
                    break;
            }
            otherResBtn.Text = ResHelper.GetStringValue("otherRes", "第三方资源");
            privateResBtn.Text = ResHelper.GetStringValue("privateRes", "共建共享资源");
            localResBtn.DownImage = ImageResource.read_resourcemanager_header_tab1_selected;
            localResBtn.OverImage = ImageResource.read_resourcemanager_header_tab1_over;
            localResBtn.NormalImage = null;
            localResBtn.SelectedImage = ImageResource.read_resourcemanager_header_tab1_selected;
            localResBtn.NormalForeColor = Color.White;

            
            publicResBtn.DownImage = ImageResource.read_resourcemanager_header_tab1_selected;
            publicResBtn.OverImage = ImageResource.read_resourcemanager_header_tab1_over;
            publicResBtn.NormalImage = null;
            publicResBtn.SelectedImage = ImageResource.read_resourcemanager_header_tab1_selected;
            publicResBtn.NormalForeColor = Color.White;

            otherResBtn.DownImage = ImageResource.read_resourcemanager_header_tab2_selected;
            otherResBtn.OverImage = ImageResource.read_resourcemanager_header_tab2_over;
            otherResBtn.NormalImage = null;
            otherResBtn.SelectedImage = ImageResource.read_resourcemanager_header_tab2_selected;
            otherResBtn.NormalForeColor = Color.White;

            privateResBtn.DownImage = ImageResource.read_resourcemanager_header_tab3_selected;
            privateResBtn.OverImage = ImageResource.read_resourcemanager_header_tab3_over;
            privateResBtn.NormalImage = null;
            privateResBtn.SelectedImage = ImageResource.read_resourcemanager_header_tab3_selected;
            privateResBtn.NormalForeColor = Color.White;

            searchResBtn.DownImage = ImageResource.read_resourcemanager_header_serch_down;
            searchResBtn.OverImage = ImageResource.read_resourcemanager_header_serch_over;
            searchResBtn.NormalImage = ImageResource.read_resourcemanager_header_serch_up;
            searchResBtn.SelectedImage = ImageResource.read_resourcemanager_header_serch_up;

            uploadCfgBtn.DownImage = ImageResource.read_resourcemanager_header_setting_down;
            uploadCfgBtn.OverImage = ImageResource.read_resourcemanager_header_setting_over;
            uploadCfgBtn.NormalImage = ImageResource.read_resourcemanager_header_setting_up;
            uploadCfgBtn.SelectedImage = ImageResource.read_resourcemanager_header_setting_up;

            // Keeps the visual selection consistent with viewType's initial LOCAL value.
            localResBtn.Selected = true;

            // The settings button starts hidden. The upload choice is instead made inside the
            // upload and resource-info dialogs.
            this.uploadCfgBtn.Visible = false;
        }

        /// <summary>
        /// Drops the local manager reference and disposes the static string helper. That affects
        /// every other open instance until ResHelper recreates the helper.
        /// </summary>
        void FrmResourceManagerView_Disposed(object sender, EventArgs e)
        {

            resManager = null;
            ResHelper_Dispose();
        }

        private void FrmResourceManagerView_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Fetches the local and network managers registered for readerbz. It replaces either one
        /// that is already disposed with a new instance and registers the replacement, so later
        /// lookups return the live control. It then lays out both lists and the bottom bar. If
        /// either manager is missing it returns early and bottomBar stays null. Any exception,
        /// including a failed cast, is caught and ignored.
        /// </summary>
        private void addresCtrl()
        {
            try
            {
                // Width is fixed before the children are sized because each child copies
                // this.Width.
                this.Width = 403;

                // Casts to the concrete control types because the code below uses members such as
                // IsDisposed, Anchor and the event hooks. A different registered implementation
                // throws here and lands in the empty catch.
                LocalResourceManager ires = (LocalResourceManager)BookReaderManager.Instance.GetInterface<ILocalResourceManager>(readerbz, FileDefineService.ReaderResSvr);
                NetworkResourceManager  inetres = (NetworkResourceManager)BookReaderManager.Instance.GetInterface<INetworkResourceManager>(readerbz, FileDefineService.ReaderNetResSvr);

                if (ires == null || inetres == null)
                {
                    return;
                }

                resManager = ires;
                netResManager = inetres;

                // A disposed grid is rebuilt for the current book's content page index and
                // registered in place of the old one.
                if (resManager.IsDisposed)
                {
                    resManager = null;
                    ires = null;
                    int pageId = (int)BookReaderManager.Instance.GetInterface<IReaderData>(readerbz, FileDefineService.ReaderDataSvr).CurrentCommidity.MultimediaBookModel.commidity_book.content_page_index;
                    ires = new LocalResourceManager(LocalManagerType.NORMAL, readerbz, pageId);
                    resManager = ires;
                    BookReaderManager.Instance.RegisterInterface<ILocalResourceManager>(readerbz, resManager);
                }

                // A disposed network list is rebuilt as a full view of the common network type and
                // re-registered.
                if (netResManager.IsDisposed)
                {
                    inetres = new NetworkResourceManager(ManagerType.FULL_VIEW, NetworkType.COMMOM);
                    netResManager = inetres;
                    BookReaderManager.Instance.RegisterInterface<INetworkResourceManager>(readerbz, netResManager);

                }


                // ires refers to the same object as resManager at this point in both branches, so
                // the handlers attach to the grid actually shown.
                ires.ManageResource += new DorlaTo.Read.Delegate.ManageResourceEventHandler(ires_ManageResource);
                ires.DeleteResourceHandler += new DorlaTo.Read.Delegate.DeleteResourceEventHandler(ires_DeleteResource);
                ires.SelectedResource += new DorlaTo.Read.Delegate.SelectedResourceEventHandler(ires_SelectedResource);
                ires.SelectedAll += new DorlaTo.Read.Delegate.SelectedAllResourceEventHandler(ires_SelectedAll);


                resManager.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                                | AnchorStyles.Left)
                                | AnchorStyles.Right));
                resManager.Location = new System.Drawing.Point(1, 30);
                resManager.Name = "resManager";
                resManager.TabIndex = 0;
                // The height is the form height minus 100, then minus 11 more below. With a form
                // height of 440 the grid would be 329 tall.
                resManager.Size = new System.Drawing.Size(330, this.Height - 100);
                this.Controls.Add(resManager);
                resManager.Visible = true;
                this.MinimumSize = new System.Drawing.Size(332, this.Height);
                resManager.BringToFront();
                resManager.Height = resManager.Height - 11;
                resManager.Width = this.Width;

                netResManager.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                                | AnchorStyles.Left)
                                | AnchorStyles.Right));
                netResManager.Location = new System.Drawing.Point(1, 21);
                netResManager.Name = "netResManager";
                netResManager.TabIndex = 0;
                netResManager.Size = new System.Drawing.Size(330, this.Height - 100);
                this.Controls.Add(netResManager);
                // Hidden until one of the three network tabs is chosen.
                netResManager.Visible = false;
                netResManager.BringToFront();
                netResManager.Height = netResManager.Height - 11;
                netResManager.Width = this.Width;
                netResManager.PreViewEvent += new ResourcePreViewHandler(netResManager_PreViewEvent);

                // The list starts at y=21 and is shifted down by 8 to y=29, and shortened by 8 so
                // its bottom edge stays where it was.
                this.netResManager.Height = this.netResManager.Height - 8;
                this.netResManager.Location = new Point(this.netResManager.Location.X, this.netResManager.Location.Y + 8);

                // Registered under IResourceManagerBottomBar for this reader, so other components
                // that look up that interface get this same bar.
                bottomBar = new ResourceMangerBottomBar(BarType.Local, this.DesignMode);
                BookReaderManager.Instance.RegisterInterface<IResourceManagerBottomBar>(readerbz, bottomBar);

                this.Controls.Add(bottomBar);
                bottomBar.Width = this.Width - 2;
                // Placed 5 pixels above the form's bottom edge and anchored to the bottom, so it
                // follows resizes.
                bottomBar.Location = new Point(1, this.Height - bottomBar.Height - 5);
                bottomBar.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                    | AnchorStyles.Right)));
                bottomBar.BringToFront();

                bottomBar.PageChanged += new PageIndexChangeEventHandler(bottomBar_PageChanged);
                bottomBar.SelectAll += new SelectResourceEventHandler(bottomBar_SelectAll);
                bottomBar.Delete += new EventHandler(bottomBar_Delete);
                bottomBar.Export += new EventHandler(bottomBar_Export);
                bottomBar.Import += new EventHandler(bottomBar_Import);
                bottomBar.Upload += new EventHandler(bottomBar_Upload);
                bottomBar.Synchronization += new EventHandler(bottomBar_Synchronization);

                // The corner pictures are brought to the front last so they draw above the lists
                // and bar added in this method.
                this.leftcorner.BringToFront();
                this.pctRightCorner.BringToFront();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Uploads the grid's selected resources and returns at once when none are selected. The
        /// dialog is preset from the stored upload type, where any value other than "private" means
        /// public. The user config is written only when the choice changed. The list is then handed
        /// to SaveProjectCore inside a modal progress form.
        /// </summary>
        private void bottomBar_Upload(object sender, System.EventArgs e)
        {
            List<ResourceVo> list = resManager.GetSelectedResource();
            if (list.Count == 0) return;

            ResourceUploadConfiDlg dlg = new ResourceUploadConfiDlg();

            dlg.StartPosition = FormStartPosition.CenterParent;
            UploadType utype = UploadType.PRIVATE;
            if (GlobalVariant.Instance.UserConfig.UploadType != "private")
                utype = UploadType.PUBLIC;
            dlg.SetUploadConfig(utype);
            dlg.Resources = list;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string uploadCfg = "private";
                UploadType type = dlg.GetUploadConfig();
                if (type == UploadType.PRIVATE)
                    uploadCfg = "private";
                else uploadCfg = "public";
                if (GlobalVariant.Instance.UserConfig.UploadType != uploadCfg)
                {
                    GlobalVariant.Instance.UserConfig.UploadType = uploadCfg;
                    MyApp.Facade.DaoLayer().CreateUserConfigDao().SaveUserConfig(GlobalVariant.Instance.UserConfig);
                }
                dlg.SaveChanges();

                FrmProgress progresform = new FrmProgress();
                progresform.StartPosition = FormStartPosition.CenterParent;
                // Read through ResHelper, which creates the helper again if another instance has
                // disposed it.
                progresform.Text = ResHelper.GetStringValue("ReaderService.UploadingRes", "批量上传资源");
                progresform.ExcuteTask = new ExcuteTask(SaveProjectCore);
                progresform.Run(list);
                progresform.ShowDialog(this);
            }

        }

        /// <summary>
        /// Runs as the progress form's task on the selected list. For each resource it takes the
        /// first chapter found for its index, stores the chapter id and name, updates the resource,
        /// and uploads it as type 4 for private or 3 otherwise. A resource with no chapter is
        /// skipped without a progress update. Success and failure only change the description text,
        /// and the method returns true in every case.
        /// </summary>
        public bool SaveProjectCore(Object obj, IProgress progress)
        {
            List<ResourceVo> list = obj as List<ResourceVo>;
            // One root section of weight 1, containing one sub-step per resource.
            progress.EnterRootSection(1, new double[] { 1 });

            progress.SetDescription(_resHelper.GetStringValue("ReaderService.PreparUpload", "准备批量上传..."));

            progress.EnterSubSection(list.Count);
            int count = 0;

            IReaderData dataSer = BookReaderManager.Instance.GetInterface<IReaderData>(readerbz, FileDefineService.ReaderDataSvr);

            foreach (ResourceVo vo in list)
            {
                int indexId = vo.indexId;
                // Only the first chapter is used. The resource is updated before the upload so the
                // stored record already carries the chapter id and name.
                Charpter[] chps = dataSer.GetCharpter(indexId, false, false);
                int leng = chps.Length;
                if (leng == 0)
                {
                    continue;
                }
                Charpter charpter = chps[0];

                vo.chapterId = charpter.pid;
                vo.chapterName = charpter.NodeName;
                ReadBookSvr.UpdateResource(vo);

                int type = 3;
                // Reads the setting bottomBar_Upload just saved from the dialog, so the batch uses
                // the user's latest choice.
                if (GlobalVariant.Instance.UserConfig.UploadType == "private")
                    type = 4;

                bool uploaded  = ReadBookSvr.UploadResourceNew(vo, type, vo.userPlatformId, GlobalVariant.Instance.User.org_id, GlobalVariant.Instance.MbookAttribute.grade_level_id,
                    GlobalVariant.Instance.MbookAttribute.subject_id, GlobalVariant.Instance.MbookAttribute.phase_id, false);

                string descinfo = string.Format(_resHelper.GetStringValue("ReaderService.Add","添加") + "{0}" + _resHelper.GetStringValue("ReaderService.Success","成功。"), vo.title);
                if (!uploaded)
                {
                    descinfo = string.Format(_resHelper.GetStringValue("ReaderService.Add","添加") + "{0}" + _resHelper.GetStringValue("ReaderService.Failed","失败。"), vo.title);
                }
                progress.SetDescription(descinfo);
                // Passes the value before the increment. With three uploaded resources the
                // reported positions are 0, 1 and 2.
                progress.SetPos(count++);


            }

            return true;
        }


        /// <summary>
        /// Opens a non-modal preview for a network list item. The search type comes from the
        /// current tab: OTHER becomes WEBPAGE, PUBLIC stays PUBLIC, and SHARE and any other value
        /// use SHARE. The window joins the global preview list and leaves it in frm_FormClosed.
        /// </summary>
        void netResManager_PreViewEvent(object sender, DorlaTo.ModelService.ServiceEventArgs.PreViewEventArgs e)
        {
            FrmPreView frm = new FrmPreView(readerbz);

            ResourceSearchType type = ResourceSearchType.SHARE;
            switch (viewType)
            {
                case ResourceViewType.OTHER:
                    type = ResourceSearchType.WEBPAGE;
                    break;
                case ResourceViewType.SHARE:
                    type = ResourceSearchType.SHARE;
                    break;
                case ResourceViewType.PUBLIC:
                    type = ResourceSearchType.PUBLIC;
                    break;
            }
            ResourceDownloadInfo rdi = new ResourceDownloadInfo();
            rdi.type = type;
            rdi.vo = e.Resource.vo;

            frm.Resource = rdi;
            frm.FormClosed += new FormClosedEventHandler(frm_FormClosed);
            frm.Text = rdi.vo.title;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Show();

            bool isOpen = false;
            // Checks every open preview. If any of them is in Normal state the new one starts
            // minimized; maximized or minimized previews do not count.
            for (int i=0;i< GlobalVariant.Instance.PreViewList.Count;i++)
            {
                FrmPreView prefrm = GlobalVariant.Instance.PreViewList[i] as FrmPreView;
                if (prefrm.WindowState == FormWindowState.Normal)
                {
                    isOpen = true;
                    break;
                }
            }
            if (isOpen) frm.WindowState = FormWindowState.Minimized;

            GlobalVariant.Instance.PreViewList.Add(frm);

            // Preview is called after Show and after the window joins the list.
            frm.Preview();
        }

        /// <summary>
        /// Removes the closed preview from the global list and disposes it.
        /// </summary>
        void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            GlobalVariant.Instance.PreViewList.Remove(sender);
            (sender as FrmPreView).Dispose();
        }

        /// <summary>
        /// Resets the bar to page 1 of 1 and empties the network list before a tab loads fresh
        /// results.
        /// </summary>
        private void ClearNetResView()
        {
            bottomBar.Total = 1;
            bottomBar.CurrentPage = 1;
            netResManager.Clear(true);
        }

        /// <summary>
        /// Opens the synchronize dialog modally. Its result is not used, and the dialog is disposed
        /// afterwards.
        /// </summary>
        void bottomBar_Synchronization(object sender, EventArgs e)
        {
            //同步界面
            SynchronizeDlg dlg = new SynchronizeDlg(readerbz);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Picks a .res pack, shows a non-modal notice and starts a worker with the file path. The
        /// file dialog can be disposed right after because only the path string is handed to the
        /// worker.
        /// </summary>
        void bottomBar_Import(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = ResHelper.GetStringValue("ReaderService.ImportPack", "导入资源包");
            ofd.Filter = ResHelper.GetStringValue("ReaderService.ResFile", "资源包文件(*.res) | *.res");
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                importNoticeDlg = new DorlaTo.Read.Controls.ProcessNoticeDlg(ImageResource.massageBigDlg_Msg_Warning, ResHelper.GetStringValue("ReaderService.ImportRes", "正在导入资源......"));
                importNoticeDlg.StartPosition = FormStartPosition.CenterScreen;
                importNoticeDlg.Show();
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += new DoWorkEventHandler(work_DoWork);
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(work_RunWorkerCompleted);
                bw.RunWorkerAsync(ofd.FileName);
            }
            ofd.Dispose();
        }

        /// <summary>
        /// Runs on the UI thread after the import worker finishes. Cancelled means the worker
        /// rejected the pack and stored the reason in errmsg, and Error carries any exception it
        /// threw. On success the grid is reloaded from the database for the current book and pages.
        /// </summary>
        void work_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            importNoticeDlg.Close();
            importNoticeDlg.Dispose();
            if (e.Cancelled)
            {
                using (MessageBoxDlg messageBoxDlg = new MessageBoxDlg())
                {
                    messageBoxDlg.InitialData(errmsg, "", MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                    messageBoxDlg.ShowDialog();
                }
            }
            else if (e.Error != null)
            {
                using (MessageBoxDlg messageBoxDlg = new MessageBoxDlg())
                {
                    messageBoxDlg.InitialData(e.Error.Message, "", MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                    messageBoxDlg.ShowDialog();
                }
            }
            else
            {
                SuccessNoticeDlg dlgSuccess = new DorlaTo.Read.Controls.SuccessNoticeDlg(ImageResource.massageBigDlg_Msg_OK, "资源导入成功!");
                dlgSuccess.StartPosition = FormStartPosition.CenterScreen;
                dlgSuccess.ShowDialog();
                IReaderData data = BookReaderManager.Instance.GetInterface<IReaderData>(readerbz, FileDefineService.ReaderDataSvr);
                if (data == null) return;

                // Query reads the local database again, so imported rows appear and the grid
                // returns to page 1.
                Query(data.CurrentCommidity.MultimediaBookModel.commidity.id, null, data.Pages);
            }
        }

        /// <summary>
        /// Written by the import worker thread before it cancels and read by the completion handler
        /// on the UI thread.
        /// </summary>
        string errmsg = "";
        /// <summary>
        /// Static, so the validation block below is serialized across every instance of the form.
        /// </summary>
        private static object _lockobj = new object();
        /// <summary>
        /// Runs on a worker thread. It imports the pack against the current book model and cancels
        /// when the pack yields no resources or when the first resource's commodity platform id
        /// differs from the book's. Otherwise each resource is inserted into the database and added
        /// to the book control.
        /// </summary>
        void work_DoWork(object sender, DoWorkEventArgs e)
        {
            string filename = e.Argument as string;

            IBookImport import = new ImportService();

            IList<ResourceBase> ress = import.ImportResourcePackFile(BookReaderManager.Instance.GetInterface<IReaderData>(readerbz, FileDefineService.ReaderDataSvr).CurrentCommidity.MultimediaBookModel as BookModel, filename, null);
            List<ResourceVo> voList = new List<ResourceVo>();

            lock (_lockobj)
            {
                if ((ress == null) || (ress.Count() == 0))
                {
                    e.Cancel = true;
                    errmsg = ResHelper.GetStringValue("ReaderService.NotContainRes", "当前书籍包不包含任何资源！");
                    return;
                }

                // Only the first resource's platform id is compared; the rest of the pack is
                // assumed to match it.
                if (ress[0].res.commidity_platform_id != (BookReaderManager.Instance.GetInterface<IReaderData>(readerbz, FileDefineService.ReaderDataSvr).CurrentCommidity.MultimediaBookModel as BookModel).commidity.platform_id)
                {
                    e.Cancel = true;
                    errmsg = ResHelper.GetStringValue("ReaderService.NotMatch", "所导出的资源包和当前书籍不匹配，无法导入！");
                    return;
                }
            }

            foreach (ResourceBase rb in ress)
            {
                ResourceVo vo = ResourceVo.FromEntity(rb.res);
                dalRes.InsertResourceData(vo);


                // The book control is looked up again on each iteration and cast to BookCtrl
                // before AddResource.
                BookCtrl bc = BookReaderManager.Instance.GetInterface<IBook>(readerbz, FileDefineService.ReaderBookSvr) as BookCtrl;
                bc.AddResource(vo);

            }
        }

        /// <summary>
        /// The export dialog object itself is the worker argument. The worker reads the chosen
        /// resources and the target file from it.
        /// </summary>
        void bottomBar_Export(object sender, EventArgs e)
        {
            ExportResourceDlg exportDlg = new ExportResourceDlg(readerbz);
            if (exportDlg.ShowDialog() == DialogResult.OK)
            {
                importNoticeDlg = new DorlaTo.Read.Controls.ProcessNoticeDlg(ImageResource.massageBigDlg_Msg_Warning, ResHelper.GetStringValue("ReaderService.ExportRes", "正在导出资源......"));
                importNoticeDlg.Show();
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += new DoWorkEventHandler(workexport_DoWork);
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(workexport_RunWorkerCompleted);
                bw.RunWorkerAsync(exportDlg);
            }

            exportDlg.Dispose();
        }

        /// <summary>
        /// e.Error is set when workexport_DoWork throws, including its own exception when packing
        /// returns false.
        /// </summary>
        void workexport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            importNoticeDlg.Close();
            importNoticeDlg.Dispose();
            if (e.Error != null)
            {
                using (MessageBoxDlg messageBoxDlg = new MessageBoxDlg())
                {
                    messageBoxDlg.InitialData(e.Error.Message, "", MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                    messageBoxDlg.ShowDialog();
                }
                return;
            }
            // 成功提示框。
            SuccessNoticeDlg dlgSuccess = new DorlaTo.Read.Controls.SuccessNoticeDlg(ImageResource.massageBigDlg_Msg_OK, "资源导出成功!");
            dlgSuccess.StartPosition = FormStartPosition.CenterScreen;
            dlgSuccess.ShowDialog();
        }

        /// <summary>
        /// Converts each chosen view object to a database entity and packs them all into the target
        /// file in one call.
        /// </summary>
        void workexport_DoWork(object sender, DoWorkEventArgs e)
        {
            ExportResourceDlg exportDlg = e.Argument as ExportResourceDlg;
            IBookExport export = new ExportService();
            List<resource> reslist = new List<resource>();
            foreach (ResourceVo vo in exportDlg.ExportResource)
            {
                resource res = vo.ToEntity();
                reslist.Add(res);
            }
            // PackResource logs a packing error and returns false; the completion handler shows it.
            if (!export.PackResource(reslist, exportDlg.TargetFile, null))
                throw new Exception("资源导出失败!");
        }

        /// <summary>
        /// Deletes each selected resource through the book service. The bar's page count and page
        /// are read back from the grid after all deletions.
        /// </summary>
        void bottomBar_Delete(object sender, EventArgs e)
        {
            List<ResourceVo> reslist = resManager.GetSelectedResource();
            if (reslist.Count == 0) return;
            foreach (ResourceVo vo in reslist)
            {
                ReadBookSvr.DeleteResource(vo);
            }
            bottomBar.Total = resManager.PageCount;
            bottomBar.CurrentPage = resManager.CurrentPage;
        }

        /// <summary>
        /// With an empty grid the bar's select-all state is reset to false; otherwise the requested
        /// state is applied to every row.
        /// </summary>
        void bottomBar_SelectAll(object sender, SelectResourceEventArg e)
        {
            if (resManager.Resources.Count == 0) 
                bottomBar.SelectAllStateChange(false);
            else
                resManager.SelectedAllResource(e.Selected);
        }

        /// <summary>
        /// Keeps the bar's select-all state in step when the grid reports that all rows were
        /// selected or deselected.
        /// </summary>
        void ires_SelectedAll(object sender, SelectedAllArgs e)
        {
            bottomBar.SelectAllStateChange(e.SelectedAll);
        }

        /// <summary>
        /// Shows the resource info dialog modally. Save events fired while it is open update the
        /// resource at once. After it closes, Result picks open, upload or delete. Upload saves a
        /// changed upload type, maps it to 4 or 3 and uploads with the first chapter. It stops
        /// without uploading when the resource has no chapter.
        /// </summary>
        void ires_ManageResource(object sender, ManageResourceArgs e)
        {

            ResourceInfoDlg dlg = new ResourceInfoDlg(e.Resource, CurrentBook.MultimediaBookModel.commidity);

            UploadType utype = UploadType.PRIVATE;
            if (GlobalVariant.Instance.UserConfig.UploadType != "private")
                utype = UploadType.PUBLIC;
            dlg.SetUploadConfig(utype);
            dlg.Save += new EventHandler<ResourceVoArgs>(dlg_Save);
            dlg.ShowDialog();
            switch (dlg.Result)
            {
                case ResourceOprate.OPEN:
                    ReadBookSvr.OpenResource(e.Resource);
                    break;
                case ResourceOprate.UPLOAD:
                    string uploadCfg = "private";
                    UploadType type = dlg.GetUploadConfig();
                    if (type == UploadType.PRIVATE)
                        uploadCfg = "private";
                    else uploadCfg = "public";
                    if (GlobalVariant.Instance.UserConfig.UploadType != uploadCfg)
                    {
                        GlobalVariant.Instance.UserConfig.UploadType = uploadCfg;
                        MyApp.Facade.DaoLayer().CreateUserConfigDao().SaveUserConfig(GlobalVariant.Instance.UserConfig);
                    }
                    int itype = 3;
                    if (GlobalVariant.Instance.UserConfig.UploadType == "private")
                        itype = 4;
                    IReaderData dataSer = BookReaderManager.Instance.GetInterface<IReaderData>(readerbz, FileDefineService.ReaderDataSvr);
                    int indexId = dlg.Resource.indexId;
                    Charpter[] chps = dataSer.GetCharpter(indexId, false, false);
                    int leng = chps.Length;
                    if(leng==0)
                    {
                        break;
                    }
                    Charpter charpter = chps[0];
                    
                    dlg.Resource.chapterId = charpter.pid;
                    dlg.Resource.chapterName = charpter.NodeName;
                    // Same call as the batch upload, except the final argument is true here and
                    // false there.
                    ReadBookSvr.UploadResourceNew(dlg.Resource, itype, dlg.Resource.userPlatformId, GlobalVariant.Instance.User.org_id, GlobalVariant.Instance.MbookAttribute.grade_level_id,
                        GlobalVariant.Instance.MbookAttribute.subject_id, GlobalVariant.Instance.MbookAttribute.phase_id, true);
                    break;
                case ResourceOprate.DELETE:
                    ReadBookSvr.DeleteResource(e.Resource);
                    break;
            }
        }

        /// <summary>
        /// Persists edits the info dialog reports through its Save event.
        /// </summary>
        void dlg_Save(object sender, ResourceVoArgs e)
        {
            ReadBookSvr.UpdateResource(e.Resource);
        }

        /// <summary>
        /// On the local tab a page change only moves the grid and clears select-all. On a network
        /// tab it asks the server for that page of 20, using the tab's own search. It then sets the
        /// list's page and the bar's page.
        /// </summary>
        void bottomBar_PageChanged(object sender, PageIndexChangeEventArgs e)
        {
            switch (viewType)
            {
                case ResourceViewType.LOCAL:
                    if (resManager.CurrentPage != e.NewIndex)
                    {
                        resManager.CurrentPage = e.NewIndex;
                        bottomBar.SelectAllStateChange(false);
                    }
                    break;
                case ResourceViewType.OTHER:
                    if (netResManager.CurrentPage != e.NewIndex)
                    {
                        ResourceSearchResult rt = ResourceSearchService.GetTeacherOtherResource(e.NewIndex, 20, "", "", getChapterIds(), GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, GlobalVariant.Instance.MbookAttribute.subject_id, "", "", "");
                        fillData(rt);

                        netResManager.CurrentPage = e.NewIndex;
                        // fillData resets the bar to page 1, and sets the page from the result
                        // only when results exist. This line puts the bar back on the requested
                        // page either way.
                        bottomBar.CurrentPage = e.NewIndex;
                    }
                    break;
                case ResourceViewType.SHARE:
                    if (netResManager.CurrentPage != e.NewIndex)
                    {
                        ResourceSearchResult rt = ResourceSearchService.SearchShareResource(e.NewIndex, 20, "", "", getChapterIds(), GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, GlobalVariant.Instance.MbookAttribute.subject_id, "", "", GlobalVariant.Instance.User.org_id,30);
                        fillData(rt);

                        netResManager.CurrentPage = e.NewIndex;
                        bottomBar.CurrentPage = e.NewIndex;
                    }
                    break;
                case ResourceViewType.PUBLIC:
                    if (netResManager.CurrentPage != e.NewIndex)
                    {
                        ResourceSearchResult rt = ResourceSearchService.GetPublicResource(e.NewIndex, 20, "", "", getChapterIds(), GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, GlobalVariant.Instance.MbookAttribute.subject_id, "", "", "");
                        fillData(rt);

                        netResManager.CurrentPage = e.NewIndex;
                        bottomBar.CurrentPage = e.NewIndex;
                    }
                    break;
            }
        }

        void ires_SelectedResource(object sender, SelectedResourceArgs e)
        {
            ReadBookSvr.SelectResource(e.Resource);
        }

        void ires_DeleteResource(object sender, ResourceArgs e)
        {
            ReadBookSvr.DeleteResource(e.Resource);
        }

        /// <summary>
        /// Sets the tab flags directly, then runs the local click handler. That handler returns
        /// early when LOCAL is already current, so the flags are the only change in that case.
        /// </summary>
        public void ToLocal()
        {
            localResBtn.Selected = true;
            privateResBtn.Selected = false;
            publicResBtn.Selected = false;
            otherResBtn.Selected = false;
            localResBtn_Click(this, new EventArgs());
        }

        /// <summary>
        /// Loads the user's resources for the book and page index list from the local database and
        /// converts them to view objects. It then shows them 20 per page from page 1 and clears
        /// select-all. When resManager is null the database is still queried, but nothing is shown.
        /// </summary>
        public override void Query(string bookid, Charpter[] cp,int[] indexs,string keyword="")
        {
            List<resource> reslist = dalRes.QueryResource(GlobalVariant.Instance.User.id, bookid, indexs, "resource");
            List<ResourceVo> volist = new List<ResourceVo>();
            foreach (resource res in reslist)
            {
                ResourceVo vo = ResourceVo.FromEntity(res);
                volist.Add(vo);
            }
            if (resManager == null) return;
            
            resManager.Resources = volist;
            resManager.PageSize = 20;
            resManager.CurrentPage = 1;
            resManager.RefreshGrid();
            bottomBar.SelectAllStateChange(false);
        }

        /// <summary>
        /// Switching back to local does not query again. The grid keeps its rows, and the bar is
        /// restored from the grid's page and page count.
        /// </summary>
        private void localResBtn_Click(object sender, EventArgs e)
        {
            if (viewType == ResourceViewType.LOCAL) return;
            viewType = ResourceViewType.LOCAL;

            publicResBtn.Selected = false;
            privateResBtn.Selected = false;
            otherResBtn.Selected = false;

            bottomBar.Type = BarType.Local;

            resManager.Visible = true;
            netResManager.Visible = false;

            bottomBar.CurrentPage = resManager.CurrentPage;
            bottomBar.Total = resManager.PageCount;
        }

        /// <summary>
        /// Clears the list, switches it to full view and loads page 1 of 20 public resources for
        /// the current chapters and book attributes.
        /// </summary>
        private void publicResBtn_Click(object sender, EventArgs e)
        {
            if (viewType == ResourceViewType.PUBLIC) return;
            viewType = ResourceViewType.PUBLIC;
            ClearNetResView();

            localResBtn.Selected = false;
            privateResBtn.Selected = false;
            otherResBtn.Selected = false;

            bottomBar.Type = BarType.Net;
            netResManager.VisualType = ManagerType.FULL_VIEW;
            resManager.Visible = false;

            netResManager.Visible = true;

            ResourceSearchResult rev = ResourceSearchService.GetPublicResource(1, 20, "", "", getChapterIds(),DorlaTo.Common.Global.GlobalVariant.Instance.MbookAttribute.publisher_id, DorlaTo.Common.Global.GlobalVariant.Instance.MbookAttribute.grade_level_id, DorlaTo.Common.Global.GlobalVariant.Instance.MbookAttribute.subject_id,"", "", "");
            fillData(rev);
        }

        /// <summary>
        /// Same flow as the public tab, but with the organization data view and the teacher search
        /// for other resources.
        /// </summary>
        private void otherResBtn_Click(object sender, EventArgs e)
        {
            if (viewType == ResourceViewType.OTHER) return;
            viewType = ResourceViewType.OTHER;

            ClearNetResView();
            publicResBtn.Selected = false;
            privateResBtn.Selected = false;
            localResBtn.Selected = false;

            bottomBar.Type = BarType.Net;
            netResManager.VisualType = ManagerType.NET_DATA_ORG_VIEW;
            resManager.Visible = false;

            netResManager.Visible = true;

            ResourceSearchResult rev = DorlaTo.ModelService.ServerDataService.ResourceSearchService.GetTeacherOtherResource(1, 20, "", "", getChapterIds(), DorlaTo.Common.Global.GlobalVariant.Instance.MbookAttribute.publisher_id, DorlaTo.Common.Global.GlobalVariant.Instance.MbookAttribute.grade_level_id, DorlaTo.Common.Global.GlobalVariant.Instance.MbookAttribute.subject_id, "","", "");
            fillData(rev);
        }

        /// <summary>
        /// Same flow again, using the self view and the share search, which also takes the user's
        /// organization id and 30.
        /// </summary>
        private void privateResBtn_Click(object sender, EventArgs e)
        {
            if (viewType == ResourceViewType.SHARE) return;
            viewType = ResourceViewType.SHARE;
            ClearNetResView();

            publicResBtn.Selected = false;
            otherResBtn.Selected = false;
            localResBtn.Selected = false;

            bottomBar.Type = BarType.Net;
            netResManager.VisualType = ManagerType.NET_SELF_VIEW;
            resManager.Visible = false;
            netResManager.Visible = true;

            ResourceSearchResult rev = DorlaTo.ModelService.ServerDataService.ResourceSearchService.SearchShareResource(1, 20, "", "", getChapterIds(), DorlaTo.Common.Global.GlobalVariant.Instance.MbookAttribute.publisher_id,
                DorlaTo.Common.Global.GlobalVariant.Instance.MbookAttribute.grade_level_id, DorlaTo.Common.Global.GlobalVariant.Instance.MbookAttribute.subject_id,"","", DorlaTo.Common.Global.GlobalVariant.Instance.User.org_id,30);
            fillData(rev);
        }

        /// <summary>
        /// Collects the lowest-level chapter nodes of every page in the reader and joins their pid
        /// values with commas. Two nodes with pid 7 and 9 give "7,9"; no nodes give an empty
        /// string.
        /// </summary>
        private string getChapterIds()
        {
            IReaderData ida = BookReaderManager.Instance.GetInterface<IReaderData>(readerbz, FileDefineService.ReaderDataSvr);
            List<Charpter> pgs=new List<Charpter>();
            foreach(int indexid in ida.Pages)
            {
                Charpter[] cpts = ida.GetMinLevelNodes(indexid);
                if (cpts.Count()>0)
                    pgs.AddRange(cpts);
            }
            string chapterIds = "";
            foreach(Charpter cp in pgs)
            {
                if (chapterIds.Length > 0)
                    chapterIds = string.Format("{0},{1}", chapterIds, cp.pid);
                else
                    chapterIds = string.Format("{0}", cp.pid);
            }

            return chapterIds;
        }

        /// <summary>
        /// Resets the bar to 1 of 1 first. A null result or a zero count stops there and leaves the
        /// list's current rows unchanged. Otherwise it computes the page count, takes the page
        /// number from the result and replaces the list's rows.
        /// </summary>
        private void fillData(ResourceSearchResult rev)
        {
            bottomBar.Total = 1;
            bottomBar.CurrentPage = 1;
            if (rev == null)
            {
                return;
            }

            if (rev._APP_RESULT_COUNT == 0)
            {
                return;
            }
            // Rounds up. With 45 results and a page size of 20, 45/20 is 2 and the remainder 5
            // adds one, for 3 pages.
            int pageCount = rev._APP_RESULT_COUNT / netResManager.PageSize;
            if (rev._APP_RESULT_COUNT % netResManager.PageSize > 0)
                pageCount++;
            bottomBar.Total = pageCount;
            bottomBar.CurrentPage = rev._APP_P_NO;
            List<ResourceSearchVo> list = new List<ResourceSearchVo>();
            list.AddRange(rev._APP_RESULT_LIST);
            netResManager.Resources = list;
        }


        /// <summary>
        /// Presets the dialog from the stored upload type. On OK it writes "private" or "public"
        /// and saves the user config even when the value is unchanged.
        /// </summary>
        private void uploadCfgBtn_Click(object sender, EventArgs e)
        {
            UploadType type = UploadType.PRIVATE;
            if (GlobalVariant.Instance.UserConfig.UploadType != "private")
                type = UploadType.PUBLIC;
            UploadConfigDlg dlg = new UploadConfigDlg(type);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (dlg.UploadCfgType == UploadType.PRIVATE)
                    GlobalVariant.Instance.UserConfig.UploadType = "private";
                else GlobalVariant.Instance.UserConfig.UploadType = "public";

                MyApp.Facade.DaoLayer().CreateUserConfigDao().SaveUserConfig(GlobalVariant.Instance.UserConfig);
            }
            dlg.Dispose();
        }

        /// <summary>
        /// The form does no searching itself; it only raises SearchRresource with itself as sender,
        /// for whoever subscribed.
        /// </summary>
        private void searchResBtn_Click(object sender, EventArgs e)
        {
            OnSearchRresource(this,e);
        }

        protected void OnSearchRresource(Object sender, EventArgs e)
        {
            if (SearchRresource != null)
                SearchRresource(sender, e);
        }

        public event EventHandler SearchRresource;



        private void Build_Initial()
        {
        }



        /// <summary>
        /// Lazily creates the shared helper, so a read after ResHelper_Dispose gets a new one.
        /// </summary>
        private static StringDataHelper ResHelper
        {
            get
            {
                if (_resHelper == null)
                    _resHelper = new StringDataHelper("ReaderService");
                return _resHelper;
            }
        }
        /// <summary>
        /// Disposes the shared helper and clears the field, so the next ResHelper read builds a
        /// fresh helper.
        /// </summary>
        private void ResHelper_Dispose()
        {
            if (_resHelper != null)
                _resHelper.Dispose();
            _resHelper = null;
        }
    }
}
