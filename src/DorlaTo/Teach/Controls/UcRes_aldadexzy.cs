/*
 * Shows the signed-in user's textbooks as a chapter tree in the top pane and, in the bottom pane,
 * a tab row over a paged resource list with a pager. The constructor builds the designer layout
 * and calls Inital, which either shows a "no book" notice or runs RefreshPanel to load each book's
 * chapter.xml into the tree and build the list and pager. Picking a chapter stores the book and
 * chapter. Tab clicks and page changes then call SearchRresource, which picks a service call by
 * searchType and sends the result through Filldata. The Disposed handler unhooks events, clears
 * images and nulls the references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common.Catelog;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.ModelService.ResAction;
using DorlaTo.ModelService.aldadex;
using DorlaTo.Model.ResModel;
using DorlaTo.ModelService.ServerDataService;
using DorlaTo.ModelService.Service;
using DorlaTo.Model.Database;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Common.Global;
using DorlaTo.ModelService.ServiceEventArgs;
using DorlaTo.Common.CharHelper;
using System.Reflection;
using log4net;
using DorlaTo.Common.Res;
using DorlaTo.Common.Extension;
using DorlaTo.Teach.VModel;
using DorlaTo.Common.XmlHelper;
using DorlaTo.Platform.Util;

namespace DorlaTo.Teach.Controls
{
    public partial class UcRes_aldadexzy : System.Windows.Forms.Control
    {
        /// <summary>
        /// log4net logger named after this control's type.
        /// </summary>
        private ILog _logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Created in RefreshPanel only, so it stays null while the "no book" notice is shown
        /// instead of the list.
        /// </summary>
        private ResourceMangerBottomBar bottomBar;
        /// <summary>
        /// Set by chapterTree_SelectedItem; together with selectedbook it must be non-null before
        /// any tab click or page change runs a query.
        /// </summary>
        private Charpter selectedcharpter = null;
        private commidity selectedbook = null;
        private TeachViewModel _viewModel = null;
        /// <summary>
        /// Built when the field is initialized, but it joins the visual tree only when RefreshPanel
        /// adds it to panel.
        /// </summary>
        private NetworkResourceManager resManager = new NetworkResourceManager(ManagerType.Teaching, NetworkType.Aldadex);
        /// <summary>
        /// Chooses the branch in SearchRresource and the preview type in resManager_PreViewEvent;
        /// it starts as WorkGroup even though RefreshPanel marks localResBtn as selected.
        /// </summary>
        private ResourceSearchType searchType = ResourceSearchType.WorkGroup;
        /// <summary>
        /// The notice panel created by addErrorPnl and shown when the user has no textbook of their
        /// own.
        /// </summary>
        private UcNoBookError error = null;
        /// <summary>
        /// The tab that was last activated by its click handler; it stays null until the first
        /// click, and the handlers use it to ignore repeated clicks.
        /// </summary>
        private TranslateButton _selectedbtn = null;

        /// <summary>
        /// Static, so every instance of this control shares one helper for the "frmResource"
        /// strings.
        /// </summary>
        private static StringDataHelper _resHelper;

        /// <summary>
        /// Creates the helper on first use; this also covers access after ResHelper_Dispose has set
        /// the field to null.
        /// </summary>
        private static StringDataHelper ResHelper
        {
            get
            {
                if (_resHelper == null)
                {
                    _resHelper = new StringDataHelper("frmResource");
                }
                return _resHelper;
            }
        }

        /// <summary>
        /// Runs in every constructor and replaces whatever helper the static field held, without
        /// disposing the old one.
        /// </summary>
        private static void ResHelper_Init()
        {
            _resHelper = new StringDataHelper("frmResource");
        }

        /// <summary>
        /// Disposes the shared helper and clears the field; a later access to ResHelper then builds
        /// a new one lazily.
        /// </summary>
        private static void ResHelper_Dispose()
        {
            if (_resHelper != null)
            {
                _resHelper.Dispose();
            }

            _resHelper = null;
        }

        /// <summary>
        /// The order matters: InitializeComponent must create the buttons and panels before Inital
        /// sets their images and adds the notice and list to them.
        /// </summary>
        public UcRes_aldadexzy(TeachViewModel viewModel)
        {
            InitializeComponent();

            // A fresh helper is in place before Inital reads tab captions through ResHelper.
            ResHelper_Init();

            Inital();

            // For these three branch types the regional tab and the search button are hidden after
            // Inital has set them up.
            if (GlobalVariant.Instance.ProductProject.BranchType == (BranchType.SelviRex) ||
                GlobalVariant.Instance.ProductProject.BranchType == (BranchType.PririVioCUSTOMIZED) ||
                GlobalVariant.Instance.ProductProject.BranchType == (BranchType.DRANOVAN))
            {
                RegionalResBtn.Visible = false;
                searchResBtn.Visible = false;
            }

            // The view model is stored after Inital; it is read later, by the preview and search
            // handlers.
            _viewModel = viewModel;
            // Hooks the cleanup chain that undoes what the constructor and RefreshPanel set up.
            this.Disposed += new EventHandler(UcRes_Disposed);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Inital()
        {
            // Reads the shared textbook list from the commodity service; it may be null or empty.
            List<TeachMatlModel> books = CommityService.Instance.TeachMatlModelList;
            // The notice must exist before showerrorPanle, because showErrorInfo sets its Visible
            // flag.
            addErrorPnl();

            // The refresh button gets the same image for all four states, so it looks alike in
            // every state.
            refreshbookBtn.SetImage(t => t.DownImage, ImageResource.read_refreshbook);
            refreshbookBtn.SetImage(t => t.OverImage, ImageResource.read_refreshbook);
            refreshbookBtn.SetImage(t => t.NormalImage, ImageResource.read_refreshbook);
            refreshbookBtn.SetImage(t => t.SelectedImage, ImageResource.read_refreshbook);

            // When the notice is shown, RefreshPanel is skipped: the tree stays empty and no list
            // or pager is built until refreshbookBtn_Click runs it.
            if (showerrorPanle(books))
            {
                return;
            }

            // Only reached when at least one book in the list belongs to the current user.
            RefreshPanel(books);
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        /// <param name="books"></param>
        private void RefreshPanel(List<TeachMatlModel> books)
        {
            // Each book's catalog lives at UserResourceDir/book_<platform_id>/chapter.xml; for a
            // platform_id of 7 the folder is book_7.
            foreach (TeachMatlModel teachingMaterial in books)
            {
                // Builds the catalog path from the user resource folder and the book's platform
                // id.
                string catelogPath = System.IO.Path.Combine(GlobalVariant.Instance.UserResourceDir, "book_" + teachingMaterial.commidity.platform_id, "chapter.xml");
                List<Charpter> catelogs = CatelogHelper.GetInstance().LoadBookCatelog(catelogPath);

                // Books with a missing or empty catalog are left out of the tree without raising
                // an error.
                if (catelogs == null || catelogs.Count == 0)
                {
                    continue;
                }

                // Passes the commodity with the chapters, so a later tree selection can report
                // both the book and the chapter.
                chapterTree.AddBook(catelogs.ToArray(), teachingMaterial.commidity);
            }

            //设置控件状态
            this.localResBtn.Text = ResHelper.GetStringValue("localRes", "书签资源");
            // Each caption comes from the string helper by key; the second argument is the default
            // text used as the fallback.
            this.cloudResBtn.Text = ResHelper.GetStringValue("YunRse", "我的云盘");
            this.favoriteResBtn.Text = ResHelper.GetStringValue("myFavoriteRse", "我的收藏");
            this.teachingGroupBtn.Text = ResHelper.GetStringValue("teachingGroupRse", "教研组共享");
            this.shareBtn.Text = ResHelper.GetStringValue("privateRes", "共建共享资源");
            this.otherResBtn.Text = ResHelper.GetStringValue("otherRes", "云资源");
            this.RegionalResBtn.Text = ResHelper.GetStringValue("RegionalRes", "区域资源");

            // Lets the product branch run its own PrivateBtn logic on this control; the string
            // must match the private method below.
            PrivateBtnMethod();

            // Images are set after the captions and before the fore colors; all of it is visual
            // state only.
            InitialImage();

            // All tabs start with white idle text, which overrides the black and white colors set
            // in the designer.
            localResBtn.NormalForeColor = System.Drawing.Color.White;
            cloudResBtn.NormalForeColor = System.Drawing.Color.White;
            favoriteResBtn.NormalForeColor = System.Drawing.Color.White;
            teachingGroupBtn.NormalForeColor = System.Drawing.Color.White;
            shareBtn.NormalForeColor = System.Drawing.Color.White;
            otherResBtn.NormalForeColor = System.Drawing.Color.White;
            myResBtn.NormalForeColor = System.Drawing.Color.White;
            RegionalResBtn.NormalForeColor = System.Drawing.Color.White;

            // Only the visual flag is set here; _selectedbtn and searchType are left unchanged.
            localResBtn.Selected = true;
            // resManager fills the list panel, and bottomBar, added next, docks to the bottom edge
            // of the same panel.
            this.panel.Controls.Add(this.resManager);
            this.resManager.Name = "resManager";
            this.resManager.Dock = DockStyle.Fill;
            this.resManager.Visible = true;
            // Opens a preview window when the list raises its preview event.
            resManager.PreViewEvent += new ResourcePreViewHandler(resManager_PreViewEvent);

            //添加底部导航栏
            bottomBar = new ResourceMangerBottomBar(BarType.Teaching, this.DesignMode);
            this.panel.Controls.Add(bottomBar);
            bottomBar.Dock = DockStyle.Bottom;
            // Makes the pager 6 pixels shorter than its own default height.
            bottomBar.Height -= 6;

            // A page change queries the new page for the current chapter.
            bottomBar.PageChanged += new PageIndexChangeEventHandler(bottomBar_PageChanged);
        }

        #region 私区方法

        // 增加一个私有方法，通过获取分支控制按钮的显示
        private void PrivateBtnMethod()
        {
            // 通过分支控制按钮的默认选中
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "PrivateBtn");
        }

        /// <summary>
        /// Left empty; it is reached only through the branch call in PrivateBtnMethod.
        /// </summary>
        private void PrivateBtn()
        {
        }

        #endregion

        /// <summary>
        /// Keeps the notice centered when the top pane is resized; any exception from setCenter is
        /// swallowed so layout goes on.
        /// </summary>
        private void Panel1_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                setCenter();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// The notice is created hidden in the top pane, and the resize hook is added here;
        /// UnregisterHandler removes it when the control is disposed.
        /// </summary>
        private void addErrorPnl()
        {
            error = new UcNoBookError();
            splitContainer1.Panel1.Controls.Add(error);
            error.Visible = false;
            splitContainer1.Panel1.SizeChanged += new EventHandler(Panel1_SizeChanged);
        }

        /// <summary>
        /// Returns true and shows the notice when the list is null or empty, or when no book's
        /// user_platform_id equals the signed-in user's id. In that case the caller skips
        /// RefreshPanel.
        /// </summary>
        private bool showerrorPanle(List<TeachMatlModel> books)
        {
            if (books == null || books.Count == 0)
            {
                showErrorInfo();
                return true;
            }
            //必须显示自己的教材资源
            var myBooks = books.Where(s => s.commidity.user_platform_id == GlobalVariant.Instance.User.id);
            if (myBooks == null || myBooks.Count() == 0)
            {
                showErrorInfo();
                return true;
            }
            return false;
        }

        private void showErrorInfo()
        {
            error.Visible = true;
        }

        /// <summary>
        /// Returns early before the notice's handle exists or after it is disposed, so resize
        /// events during setup or teardown do nothing.
        /// </summary>
        private void setCenter()
        {
            if (error == null || !error.IsHandleCreated || error.IsDisposed)
            {
                return;
            }

            // Brought to the front so it draws above the chapter tree and the gradient strip in
            // the same pane.
            error.BringToFront();

            // Centers by integer division: a 483-pixel-wide pane and a 200-pixel-wide notice give
            // x = (483 - 200) / 2 = 141.
            error.Location = new System.Drawing.Point(
            (splitContainer1.Panel1.Width - error.Width) / 2,
            (splitContainer1.Panel1.Height - error.Height) / 2);

        }

        /// <summary>
        /// 预览事件处理
        /// </summary>
        private void resManager_PreViewEvent(object sender, PreViewEventArgs e)
        {
            // The preview form receives the view model, and this method builds it and sets it up
            // before showing it.
            FrmPreView frm = new FrmPreView(_viewModel);
            // Maps the current tab's search type to the preview type: CloudResource becomes
            // Recommend, Share and WorkGroup keep their value, and every other type falls back to
            // Share.
            ResourceSearchType RType = ResourceSearchType.Share;
            switch (searchType)
            {
                case ResourceSearchType.CloudResource:
                    RType = ResourceSearchType.Recommend;
                    break;
                case ResourceSearchType.Share:
                    RType = ResourceSearchType.Share;
                    break;
                case ResourceSearchType.WorkGroup:
                    RType = ResourceSearchType.WorkGroup;
                    break;

            }
            // Only the search type and the list item's vo are copied into the download info.
            ResourceDownloadInfo info = new ResourceDownloadInfo()
            {
                type = RType,
                vo = e.Resource.vo
            };

            frm.Resource = info;
            // The close handler removes the form from the global list and disposes it, so every
            // preview opened here is cleaned up when it closes.
            frm.FormClosed += new FormClosedEventHandler(frm_FormClosed);
            // The window title is the resource title taken from the vo.
            frm.Text = info.vo.title;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Show();

            bool hasMinmize = false;

            //设置状态
            for (int i = 0; i < GlobalVariant.Instance.PreViewList.Count; i++)
            {
                if ((GlobalVariant.Instance.PreViewList[i] as FrmPreView).WindowState == FormWindowState.Normal)
                {
                    hasMinmize = true;
                    break;
                }
            }

            if (hasMinmize)
            {
                frm.WindowState = FormWindowState.Minimized;
            }

            // Registered globally so that later previews can see this one in their own
            // window-state check.
            GlobalVariant.Instance.PreViewList.Add(frm);

            // The download starts after the form is shown and registered.
            frm.DownloadResFile();
        }

        /// <summary>
        /// 预览窗口关闭
        /// </summary>
        private void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the closed form from the list that later previews check, then disposes it.
            GlobalVariant.Instance.PreViewList.Remove(sender);

            (sender as FrmPreView).Dispose();
        }

        /// <summary>
        /// Requeries with the pager's new index; nothing happens until a chapter and its book have
        /// been picked.
        /// </summary>
        private void bottomBar_PageChanged(object sender, PageIndexChangeEventArgs e)
        {
            if (selectedcharpter != null && selectedbook != null)
            {
                SearchRresource(selectedcharpter, selectedbook, e.NewIndex);
            }
        }

        /// <summary>
        /// Every tab handler follows the same pattern: ignore a click on the current tab, mark only
        /// this tab as selected, set the list's display type and the search type, then load page 1
        /// if a chapter is selected.
        /// </summary>
        private void RegionalResBtn_Click(object sender, EventArgs e)
        {
            if (_selectedbtn == RegionalResBtn)
            {
                return;
            }

            localResBtn.Selected = false;
            cloudResBtn.Selected = false;
            favoriteResBtn.Selected = false;
            teachingGroupBtn.Selected = false;
            shareBtn.Selected = false;
            otherResBtn.Selected = false;
            RegionalResBtn.Selected = true;

            // The regional tab pairs ManagerType.Area with ResourceSearchType.Region, which
            // SearchRresource answers through J4018.
            resManager.VisualType = ManagerType.Area;

            _selectedbtn = RegionalResBtn;
            searchType = ResourceSearchType.Region;

            if (selectedcharpter != null && selectedbook != null)
            {
                SearchRresource(selectedcharpter, selectedbook, 1);
            }
        }

        /// <summary>
        /// The local tab sets ResourceSearchType.Recommend. SearchRresource has no case for it, so
        /// result stays null and Filldata shows an empty list.
        /// </summary>
        private void localResBtn_Click(object sender, EventArgs e)
        {
            if (_selectedbtn == localResBtn)
            {
                return;
            }

            localResBtn.Selected = true;
            cloudResBtn.Selected = false;
            favoriteResBtn.Selected = false;
            teachingGroupBtn.Selected = false;
            shareBtn.Selected = false;
            otherResBtn.Selected = false;
            RegionalResBtn.Selected = false;

            resManager.VisualType = ManagerType.Teaching;

            _selectedbtn = localResBtn;
            searchType = ResourceSearchType.Recommend;

            if (selectedcharpter != null && selectedbook != null)
            {
                SearchRresource(selectedcharpter, selectedbook, 1);
            }
        }

        /// <summary>
        /// The cloud-disk tab pairs ManagerType.My with ResourceSearchType.Yun.
        /// </summary>
        private void cloudResBtn_Click(object sender, EventArgs e)
        {
            if (_selectedbtn == cloudResBtn)
            {
                return;
            }
            localResBtn.Selected = false;
            cloudResBtn.Selected = true;
            favoriteResBtn.Selected = false;
            teachingGroupBtn.Selected = false;
            shareBtn.Selected = false;
            otherResBtn.Selected = false;
            RegionalResBtn.Selected = false;

            resManager.VisualType = ManagerType.My;

            _selectedbtn = cloudResBtn;
            searchType = ResourceSearchType.Yun;

            if (selectedcharpter != null && selectedbook != null)
            {
                SearchRresource(selectedcharpter, selectedbook, 1);
            }
        }

        /// <summary>
        /// The favorites tab pairs ManagerType.Collect with ResourceSearchType.Collect.
        /// </summary>
        private void favoriteResBtn_Click(object sender, EventArgs e)
        {
            if (_selectedbtn == favoriteResBtn)
            {
                return;
            }
            localResBtn.Selected = false;
            cloudResBtn.Selected = false;
            favoriteResBtn.Selected = true;
            teachingGroupBtn.Selected = false;
            shareBtn.Selected = false;
            otherResBtn.Selected = false;
            RegionalResBtn.Selected = false;

            resManager.VisualType = ManagerType.Collect;

            _selectedbtn = favoriteResBtn;
            searchType = ResourceSearchType.Collect;

            if (selectedcharpter != null && selectedbook != null)
            {
                SearchRresource(selectedcharpter, selectedbook, 1);
            }
        }

        /// <summary>
        /// The teaching-group tab pairs ManagerType.TeachingGroup with
        /// ResourceSearchType.WorkGroup; chapterTree_SelectedItem also routes through this handler.
        /// </summary>
        private void privateResBtn_Click(object sender, EventArgs e)
        {
            if (_selectedbtn == teachingGroupBtn)
            {
                return;
            }
            localResBtn.Selected = false;
            cloudResBtn.Selected = false;
            favoriteResBtn.Selected = false;
            teachingGroupBtn.Selected = true;
            shareBtn.Selected = false;
            otherResBtn.Selected = false;
            RegionalResBtn.Selected = false;

            resManager.VisualType = ManagerType.TeachingGroup;

            _selectedbtn = teachingGroupBtn;
            searchType = ResourceSearchType.WorkGroup;

            if (selectedcharpter != null && selectedbook != null)
            {
                SearchRresource(selectedcharpter, selectedbook, 1);
            }
        }

        /// <summary>
        /// The share tab pairs ManagerType.Share with ResourceSearchType.Share.
        /// </summary>
        private void shareBtn_Click(object sender, EventArgs e)
        {
            if (_selectedbtn == shareBtn)
            {
                return;
            }
            localResBtn.Selected = false;
            cloudResBtn.Selected = false;
            favoriteResBtn.Selected = false;
            teachingGroupBtn.Selected = false;
            shareBtn.Selected = true;
            otherResBtn.Selected = false;
            RegionalResBtn.Selected = false;

            resManager.VisualType = ManagerType.Share;

            _selectedbtn = shareBtn;
            searchType = ResourceSearchType.Share;

            if (selectedcharpter != null && selectedbook != null)
            {
                SearchRresource(selectedcharpter, selectedbook, 1);
            }
        }

        /// <summary>
        /// This tab checks searchType instead of _selectedbtn, so a click is ignored while either
        /// cloud search type is active.
        /// </summary>
        private void otherResBtn_Click(object sender, EventArgs e)
        {
            if (searchType == ResourceSearchType.CloudResource ||
                searchType == ResourceSearchType.CloudShare)
            {
                return;
            }
            localResBtn.Selected = false;
            cloudResBtn.Selected = false;
            favoriteResBtn.Selected = false;
            teachingGroupBtn.Selected = false;
            shareBtn.Selected = false;
            otherResBtn.Selected = true;
            RegionalResBtn.Selected = false;

            resManager.VisualType = ManagerType.Cloud;

            _selectedbtn = otherResBtn;
            searchType = ResourceSearchType.CloudResource;

            if (selectedcharpter != null && selectedbook != null)
            {
                SearchRresource(selectedcharpter, selectedbook, 1);
            }
        }

        /// <summary>
        /// This tab is hidden in the designer. It shares the Share display and search types with
        /// shareBtn and marks teachingGroupBtn as selected.
        /// </summary>
        private void myResBtn_Click(object sender, EventArgs e)
        {
            if (_selectedbtn == myResBtn)
            {
                return;
            }
            localResBtn.Selected = false;
            cloudResBtn.Selected = false;
            favoriteResBtn.Selected = false;
            teachingGroupBtn.Selected = true;
            shareBtn.Selected = false;
            otherResBtn.Selected = false;
            RegionalResBtn.Selected = false;

            resManager.VisualType = ManagerType.Share;

            _selectedbtn = myResBtn;
            searchType = ResourceSearchType.Share;

            if (selectedcharpter != null && selectedbook != null)
            {
                SearchRresource(selectedcharpter, selectedbook, 1);
            }
        }

        /// <summary>
        /// Opens the network resource window through the view model's window manager; the list here
        /// is left unchanged.
        /// </summary>
        private void searchResBtn_Click(object sender, EventArgs e)
        {
            _viewModel.WindowManager.ShowNetworkResWindow();
        }

        /// <summary>
        /// 章树
        /// </summary>
        private void chapterTree_SelectedItem(object sender, SelectedItemArg e)
        {
            // The book is stored even when the chapter is null, so a selection without a chapter
            // still replaces the previous book.
            this.selectedbook = e.Book;
            this.selectedcharpter = e.Data;

            if (this.selectedcharpter == null)
            {
                return;
            }

            // Activates the teaching-group tab. If that tab is already current, the handler
            // returns early and no new query runs.
            privateResBtn_Click(this.teachingGroupBtn, null);
        }

        /// <summary>
        /// 搜索资源
        /// </summary>
        private void SearchRresource(Charpter chapter, commidity book, int pageindex)
        {
            // Stays null for any search type without a case below, such as Recommend; Filldata
            // then shows an empty list.
            ResourceSearchResult result = null;
            AldadexResModel AldadexRev = new AldadexResModel();
            switch (searchType)
            {
                case ResourceSearchType.WorkGroup:
                    // All four J4003 cases request 20 rows at pageindex and differ only in the
                    // first argument (2, 1, 3 or 4); the converter below maps the reply.
                    AldadexRev = new AldadexService().J4003(2, pageindex, 20, "", "", "", "", "", "", "", "", "", "", "");
                    result = AldadexDataToShowData(AldadexRev);
                    break;
                case ResourceSearchType.Yun:
                    AldadexRev = new AldadexService().J4003(1, pageindex, 20, "", "", "", "", "", "", "", "", "", "", "");
                    result = AldadexDataToShowData(AldadexRev);
                    break;
                case ResourceSearchType.Share:
                    AldadexRev = new AldadexService().J4003(3, pageindex, 20, "", "", "", "", "", "", "", "", "", "", "");
                    result = AldadexDataToShowData(AldadexRev);
                    break;
                case ResourceSearchType.Collect:
                    AldadexRev = new AldadexService().J4003(4, pageindex, 20, "", "", "", "", "", "", "", "", "", "", "");
                    result = AldadexDataToShowData(AldadexRev);
                    break;
                case ResourceSearchType.CloudResource:
                case ResourceSearchType.CloudShare:
                    // The cloud types use the public-resource search, filtered by the chapter's
                    // pid and the book's publisher, grade-level and subject ids.
                    result = ResourceSearchService.GetPublicResource(pageindex, 20, "", "", chapter.pid, book.publisher_id, book.grade_level_id, book.subject_id, "", "", "");
                    break;
                case ResourceSearchType.Region:
                    // The regional search reads the stored selectedbook fields and the user's
                    // name, not the book argument; its converter also takes pageindex.
                    aldadexResourceVo AldadexArearev = new AldadexService().J4018(pageindex, 20, "", selectedbook.publisher,selectedbook.grade_level,selectedbook.subject,selectedbook.phase,selectedbook.fascicule, "", GlobalVariant.Instance.User.name);
                    result = AldadexDataToShowData(pageindex, AldadexArearev);
                    break;
            }

            // Every branch ends in Filldata, so the pager and the list are always reset, even when
            // no data comes back.
            Filldata(result);
        }
        /// <summary>
        /// 个人空间
        /// </summary>
        /// <param name="index"></param>
        /// <param name="aldadexResModel"></param>
        /// <returns></returns>
        private ResourceSearchResult AldadexDataToShowData(int index, aldadexResourceVo aldadexResModel)
        {
            // When the input is null, the result object is returned with its fields unset.
            ResourceSearchResult result = new ResourceSearchResult();

            List<ResourceSearchVo> list = new List<ResourceSearchVo>();
            if (aldadexResModel != null)
            {
                foreach (Res_List item in aldadexResModel.Res_List)
                {
                    ResourceSearchVo vo = new ResourceSearchVo();
                    vo.resource_id = item.Resource_Id;
                    vo.title = item.Name;
                    // For regional items the Sa_Code value goes into DownLoadUrl, and the format
                    // comes straight from Format_Type.
                    vo.DownLoadUrl = item.Sa_Code;
                    vo.type_content = item.Res_Type_First_Name;
                    vo.shiper = item.Uploader_Org_Name;
                    vo.format_name = item.Format_Type;
                    list.Add(vo);
                }

                // Both the option code and the page number get the requested index, because this
                // reply carries no paging block; the row size is fixed at 20.
                result._APP_RESULT_OPT_CODE = index;
                // Total is converted to an int for the item count, which Filldata uses to work out
                // the page count.
                result._APP_RESULT_COUNT = Convert.ToInt32(aldadexResModel.Total);
                result._APP_P_NO = index;
                result._APP_P_ROW_SIZE = 20;
                result._APP_RESULT_LIST = list.ToArray();
            }

            return result;
        }
        /// <summary>
        /// 个人共享空间
        /// </summary>
        /// <param name="aldadexResModel"></param>
        /// <returns></returns>
        private ResourceSearchResult AldadexDataToShowData(AldadexResModel aldadexResModel)
        {
            // When the input is null, the result is returned without list or paging values.
            ResourceSearchResult result = new ResourceSearchResult();
           
            List<ResourceSearchVo> list = new List<ResourceSearchVo>();
            if (aldadexResModel != null)
            {
                foreach (ResDataInfo item in aldadexResModel.Resource)
                {
                    ResourceSearchVo vo = new ResourceSearchVo();
                    vo.resource_id = item.Resource_id;
                    vo.title = item.Name;
                    vo.DownLoadUrl = item.Download_Url;
                    vo.type_content = item.Res_Type_First_Name;
                    vo.shiper = item.Uploader_Org_Name;
                    // The format is the text after the last dot of the name: "unit.v2.pptx" gives
                    // "pptx", a name with no dot gives the whole name, and a null name gives an
                    // empty string.
                    if (item.Name == null)
	                {
		                vo.format_name ="";
	                }
                    else
                    {
                        string[] name = item.Name.Split('.');
                        vo.format_name = name[name.Length - 1];
                    }
                    list.Add(vo);
                }

                // Unlike the regional converter, the paging values come from the reply's Page
                // block, while the option code is set to 1.
                result._APP_RESULT_OPT_CODE = 1;
                result._APP_RESULT_COUNT = Convert.ToInt32(aldadexResModel.Page._APP_RESULT_COUNT);
                result._APP_P_NO = Convert.ToInt32(aldadexResModel.Page._APP_P_NO);
                result._APP_P_ROW_SIZE = Convert.ToInt32(aldadexResModel.Page._APP_P_ROW_SIZE);
                result._APP_RESULT_LIST = list.ToArray();
            }

            return result;
        }
        /// <summary>
        /// 共享资源搜索
        /// </summary>
        private ResourceSearchResult SeachShare(Charpter chapter, commidity book, int pageindex, ResourceSearchResult result)
        {
            // Calls the share search with the chapter and book filters, the user's org_id and the
            // value 30; the passed-in result is replaced.
            result = ResourceSearchService.SearchShareResource(pageindex, 20, "", "", chapter.pid, book.publisher_id, book.grade_level_id, book.subject_id, "", "",
                GlobalVariant.Instance.User.org_id, 30);
            return result;
        }

        /// <summary>
        /// 填充数据
        /// </summary>
        /// <param name="rev"></param>
        private void Filldata(ResourceSearchResult rev)
        {
            // The pager is reset to one page first, so an empty or null reply does not keep the
            // previous page count.
            bottomBar.Total = 1;
            bottomBar.CurrentPage = 1;

            // A null result shows an empty list, the same as a result with a count of zero.
            if (rev == null)
            {
                List<ResourceSearchVo> vos = new List<ResourceSearchVo>();
                resManager.Resources = vos;
                return;
            }
            if (rev._APP_RESULT_COUNT == 0)
            {
                List<ResourceSearchVo> vos = new List<ResourceSearchVo>();
                resManager.Resources = vos;

                return;
            }

            //填充bottombar
            int pages = rev._APP_RESULT_COUNT / resManager.PageSize;

            if ((rev._APP_RESULT_COUNT % resManager.PageSize) > 0)
            {
                pages++;
            }

            bottomBar.Total = pages;
            // The current page comes from the reply's own page number, not from the index the
            // caller asked for.
            bottomBar.CurrentPage = rev._APP_P_NO;

            List<ResourceSearchVo> listResults = new List<ResourceSearchVo>();
            // The array is copied into a new list before it is given to the list view.
            listResults.AddRange(rev._APP_RESULT_LIST);
            resManager.Resources = listResults;
        }

        #region 刷新书架

        /// <summary>
        /// 刷新当前打开书的目录
        /// </summary>
        private void refreshbookBtn_Click(object sender, EventArgs e)
        {
            // The whole refresh runs inside the UI-layer exception wrapper.
            ExcepionHandler.TryCatchUILayer(() =>
            {
                // Stops before touching the tree when no commodity service instance exists.
                if (CommityService.Instance == null)
                {
                    return;
                }

                // 重组目录树
                chapterTree.Clear();

                List<TeachMatlModel> books = CommityService.Instance.TeachMatlModelList;

                // RefreshPanel runs only when the notice was showing, so the tabs, manager and
                // pager are built at most once; it also adds the books, so the loop below is then
                // skipped.
                if (books != null && books.Count > 0 && error.Visible)
                {
                    error.Visible = false;

                    RefreshPanel(books);
                    return;
                }

                // On the usual path the tree is rebuilt from catalogs that exist on disk; books
                // whose chapter.xml is missing are skipped.
                foreach (TeachMatlModel teachingMaterial in books)
                {
                    string catelogPath = System.IO.Path.Combine(GlobalVariant.Instance.UserResourceDir, "book_" + teachingMaterial.commidity.platform_id, "chapter.xml");

                    if (!System.IO.File.Exists(catelogPath)) continue;

                    List<Charpter> catelogs = CatelogHelper.GetInstance().LoadBookCatelog(catelogPath);

                    // Here the catalog result is used without the null or empty check that
                    // RefreshPanel applies.
                    chapterTree.AddBook(catelogs.ToArray(), teachingMaterial.commidity);
                }
            });

            
        }

        #endregion

        #region clear method

        /// <summary>
        /// Cleanup order: unhook events while the split container is still referenced, clear the
        /// button images, drop the field references, then dispose the shared string helper.
        /// </summary>
        private void UcRes_Disposed(object sender, EventArgs e)
        {
            UnregisterHandler();

            DisposeImage();

            DisposedReference();

            ResHelper_Dispose();
        }

        /// <summary>
        /// Removes the resize hook added in addErrorPnl; it must run before DisposedReference sets
        /// splitContainer1 to null.
        /// </summary>
        private void UnregisterHandler()
        {
            // 去掉订阅的面板大小的事件
            this.splitContainer1.Panel1.SizeChanged -= Panel1_SizeChanged;
        }

        /// <summary>
        /// Gives each button images for the Down, Over and Selected states and no Normal image.
        /// Local, cloud, regional, favorites and my tabs use the tab1 images, teaching-group and
        /// share use tab3, and other uses tab2.
        /// </summary>
        private void InitialImage()
        {
            // 本地资源-按钮
            this.localResBtn.SetImage(t => t.DownImage, ImageResource.read_resourcemanager_header_tab1_selected);
            this.localResBtn.SetImage(t => t.OverImage, ImageResource.read_resourcemanager_header_tab1_over);
            this.localResBtn.SetImage(t => t.NormalImage, null);
            this.localResBtn.SetImage(t => t.SelectedImage, ImageResource.read_resourcemanager_header_tab1_selected);

            // 云盘资源-按钮
            this.cloudResBtn.SetImage(t => t.DownImage, ImageResource.read_resourcemanager_header_tab1_selected);
            this.cloudResBtn.SetImage(t => t.OverImage, ImageResource.read_resourcemanager_header_tab1_over);
            this.cloudResBtn.SetImage(t => t.NormalImage, null);
            this.cloudResBtn.SetImage(t => t.SelectedImage, ImageResource.read_resourcemanager_header_tab1_selected);

            // 区域资源-按钮
            this.RegionalResBtn.SetImage(t => t.DownImage, ImageResource.read_resourcemanager_header_tab1_selected);
            this.RegionalResBtn.SetImage(t => t.OverImage, ImageResource.read_resourcemanager_header_tab1_over);
            this.RegionalResBtn.SetImage(t => t.NormalImage, null);
            this.RegionalResBtn.SetImage(t => t.SelectedImage, ImageResource.read_resourcemanager_header_tab1_selected);

            // 我的收藏资源-按钮
            this.favoriteResBtn.SetImage(t => t.DownImage, ImageResource.read_resourcemanager_header_tab1_selected);
            this.favoriteResBtn.SetImage(t => t.OverImage, ImageResource.read_resourcemanager_header_tab1_over);
            this.favoriteResBtn.SetImage(t => t.NormalImage, null);
            this.favoriteResBtn.SetImage(t => t.SelectedImage, ImageResource.read_resourcemanager_header_tab1_selected);

            // 教研组共享资源-按钮
            this.teachingGroupBtn.SetImage(t => t.DownImage, ImageResource.read_resourcemanager_header_tab3_selected);
            this.teachingGroupBtn.SetImage(t => t.OverImage, ImageResource.read_resourcemanager_header_tab3_over);
            this.teachingGroupBtn.SetImage(t => t.NormalImage, null);
            this.teachingGroupBtn.SetImage(t => t.SelectedImage, ImageResource.read_resourcemanager_header_tab3_selected);

            // 共享资源-按钮
            this.shareBtn.SetImage(t => t.DownImage, ImageResource.read_resourcemanager_header_tab3_selected);
            this.shareBtn.SetImage(t => t.OverImage, ImageResource.read_resourcemanager_header_tab3_over);
            this.shareBtn.SetImage(t => t.NormalImage, null);
            this.shareBtn.SetImage(t => t.SelectedImage, ImageResource.read_resourcemanager_header_tab3_selected);

            // 其他资源-按钮
            this.otherResBtn.SetImage(t => t.DownImage, ImageResource.read_resourcemanager_header_tab2_selected);
            this.otherResBtn.SetImage(t => t.OverImage, ImageResource.read_resourcemanager_header_tab2_over);
            this.otherResBtn.SetImage(t => t.NormalImage, null);
            this.otherResBtn.SetImage(t => t.SelectedImage, ImageResource.read_resourcemanager_header_tab2_selected);

            // 搜索按钮
            this.searchResBtn.SetImage(t => t.DownImage, ImageResource.read_resourcemanager_header_serch_down);
            this.searchResBtn.SetImage(t => t.OverImage, ImageResource.read_resourcemanager_header_serch_over);
            this.searchResBtn.SetImage(t => t.NormalImage, ImageResource.read_resourcemanager_header_serch_up);
            this.searchResBtn.SetImage(t => t.SelectedImage, ImageResource.read_resourcemanager_header_serch_up);

            // Sets again the refresh images that Inital already applied, with the same values.
            refreshbookBtn.SetImage(t => t.DownImage, ImageResource.read_refreshbook);
            refreshbookBtn.SetImage(t => t.OverImage, ImageResource.read_refreshbook);
            refreshbookBtn.SetImage(t => t.NormalImage, ImageResource.read_refreshbook);
            refreshbookBtn.SetImage(t => t.SelectedImage, ImageResource.read_refreshbook);

            // 我的资源-按钮
            this.myResBtn.SetImage(t => t.DownImage, ImageResource.read_resourcemanager_header_tab1_selected);
            this.myResBtn.SetImage(t => t.OverImage, ImageResource.read_resourcemanager_header_tab1_over);
            this.myResBtn.SetImage(t => t.NormalImage, null);
            this.myResBtn.SetImage(t => t.SelectedImage, ImageResource.read_resourcemanager_header_tab1_selected);
        }

        /// <summary>
        /// Sets every image that InitialImage and Inital assigned back to null, button by button
        /// and state by state.
        /// </summary>
        private void DisposeImage()
        {
            // 本地资源-按钮
            this.localResBtn.SetImage(t => t.DownImage, null);
            this.localResBtn.SetImage(t => t.OverImage, null);
            this.localResBtn.SetImage(t => t.NormalImage, null);
            this.localResBtn.SetImage(t => t.SelectedImage, null);

            // 云盘资源-按钮
            this.cloudResBtn.SetImage(t => t.DownImage, null);
            this.cloudResBtn.SetImage(t => t.OverImage, null);
            this.cloudResBtn.SetImage(t => t.NormalImage, null);
            this.cloudResBtn.SetImage(t => t.SelectedImage, null);

            // 区域资源-按钮
            this.RegionalResBtn.SetImage(t => t.DownImage, null);
            this.RegionalResBtn.SetImage(t => t.OverImage, null);
            this.RegionalResBtn.SetImage(t => t.NormalImage, null);
            this.RegionalResBtn.SetImage(t => t.SelectedImage, null);

            // 我的收藏资源-按钮
            this.favoriteResBtn.SetImage(t => t.DownImage, null);
            this.favoriteResBtn.SetImage(t => t.OverImage, null);
            this.favoriteResBtn.SetImage(t => t.NormalImage, null);
            this.favoriteResBtn.SetImage(t => t.SelectedImage, null);

            // 教研组共享资源-按钮
            this.teachingGroupBtn.SetImage(t => t.DownImage, null);
            this.teachingGroupBtn.SetImage(t => t.OverImage, null);
            this.teachingGroupBtn.SetImage(t => t.NormalImage, null);
            this.teachingGroupBtn.SetImage(t => t.SelectedImage, null);

            // 共享资源-按钮
            this.shareBtn.SetImage(t => t.DownImage, null);
            this.shareBtn.SetImage(t => t.OverImage, null);
            this.shareBtn.SetImage(t => t.NormalImage, null);
            this.shareBtn.SetImage(t => t.SelectedImage, null);

            // 其他资源-按钮
            this.otherResBtn.SetImage(t => t.DownImage, null);
            this.otherResBtn.SetImage(t => t.OverImage, null);
            this.otherResBtn.SetImage(t => t.NormalImage, null);
            this.otherResBtn.SetImage(t => t.SelectedImage, null);

            // 搜索按钮
            this.searchResBtn.SetImage(t => t.DownImage, null);
            this.searchResBtn.SetImage(t => t.OverImage, null);
            this.searchResBtn.SetImage(t => t.NormalImage, null);
            this.searchResBtn.SetImage(t => t.SelectedImage, null);

            refreshbookBtn.SetImage(t => t.DownImage, null);
            refreshbookBtn.SetImage(t => t.OverImage, null);
            refreshbookBtn.SetImage(t => t.NormalImage, null);
            refreshbookBtn.SetImage(t => t.SelectedImage, null);

            // 我的资源-按钮
            this.myResBtn.SetImage(t => t.DownImage, null);
            this.myResBtn.SetImage(t => t.OverImage, null);
            this.myResBtn.SetImage(t => t.NormalImage, null);
            this.myResBtn.SetImage(t => t.SelectedImage, null);
        }

        /// <summary>
        /// Drops the control's references to its children, the view model and the selection state
        /// once the control is disposed.
        /// </summary>
        private void DisposedReference()
        {
            resManager = null;
            bottomBar = null;
            selectedcharpter = null;
            selectedbook = null;
            _viewModel = null;
            chapterTree = null;
            splitContainer1 = null;
            panel1 = null;
            linearGradientPanel1 = null;
            localResBtn = null;
            otherResBtn = null;
            RegionalResBtn = null;
            teachingGroupBtn = null;
            searchResBtn = null;
            myResBtn = null;
            shareBtn = null;
            cloudResBtn = null;
            favoriteResBtn = null;
            panel = null;
            linearGradientPanel2 = null;
            refreshbookBtn = null;
            error = null;
        }

        #endregion
    }
}
