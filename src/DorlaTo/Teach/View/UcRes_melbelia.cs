/*
 * A WinForms control that browses teaching resources by textbook chapter: the upper pane lists
 * books and their chapters loaded from per-book chapter.xml files, and the lower pane shows paged
 * search results in a NetworkResourceManager with a ResourceMangerBottomBar under it. Picking a
 * chapter, switching resource tabs or turning a page all lead to SearchRresource. SearchRresource
 * chooses a search service call from the shared searchType field and passes the result to
 * Filldata, which sets the list and the page count. The selected book, chapter and tab button are
 * kept in fields so that tab clicks and page changes can repeat the last search. If no book
 * qualifies, an error panel is shown, and the results area is only built later when the refresh
 * button finds books. Preview windows are tracked in a global list, and disposal unhooks events,
 * clears button images and drops references in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DorlaTo.Model;
using System.IO;
using System.Reflection;

using Ionic.Zip;

using DorlaTo.Core;
using DorlaTo.ICore;
using DorlaTo.Model.Database;
using DorlaTo.Model.CommidityModel;

using DorlaTo.Common;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Extension;
using DorlaTo.Common.XmlHelper;
using DorlaTo.Teach.Controls;
using DorlaTo.Teach.VModel;

using DorlaTo.Common.Global;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Catelog;
using log4net;

using DorlaTo.ModelService.ResAction;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Util;
using DorlaTo.Platform.Error;
using DorlaTo.Platform;
using DorlaTo.Model.ResModel;
using DorlaTo.ModelService.ServerDataService;
using DorlaTo.ModelService.ServiceEventArgs;
using WeifenLuo.WinFormsUI.Controls.CustomPanle;
using WeifenLuo.WinFormsUI.Controls.CustomToolStrip;
using DorlaTo.Common.Res;

using DorlaTo.LearningTools;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// 课件制作主体界面（资源中心）
    /// 显示资源，进行资源搜索
    /// </summary>
  
    public class UcRes_melbelia : Control
    {
        /// <summary>
        /// 日志记录
        /// </summary>
        private ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);  
        /// <summary>
        /// 资源管理器
        /// </summary>
        private NetworkResourceManager resManager = new NetworkResourceManager(ManagerType.HEBEI_PORTAL, NetworkType.MAIN);
        /// <summary>
        /// 底部条
        /// </summary>
        private ResourceMangerBottomBar bottomBar;
        /// <summary>
        /// 选中的章节
        /// </summary>
        private Charpter selectedcharpter;
        /// <summary>
        /// 选中的书
        /// </summary>
        private commidity selectedbook;
        /// <summary>
        /// 本章节的资源搜索类型（公共、共建或者私有资源搜索）
        /// </summary>
        private ResourceSearchType searchType = ResourceSearchType.PUBLIC;
        /// <summary>
        /// 主窗口视图模型
        /// </summary>
        private TeachViewModel _viewModel;
        /// <summary>
        /// 错误信息显示面板
        /// </summary>
        private UcNoBookError error;

        /// <summary>
        /// Holds the last clicked tab button, and stays null until a tab is clicked. The private
        /// and "my resources" tabs share searchType PRIVATE, so this field is the only thing that
        /// tells them apart, both in their click guards and in SeachShare_melbelia.
        /// </summary>
        private TranslateButton _selectedbtn;

        /// <summary>
        /// Stays null in the shown code, so the Dispose override only ever reaches base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UcChapterTree chapterTree;
        private SplitContainer splitContainer1;
        private Panel panel1;
        private LinearGradientPanel linearGradientPanel1;
        private TranslateButton publicResBtn;
        private TranslateButton otherResBtn;
        private TranslateButton privateResBtn;
        private TranslateButton searchResBtn;
        /// <summary>
        /// Empty after InitializeComponent. RefreshPanel later docks resManager (Fill) and
        /// bottomBar (Bottom) into it, so it has no content while the error panel path is taken.
        /// </summary>
        private Panel panel;
        private LinearGradientPanel linearGradientPanel2;
        private TranslateButton refreshbookBtn;
        private TranslateButton myResBtn;
        private UcToolStrip ucToolStrip1;

        /// <summary>
        /// 构造方法
        /// </summary>
        public UcRes_melbelia(TeachViewModel viewModel)
        {
            // Must run first because every later step uses the designer-created controls.
            // ResHelper_Init must also run before Inital, since RefreshPanel reads the tab
            // captions from the string helper.
            InitializeComponent();
            ResHelper_Init();
            Inital();
            // In the SELBEVEX branch, the search button is replaced by myResBtn in the same header,
            // and the split container is widened.
            if (GlobalVariant.Instance.ProductProject.BranchType == BranchType.SELBEVEX)
            {
                searchResBtn.Visible = false;
                myResBtn.Visible = true;
                linearGradientPanel1.Controls.Add(myResBtn);
                myResBtn.Location = new Point(291,8);

                // Only the width changes: the designer width is 483, and this branch sets it to
                // 883 with the height kept at 424.
                splitContainer1.Size = new Size(883, 424);
            }
            if (GlobalVariant.Instance.ProductProject.BranchType == BranchType.SUZHOU)
            {
                // In this branch only public, third-party and search remain in the header, because
                // myResBtn is also hidden by the designer.
                privateResBtn.Visible = false;
            }
            // Set after Inital because Inital does not use the view model. It is only read later
            // by the preview and search-window handlers.
            _viewModel = viewModel;
            // Cleanup hangs off the Disposed event rather than the Dispose override, so it runs
            // after base disposal has started.
            this.Disposed += new EventHandler(UcRes_Disposed);
        }

        //_resHelper 资源中心字符串资源

        private static StringDataHelper _resHelper;

        /// <summary>
        /// Shared by every instance because it is static. It is created lazily whenever it is null,
        /// for example after ResHelper_Dispose has cleared it.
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
        /// Replaces any existing helper unconditionally, so each new control gets a fresh helper
        /// without disposing the previous one first.
        /// </summary>
        private static void ResHelper_Init()
        {
            _resHelper = new StringDataHelper("frmResource");
        }

        /// <summary>
        /// Disposes the helper and then nulls it, so that a later read of ResHelper builds a new
        /// one instead of using a disposed one.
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
        /// 加载界面
        /// </summary>
        private void Inital()
        {
            // Can be null or empty; showerrorPanle handles both cases before RefreshPanel iterates
            // the list.
            List<TeachMatlModel> books = CommityService.Instance.TeachMatlModelList;

            addErrorPnl();

            // The refresh icon is set here, before the early return, so the refresh button has an
            // image even when the error path skips RefreshPanel and therefore InitialImage.
            refreshbookBtn.SetImage(t => t.DownImage, ImageResource.read_refreshbook);
            refreshbookBtn.SetImage(t => t.OverImage, ImageResource.read_refreshbook);
            refreshbookBtn.SetImage(t => t.NormalImage, ImageResource.read_refreshbook);
            refreshbookBtn.SetImage(t => t.SelectedImage, ImageResource.read_refreshbook);

            // On the error path, the tab captions, resManager and bottomBar are not set up here.
            // The refresh button builds them later through RefreshPanel.
            if (showerrorPanle(books))
            {
                return;
            }

            RefreshPanel(books);
        }

        /// <summary>
        /// Fills the chapter tree and then builds the whole results area. It may run only once per
        /// control, either from Inital or from the refresh button when the error panel is showing,
        /// because it adds resManager and a new bottomBar to the panel.
        /// </summary>
        private void RefreshPanel(List<TeachMatlModel> books)
        {
            foreach (TeachMatlModel book in books)
            {
                // For example, a book whose platform_id is 15 is read from
                // UserResourceDir\book_15\chapter.xml.
                string chapterpath = Path.Combine(DorlaTo.Common.Global.GlobalVariant.Instance.UserResourceDir, "book_" + book.commidity.platform_id, "chapter.xml");
                List<Charpter> charpters = CatelogHelper.GetInstance().LoadBookCatelog(chapterpath);

                // Books without chapters are left out of the tree entirely, so they can never
                // become selectedbook.
                if (charpters == null || charpters.Count == 0)
                {
                    continue;
                }
                // Adds every book in the list that has chapters, not just the ones matching the
                // current user that showerrorPanle counted.
                chapterTree.AddBook(charpters.ToArray(), book.commidity);
            }

            publicResBtn.Text = ResHelper.GetStringValue("Presourse", "公共资源");
            otherResBtn.Text = ResHelper.GetStringValue("otherRes", "第三方资源");
            myResBtn.Text = ResHelper.GetStringValue("myres", "我的资源");
            // Sets the private tab caption through the branch dispatcher. In one branch the
            // caption comes from the string resources, and in the other it is fixed text.
            PrivateBtnMethod();
            InitialImage();

            publicResBtn.NormalForeColor = Color.White;
            otherResBtn.NormalForeColor = Color.White;
            privateResBtn.NormalForeColor = Color.White;
            myResBtn.NormalForeColor = Color.White;
            // Matches the initial searchType of PUBLIC. Because of that, the first click on the
            // public tab returns early instead of searching again.
            publicResBtn.Selected = true;

            panel.Controls.Add(resManager);
            resManager.Name = "resManager";
            resManager.Dock = DockStyle.Fill;
            resManager.Visible = true;
            resManager.PreViewEvent += new ResourcePreViewHandler(resManager_PreViewEvent);
            // Both flags are reset to false here and again on every tab switch, so each tab starts
            // with preview and source hidden.
            resManager.PreViewIsShow = false;
            resManager.SourceIsShow = false;

            bottomBar = new ResourceMangerBottomBar(BarType.MAIN, this.DesignMode);
            panel.Controls.Add(bottomBar);
            bottomBar.Dock = DockStyle.Bottom;
            bottomBar.Height -= 6;
            // Paging events call back into bottomBar_PageChanged, which repeats the last search
            // with the new page index.
            bottomBar.PageChanged += new PageIndexChangeEventHandler(bottomBar_PageChanged);
        }

        private void PrivateBtnMethod()
        {
            // The branch dispatcher picks the method by the string "PrivateBtn", so PrivateBtn or
            // PrivateBtn_selbevex runs depending on the branch. The method names and this string must
            // stay in step.
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "PrivateBtn");
        }

        /// <summary>
        /// Reached by name through the dispatcher in PrivateBtnMethod, so renaming it breaks the
        /// caption without any compile error.
        /// </summary>
        private void PrivateBtn()
        {
            privateResBtn.Text = ResHelper.GetStringValue("privateRes", "共建共享资源");
        }

        /// <summary>
        /// The branch variant uses fixed text instead of the "privateRes" string entry.
        /// </summary>
        private void PrivateBtn_selbevex()
        {
            privateResBtn.Text = "共建共享资源";
        }

        /// <summary>
        /// 窗口大小发生变化的时候， 让错误提示做保持位置不变
        /// </summary>
        private void Panel1_SizeChanged(Object sender, EventArgs e)
        {
            try
            {
                // Any exception during centering is swallowed so that a resize can never fail
                // because of the error panel.
                setCenter();
            }
            catch (Exception)
            {
                // 不考虑
            }
        }

        /// <summary>
        /// Creates the error panel hidden in the upper split pane, and hooks resizing so the panel
        /// stays centered. UnregisterHandler removes this hook when the control is disposed.
        /// </summary>
        private void addErrorPnl()
        {
            error = new UcNoBookError();
            splitContainer1.Panel1.Controls.Add(error);
            error.Visible = false;
            splitContainer1.Panel1.SizeChanged += new EventHandler(Panel1_SizeChanged);
        }

        /// <summary>
        /// Returns true, and shows the error panel, when the list is null or empty, or when no
        /// book's user_platform_id equals the logged-in user's id. For example, three books that
        /// all belong to other users still show the error.
        /// </summary>
        private bool showerrorPanle(List<TeachMatlModel> books)
        {
            if (books == null || books.Count == 0)
            {
                showErrorInfo();
                return true;
            }
            IEnumerable<TeachMatlModel> bks = books.Where(s => s.commidity.user_platform_id == GlobalVariant.Instance.User.id);
            if (bks == null || bks.Count() == 0)
            {
                showErrorInfo();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 显示提示用户去教材管理页面添加课本的信息
        /// </summary>
        private void showErrorInfo()
        {
            // Only shows the panel. Its position is set by setCenter, which runs on size changes
            // of the upper pane.
            error.Visible = true;
        }

        /// <summary>
        /// 让错误提示始终处于中间位置
        /// </summary>
        private void setCenter()
        {
            // Centering is skipped until the panel has a window handle, and also after disposal,
            // when error may already be null.
            if (error == null || !error.IsHandleCreated || error.IsDisposed) return;
            error.BringToFront();
            // For example, a 483-pixel-wide pane with a 283-pixel-wide panel gives x = (483 - 283)
            // / 2 = 100. The height is worked out the same way.
            error.Location = new Point((splitContainer1.Panel1.Width - error.Width) / 2, (splitContainer1.Panel1.Height - error.Height) / 2);
        }

        /// <summary>
        /// 资源预览（窗体预览）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void resManager_PreViewEvent(object sender, PreViewEventArgs e)
        {
            // A new preview window is made for every preview request. The window is disposed in
            // frm_FormClosed.
            FrmPreView form = new FrmPreView(_viewModel);
            //本章节的资源搜索类型  
            ResourceSearchType SearchResType = ResourceSearchType.PRIVATE;

            // Copies the current tab's search type. Any value not listed here, such as
            // NETWORK_ISNEW, keeps the PRIVATE default.
            switch (searchType)
            {
                case ResourceSearchType.NETWORK:
                    SearchResType = ResourceSearchType.NETWORK;
                    break;
                case ResourceSearchType.PRIVATE:
                    SearchResType = ResourceSearchType.PRIVATE;
                    break;
                case ResourceSearchType.PUBLIC:
                    SearchResType = ResourceSearchType.PUBLIC;
                    break;
            }
            //下载资源
            ResourceDownloadInfo info = new ResourceDownloadInfo();
            info.type = SearchResType;
            info.vo = e.Resource.vo;
            
            form.Resource = info;
            form.FormClosed += new FormClosedEventHandler(frm_FormClosed);
            form.Text = info.vo.title;
            form.StartPosition = FormStartPosition.CenterScreen;
            // The window is shown before the state check, but it is added to PreViewList only
            // after the check, so the loop looks at earlier preview windows only.
            form.Show();
            bool state = false;
            for (int i = 0; i < GlobalVariant.Instance.PreViewList.Count; i++)
            {
                if ((GlobalVariant.Instance.PreViewList[i] as FrmPreView).WindowState == FormWindowState.Normal)
                {
                    state = true;
                    break;
                }
            }
            // If any earlier preview window is in Normal state, the new one starts minimized. For
            // example, with one open normal preview, a second preview opens minimized.
            if (state)
            {
                form.WindowState = FormWindowState.Minimized;
            }
            GlobalVariant.Instance.PreViewList.Add(form);
            // The download starts only after the window is shown and registered in the global
            // list.
            form.DownloadResFile();
        }

        private void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Keeps PreViewList in step with the open windows, so the Normal-state check in
            // resManager_PreViewEvent only looks at live previews.
            GlobalVariant.Instance.PreViewList.Remove(sender);
            (sender as FrmPreView).Dispose();
        }

        /// <summary>
        /// 页面改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bottomBar_PageChanged(object sender, PageIndexChangeEventArgs e)
        {
            // Paging does nothing until a chapter has been picked in the tree. Otherwise it
            // repeats the search on the page index the bar reports.
            if (selectedcharpter != null && selectedbook != null)
            {
                SearchRresource(selectedcharpter, selectedbook, e.NewIndex);
            }
        }

        private void publicResBtn_Click(object sender, EventArgs e)
        {
            // The guard uses searchType. It works here because PUBLIC is used only by this tab.
            if (searchType == ResourceSearchType.PUBLIC) return;
            publicResBtn.Selected = true;
            otherResBtn.Selected = false;
            privateResBtn.Selected = false;
            myResBtn.Selected = false;
            // Switches the manager's display mode first. The follow-up search then fills it with
            // public results from page 1.
            resManager.VisualTypeDortavik = ManagerType.HEBEI_PORTAL;
            _selectedbtn = publicResBtn;
            searchType = ResourceSearchType.PUBLIC;
            resManager.PreViewIsShow = false;
            resManager.SourceIsShow = false;
            if (selectedcharpter != null && selectedbook != null)
            {
                SearchRresource(selectedcharpter, selectedbook, 1);
            }
            return;
        }

        private void otherResBtn_Click(object sender, EventArgs e)
        {
            // Both network search types count as already on this tab, because SearchRresource
            // treats them the same way.
            if (searchType == ResourceSearchType.NETWORK || searchType == ResourceSearchType.NETWORK_ISNEW) return;
            publicResBtn.Selected = false;
            otherResBtn.Selected = true;
            privateResBtn.Selected = false;
            myResBtn.Selected = false;
            resManager.VisualTypeDortavik = ManagerType.THIRDPATY;
            _selectedbtn = otherResBtn;
            searchType = ResourceSearchType.NETWORK;
            resManager.PreViewIsShow = false;
            resManager.SourceIsShow = false;
            if (selectedcharpter != null && selectedbook != null)
            {
                SearchRresource(selectedcharpter, selectedbook, 1);
            }
        }

        private void privateResBtn_Click(object sender, EventArgs e)
        {
            // The guard compares buttons instead of searchType, because myResBtn also uses
            // PRIVATE. Since _selectedbtn starts null, the first click always goes through.
            if (_selectedbtn == privateResBtn) return;
            publicResBtn.Selected = false;
            otherResBtn.Selected = false;
            myResBtn.Selected = false;
            privateResBtn.Selected = true;
            resManager.VisualTypeDortavik = ManagerType.PRIVATE;
            _selectedbtn = privateResBtn;
            searchType = ResourceSearchType.PRIVATE;
            resManager.PreViewIsShow = false;
            resManager.SourceIsShow = false;
            if (selectedcharpter != null && selectedbook != null)
            {
                SearchRresource(selectedcharpter, selectedbook, 1);
            }
        }

        /// <summary>
        /// Shares searchType PRIVATE and ManagerType.PRIVATE with privateResBtn. Only _selectedbtn
        /// tells the two apart, and SeachShare_melbelia reads it to pick the category.
        /// </summary>
        private void myResBtn_Click(object sender, EventArgs e)
        {
            if (_selectedbtn == myResBtn) return;
            publicResBtn.Selected = false;
            otherResBtn.Selected = false;
            myResBtn.Selected = true;
            privateResBtn.Selected = false;
            resManager.VisualTypeDortavik = ManagerType.PRIVATE;
            _selectedbtn = myResBtn;
            searchType = ResourceSearchType.PRIVATE;
            resManager.PreViewIsShow = false;
            resManager.SourceIsShow = false;
            if (selectedcharpter != null && selectedbook != null)
            {
                SearchRresource(selectedcharpter, selectedbook, 1);
            }
        }

        private void searchResBtn_Click(object sender, EventArgs e)
        {
            // Opens the separate network resource window through the view model's window manager.
            // The tab state in this control is not changed.
            _viewModel.WindowManager.ShowNetworkResWindow();
        }

        private void chapterTree_SelectedItem(object sender, SelectedItemArg e)
        {
            // Stores the book and chapter so later tab clicks and page changes can repeat the
            // search. A new selection always restarts at page 1.
            selectedbook = e.Book;
            selectedcharpter = e.Data;
            SearchRresource(selectedcharpter, selectedbook, 1);
        }

        /// <summary>
        /// 资源搜索
        /// </summary>
        /// <param name="chapter"></param>
        /// <param name="book"></param>
        private void SearchRresource(Charpter chapter, commidity book, int pageindex)
        {
            // Stays null when no case matches, or when the branch method returns something that is
            // not a ResourceSearchResult. Filldata then shows an empty list.
            ResourceSearchResult rev = null;

            switch (searchType)
            {
                case ResourceSearchType.PUBLIC:
                    // Every search asks for 20 items per page, filtered by chapter pid and by the
                    // book's publisher, grade level and subject.
                    rev = ResourceSearchService.GetPublicResource(pageindex, 20, "", "", chapter.pid, book.publisher_id, book.grade_level_id
                        , book.subject_id, "", "", "", null, null);
                    break;
                case ResourceSearchType.NETWORK:
                case ResourceSearchType.NETWORK_ISNEW:
                    // Third-party results are searched at school scope for the user's organization
                    // under the "otherRes" category.
                    rev = ResourceSearchService.SearchShareResourceDortavik(pageindex, 20, "", "", chapter.pid, book.publisher_id,
                        book.grade_level_id, book.subject_id, "", "", GlobalVariant.Instance.User.org_id, "otherRes", ResourceSearchScope.School);
                    break;
                case ResourceSearchType.PRIVATE:
                    // The dispatcher chooses a "SeachShare" method by branch. The null rev is
                    // passed along so a branch method can return it unchanged.
                    rev = GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "SeachShare", chapter, book, pageindex, rev) as ResourceSearchResult;
                    break;
            }
            Filldata(rev);
        }

        /// <summary>
        /// A plain school-scope share search for the user's organization, with no category
        /// argument. The incoming result value is ignored and replaced.
        /// </summary>
        private ResourceSearchResult SeachShare(Charpter chapter, commidity book, int pageindex, ResourceSearchResult result)
        {
            result = ResourceSearchService.SearchShareResource(pageindex, 20, "", "", chapter.pid, book.publisher_id,
                book.grade_level_id, book.subject_id, "", "", GlobalVariant.Instance.User.org_id, ResourceSearchScope.School);
            return result;
        }

        /// <summary>
        /// Picks the category from the active button: "myres" for myResBtn and "privateRes" for
        /// privateResBtn. With neither button active, the incoming result is returned as it was,
        /// which is null from SearchRresource.
        /// </summary>
        private ResourceSearchResult SeachShare_melbelia(Charpter chapter, commidity book, int pageindex, ResourceSearchResult result)
        {
            if (_selectedbtn==myResBtn)
            {
                result = ResourceSearchService.SearchShareResourceDortavik(pageindex, 20, "", "", chapter.pid, book.publisher_id,
                book.grade_level_id, book.subject_id, "", "", GlobalVariant.Instance.User.org_id, "myres", ResourceSearchScope.School);
            }
            else if (_selectedbtn == privateResBtn)
            {
                result = ResourceSearchService.SearchShareResourceDortavik(pageindex, 20, "", "", chapter.pid, book.publisher_id,
                book.grade_level_id, book.subject_id, "", "", GlobalVariant.Instance.User.org_id, "privateRes", ResourceSearchScope.School);
            }
            return result;
        }

        /// <summary>
        /// 填充数据
        /// </summary>
        /// <param name="rev"></param>
        private void Filldata(ResourceSearchResult rev)
        {
            // The bar is reset to one page before the checks, so null and empty results still
            // leave a consistent 1 of 1.
            bottomBar.Total = 1;
            bottomBar.CurrentPage = 1;

            if (rev == null)
            {
                List<ResourceSearchVo> resd = new List<ResourceSearchVo>();
                resManager.Resources = resd;
                return;
            }
            if (rev._APP_RESULT_COUNT == 0)
            {
                List<ResourceSearchVo> empty = new List<ResourceSearchVo>();
                resManager.Resources = empty;
                return;
            }
            // The page count is found by division rounded up. For example, 45 results with
            // PageSize 20 give 45 / 20 = 2 with remainder 5, so 3 pages.
            int pageCount = rev._APP_RESULT_COUNT / resManager.PageSize;
            if ((rev._APP_RESULT_COUNT % resManager.PageSize) > 0)
            {
                pageCount++;
            }
            bottomBar.Total = pageCount;
            // The current page comes from the server's reported page number, not from the index
            // that was requested.
            bottomBar.CurrentPage = rev._APP_P_NO;

            //添加
            List<ResourceSearchVo> list = new List<ResourceSearchVo>();
            // The results are copied into a new list before they are assigned, so the manager is
            // not handed the result object's own list.
            list.AddRange(rev._APP_RESULT_LIST);

            resManager.Resources = list;

        }

        /// <summary>
        /// The whole handler runs inside the UI-layer exception wrapper. The tree is cleared before
        /// it is rebuilt, so books are not added twice.
        /// </summary>
        private void refreshbookBtn_Click(object sender, EventArgs e)
        {
            ExcepionHandler.TryCatchUILayer(() =>
            {
                if (CommityService.Instance == null) return;
                chapterTree.Clear();
                List<TeachMatlModel> books = CommityService.Instance.TeachMatlModelList;

                // This path is taken when the control started on the error panel. It hides the
                // panel and builds the full results area for the first time.
                if (books != null && books.Count > 0 && error.Visible)
                {
                    error.Visible = false;
                    RefreshPanel(books);
                    return;
                }

                foreach (TeachMatlModel book in books)
                {
                    string chapterpath = Path.Combine(DorlaTo.Common.Global.GlobalVariant.Instance.UserResourceDir, "book_" + book.commidity.platform_id, "chapter.xml");
                    // Unlike RefreshPanel, this path skips books whose chapter.xml does not exist
                    // before trying to load them.
                    if (!File.Exists(chapterpath))
                    {
                        continue;
                    }
                    List<Charpter> charpters = CatelogHelper.GetInstance().LoadBookCatelog(chapterpath);
                    if (charpters == null || charpters.Count == 0)
                    {
                        continue;
                    }
                    chapterTree.AddBook(charpters.ToArray(), book.commidity);
                }
            });
        }
        #region 图片资源方法

        /// <summary>
        /// 销毁事件
        /// </summary>
        private void UcRes_Disposed(object sender, EventArgs e)
        {
            // The order matters. DisposeImage and UnregisterHandler still need the control fields,
            // so they must run before DisposedReference nulls them. The string helper is disposed
            // last.
            UnregisterHandler();
            DisposeImage();
            DisposedReference();
            ResHelper_Dispose();
        }

        /// <summary>
        /// 取消事件
        /// </summary>
        private void UnregisterHandler()
        {
            //重设大小事件
            splitContainer1.Panel1.SizeChanged -= Panel1_SizeChanged;
        }

        /// <summary>
        /// 初始化图片
        /// </summary>
        private void InitialImage()
        {

            // Tabs have no normal image, so only hover, pressed and selected states draw a
            // picture. The public and my-resources tabs use the same tab1 images.
            publicResBtn.SetImage(t => t.DownImage, ImageResource.read_resourcemanager_header_tab1_selected);
            publicResBtn.SetImage(t => t.OverImage, ImageResource.read_resourcemanager_header_tab1_over);
            publicResBtn.SetImage(t => t.NormalImage, null);
            publicResBtn.SetImage(t => t.SelectedImage, ImageResource.read_resourcemanager_header_tab1_selected);

            myResBtn.SetImage(t => t.DownImage, ImageResource.read_resourcemanager_header_tab1_selected);
            myResBtn.SetImage(t => t.OverImage, ImageResource.read_resourcemanager_header_tab1_over);
            myResBtn.SetImage(t => t.NormalImage, null);
            myResBtn.SetImage(t => t.SelectedImage, ImageResource.read_resourcemanager_header_tab1_selected);

            otherResBtn.SetImage(t => t.DownImage, ImageResource.read_resourcemanager_header_tab2_selected);
            otherResBtn.SetImage(t => t.OverImage, ImageResource.read_resourcemanager_header_tab2_over);
            otherResBtn.SetImage(t => t.NormalImage, null);
            otherResBtn.SetImage(t => t.SelectedImage, ImageResource.read_resourcemanager_header_tab2_selected);

            privateResBtn.SetImage(t => t.DownImage, ImageResource.read_resourcemanager_header_tab3_selected);
            privateResBtn.SetImage(t => t.OverImage, ImageResource.read_resourcemanager_header_tab3_over);
            privateResBtn.SetImage(t => t.NormalImage, null);
            privateResBtn.SetImage(t => t.SelectedImage, ImageResource.read_resourcemanager_header_tab3_selected);

            // Unlike the tabs, the search button has an image for every state, including normal.
            searchResBtn.SetImage(t => t.DownImage, ImageResource.read_resourcemanager_header_serch_down);
            searchResBtn.SetImage(t => t.OverImage, ImageResource.read_resourcemanager_header_serch_over);
            searchResBtn.SetImage(t => t.NormalImage, ImageResource.read_resourcemanager_header_serch_up);
            searchResBtn.SetImage(t => t.SelectedImage, ImageResource.read_resourcemanager_header_serch_up);

            // This repeats the refresh images already set in Inital. The button's look is the same
            // on either startup path.
            refreshbookBtn.SetImage(t => t.DownImage, ImageResource.read_refreshbook);
            refreshbookBtn.SetImage(t => t.OverImage, ImageResource.read_refreshbook);
            refreshbookBtn.SetImage(t => t.NormalImage, ImageResource.read_refreshbook);
            refreshbookBtn.SetImage(t => t.SelectedImage, ImageResource.read_refreshbook);
        }

        /// <summary>
        /// 销毁图片
        /// </summary>
        private void DisposeImage()
        {
            // Every image slot on every header button is set to null, so the buttons keep no image
            // references after disposal.
            publicResBtn.SetImage(t => t.DownImage, null);
            publicResBtn.SetImage(t => t.OverImage, null);
            publicResBtn.SetImage(t => t.NormalImage, null);
            publicResBtn.SetImage(t => t.SelectedImage, null);

            myResBtn.SetImage(t => t.DownImage, null);
            myResBtn.SetImage(t => t.OverImage, null);
            myResBtn.SetImage(t => t.NormalImage, null);
            myResBtn.SetImage(t => t.SelectedImage, null);

            otherResBtn.SetImage(t => t.DownImage, null);
            otherResBtn.SetImage(t => t.OverImage, null);
            otherResBtn.SetImage(t => t.NormalImage, null);
            otherResBtn.SetImage(t => t.SelectedImage, null);

            privateResBtn.SetImage(t => t.DownImage, null);
            privateResBtn.SetImage(t => t.OverImage, null);
            privateResBtn.SetImage(t => t.NormalImage, null);
            privateResBtn.SetImage(t => t.SelectedImage, null);

            searchResBtn.SetImage(t => t.DownImage, null);
            searchResBtn.SetImage(t => t.OverImage, null);
            searchResBtn.SetImage(t => t.NormalImage, null);
            searchResBtn.SetImage(t => t.SelectedImage, null);

            refreshbookBtn.SetImage(t => t.DownImage, null);
            refreshbookBtn.SetImage(t => t.OverImage, null);
            refreshbookBtn.SetImage(t => t.NormalImage, null);
            refreshbookBtn.SetImage(t => t.SelectedImage, null);
        }

        /// <summary>
        /// 置空引用
        /// </summary>
        private void DisposedReference()
        {

            // Runs after images and handlers are cleared. Any later use of these fields would find
            // null.
            resManager = null;
            bottomBar = null;
            selectedcharpter = null;
            selectedbook = null;
            _viewModel = null;



            chapterTree = null;
            splitContainer1 = null;
            panel1 = null;
            linearGradientPanel1 = null;
            publicResBtn = null;
            otherResBtn = null;
            privateResBtn = null;
            searchResBtn = null;
            myResBtn = null;
            panel = null;
            linearGradientPanel2 = null;
            refreshbookBtn = null;
            error = null;
            
        }

        #endregion

        /// <summary>
        /// Only the container is disposed here. Other cleanup is done by the Disposed-event
        /// handlers wired in the constructor.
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
        /// Builds a horizontal split. The top pane has a minimum of 40 and a splitter at 90, and
        /// holds a header with the refresh button above the chapter tree. The bottom pane holds
        /// panel1, with the tab header docked at the top and the results panel filling the rest.
        /// myResBtn starts hidden, and the buttons are wired through Click1.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new SplitContainer();
            this.linearGradientPanel2 = new LinearGradientPanel();
            this.refreshbookBtn = new TranslateButton();
            this.chapterTree = new UcChapterTree();
            this.panel1 = new Panel();
            this.panel = new Panel();
            this.linearGradientPanel1 = new LinearGradientPanel();
            this.searchResBtn = new TranslateButton();
            this.privateResBtn = new TranslateButton();
            this.otherResBtn = new TranslateButton();
            this.publicResBtn = new TranslateButton();
            this.myResBtn = new TranslateButton();
            this.ucToolStrip1 = new UcToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.linearGradientPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.linearGradientPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.linearGradientPanel2);
            this.splitContainer1.Panel1.Controls.Add(this.chapterTree);
            this.splitContainer1.Panel1MinSize = 40;
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2MinSize = 40;
            this.splitContainer1.Size = new Size(483, 424);
            this.splitContainer1.SplitterDistance = 90;
            this.splitContainer1.TabIndex = 1;
            // 
            // linearGradientPanel2
            // 
            this.linearGradientPanel2.Controls.Add(this.refreshbookBtn);
            this.linearGradientPanel2.Dock = DockStyle.Top;
            this.linearGradientPanel2.EndColor = Color.FromArgb(107, 107, 107);
            this.linearGradientPanel2.Location = new Point(0, 0);
            this.linearGradientPanel2.Name = "linearGradientPanel2";
            this.linearGradientPanel2.Size = new Size(483, 34);
            this.linearGradientPanel2.StartColor = Color.FromArgb(107, 107, 107);
            this.linearGradientPanel2.TabIndex = 1;
            // 
            // refreshbookBtn
            // 
            this.refreshbookBtn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.refreshbookBtn.BackColor = Color.Transparent;
            this.refreshbookBtn.DownForeColor = Color.Black;
            this.refreshbookBtn.DownImage = null;
            this.refreshbookBtn.Location = new Point(449, 10);
            this.refreshbookBtn.Name = "refreshbookBtn";
            this.refreshbookBtn.NormalForeColor = Color.Black;
            this.refreshbookBtn.NormalImage = null;
            this.refreshbookBtn.OverForeColor = Color.Black;
            this.refreshbookBtn.OverImage = null;
            this.refreshbookBtn.Selected = false;
            this.refreshbookBtn.SelectedForeColor = Color.Black;
            this.refreshbookBtn.SelectedImage = null;
            this.refreshbookBtn.Size = new Size(24, 24);
            this.refreshbookBtn.TabIndex = 13;
            this.refreshbookBtn.Click1 += new EventHandler(this.refreshbookBtn_Click);
            // 
            // chapterTree
            // 
            this.chapterTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.chapterTree.Location = new Point(0, 34);
            this.chapterTree.Name = "chapterTree";
            this.chapterTree.Size = new Size(483, 56);
            this.chapterTree.TabIndex = 0;
            this.chapterTree.SelectedItem += new SelectedItemHandler(this.chapterTree_SelectedItem);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel);
            this.panel1.Controls.Add(this.linearGradientPanel1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(483, 330);
            this.panel1.TabIndex = 0;
            // 
            // panel
            // 
            this.panel.Dock = DockStyle.Fill;
            this.panel.Location = new Point(0, 34);
            this.panel.Name = "panel";
            this.panel.Size = new Size(483, 296);
            this.panel.TabIndex = 1;
            // 
            // linearGradientPanel1
            // 
            this.linearGradientPanel1.Controls.Add(this.searchResBtn);
            this.linearGradientPanel1.Controls.Add(this.privateResBtn);
            this.linearGradientPanel1.Controls.Add(this.otherResBtn);
            this.linearGradientPanel1.Controls.Add(this.publicResBtn);
            this.linearGradientPanel1.Controls.Add(this.myResBtn);
            this.linearGradientPanel1.Dock = DockStyle.Top;
            this.linearGradientPanel1.EndColor = Color.FromArgb(107, 107, 107);
            this.linearGradientPanel1.Location = new Point(0, 0);
            this.linearGradientPanel1.Name = "linearGradientPanel1";
            this.linearGradientPanel1.Size = new Size(483, 34);
            this.linearGradientPanel1.StartColor = Color.FromArgb(107, 107, 107);
            this.linearGradientPanel1.TabIndex = 0;
            // 
            // searchResBtn
            // 
            this.searchResBtn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.searchResBtn.BackColor = Color.Transparent;
            this.searchResBtn.DownForeColor = Color.Black;
            this.searchResBtn.DownImage = null;
            this.searchResBtn.Location = new Point(450, 7);
            this.searchResBtn.Name = "searchResBtn";
            this.searchResBtn.NormalForeColor = Color.Black;
            this.searchResBtn.NormalImage = null;
            this.searchResBtn.OverForeColor = Color.Black;
            this.searchResBtn.OverImage = null;
            this.searchResBtn.Selected = false;
            this.searchResBtn.SelectedForeColor = Color.Black;
            this.searchResBtn.SelectedImage = null;
            this.searchResBtn.Size = new Size(24, 24);
            this.searchResBtn.TabIndex = 12;
            this.searchResBtn.Click1 += new EventHandler(this.searchResBtn_Click);
            // 
            // privateResBtn
            // 
            this.privateResBtn.BackColor = Color.Transparent;
            this.privateResBtn.DownForeColor = Color.Black;
            this.privateResBtn.DownImage = null;
            this.privateResBtn.Location = new Point(191, 8);
            this.privateResBtn.Name = "privateResBtn";
            this.privateResBtn.NormalForeColor = Color.White;
            this.privateResBtn.NormalImage = null;
            this.privateResBtn.OverForeColor = Color.Black;
            this.privateResBtn.OverImage = null;
            this.privateResBtn.Selected = false;
            this.privateResBtn.SelectedForeColor = Color.Black;
            this.privateResBtn.SelectedImage = null;
            this.privateResBtn.Size = new Size(92, 22);
            this.privateResBtn.TabIndex = 11;
            this.privateResBtn.Click1 += new EventHandler(this.privateResBtn_Click);
            // 
            // otherResBtn
            // 
            this.otherResBtn.BackColor = Color.Transparent;
            this.otherResBtn.DownForeColor = Color.Black;
            this.otherResBtn.DownImage = null;
            this.otherResBtn.Location = new Point(97, 8);
            this.otherResBtn.Name = "otherResBtn";
            this.otherResBtn.NormalForeColor = Color.White;
            this.otherResBtn.NormalImage = null;
            this.otherResBtn.OverForeColor = Color.Black;
            this.otherResBtn.OverImage = null;
            this.otherResBtn.Selected = false;
            this.otherResBtn.SelectedForeColor = Color.Black;
            this.otherResBtn.SelectedImage = null;
            this.otherResBtn.Size = new Size(80, 22);
            this.otherResBtn.TabIndex = 10;
            this.otherResBtn.Click1 += new EventHandler(this.otherResBtn_Click);
            // 
            // publicResBtn
            // 
            this.publicResBtn.BackColor = Color.Transparent;
            this.publicResBtn.DownForeColor = Color.Black;
            this.publicResBtn.DownImage = null;
            this.publicResBtn.Location = new Point(13, 8);
            this.publicResBtn.Name = "publicResBtn";
            this.publicResBtn.NormalForeColor = Color.Black;
            this.publicResBtn.NormalImage = null;
            this.publicResBtn.OverForeColor = Color.Black;
            this.publicResBtn.OverImage = null;
            this.publicResBtn.Selected = false;
            this.publicResBtn.SelectedForeColor = Color.Black;
            this.publicResBtn.SelectedImage = null;
            this.publicResBtn.Size = new Size(70, 22);
            this.publicResBtn.TabIndex = 0;
            this.publicResBtn.Click1 += new EventHandler(this.publicResBtn_Click);
            // 
            // myResBtn
            // 
            this.myResBtn.BackColor = Color.Transparent;
            this.myResBtn.DownForeColor = Color.Black;
            this.myResBtn.DownImage = null;
            this.myResBtn.Location = new Point(292, 8);
            this.myResBtn.Name = "myResBtn";
            this.myResBtn.NormalForeColor = Color.Black;
            this.myResBtn.NormalImage = null;
            this.myResBtn.OverForeColor = Color.Black;
            this.myResBtn.OverImage = null;
            this.myResBtn.Selected = false;
            this.myResBtn.SelectedForeColor = Color.Black;
            this.myResBtn.SelectedImage = null;
            this.myResBtn.Size = new Size(70, 22);
            this.myResBtn.TabIndex = 0;
            this.myResBtn.Visible = false;
            this.myResBtn.Click1 += new EventHandler(this.myResBtn_Click);
            // 
            // ucToolStrip1
            // 
            this.ucToolStrip1.AutoHide = false;
            this.ucToolStrip1.Location = new Point(0, 0);
            this.ucToolStrip1.Name = "ucToolStrip1";
            this.ucToolStrip1.Size = new Size(100, 25);
            this.ucToolStrip1.TabIndex = 0;
            this.ucToolStrip1.Text = "ucToolStrip1";
            // 
            // UcRes_melbelia
            // 
            this.BackColor = SystemColors.ButtonHighlight;
            this.Controls.Add(this.splitContainer1);
            this.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Name = "FrmResWindow";
            this.Size = new Size(483, 424);
            this.Text = "资源中心";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.linearGradientPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.linearGradientPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
