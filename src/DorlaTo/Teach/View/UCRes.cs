/*
 * Builds a resource-browsing control. The upper split panel holds a chapter tree, filled from each
 * textbook's chapter.xml under the user resource directory. The lower panel holds the tab buttons,
 * a NetworkResourceManager list and a paging bottom bar. Choosing a chapter stores the book and
 * chapter; a tab switch or page change then reruns SearchRresource with them and the current
 * searchType, and Filldata turns the result into list rows and page counts. GlobalVariant's
 * BranchType decides which tabs show and which service call runs, partly through name-based
 * InvokeBranchMethod dispatch. Opened previews are tracked in the global PreViewList, and Disposed
 * releases handlers, images, references and the shared language helper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Model.Database;
using DorlaTo.Common.Controls;
using DorlaTo.ModelService.ServerDataService;
using DorlaTo.Teach.Controls;
using DorlaTo.Common.Catelog;
using DorlaTo.Teach.VModel;
using DorlaTo.ModelService.ResAction;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.CommidityModel;
using DorlaTo.ModelService.ServiceEventArgs;
using DorlaTo.Common.Global;
using DorlaTo.ModelService.Service;
using System.IO;
using DorlaTo.Common.Res;
using DorlaTo.Common.Extension;
using log4net;
using DorlaTo.Common.CharHelper;
using System.Linq;
using DorlaTo.Common.XmlHelper;
using DorlaTo.Platform.Util;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// 资源视图 
    /// </summary>
    public class UcRes : Control
    {
        private ILog _logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Created by the field initializer, so it exists before the constructor runs. RefreshPanel
        /// docks it into panel only when the book check passes. Each tab click switches its
        /// VisualType.
        /// </summary>
        private NetworkResourceManager resManager = new NetworkResourceManager(ManagerType.Public, NetworkType.cloud);

        /// <summary>
        /// Created in RefreshPanel. Filldata sets its page total and current page, and its
        /// PageChanged event reruns the search.
        /// </summary>
        private ResourceMangerBottomBar bottomBar; //资源底部栏
        /// <summary>
        /// This and selectedbook are set together by chapterTree_SelectedItem. Tab clicks and page
        /// changes search only when both are non-null.
        /// </summary>
        private Charpter selectedcharpter;//当前所选章节
        private commidity selectedbook;//当前所选教材
        /// <summary>
        /// 资源搜索类型
        /// </summary>
        private ResourceSearchType searchType = ResourceSearchType.AllPublic;
        /// <summary>
        /// Assigned after Inital has run. It is read only by later user events: previews get it,
        /// and the search button uses its WindowManager.
        /// </summary>
        private TeachViewModel _viewModel;
        /// <summary>
        /// Hidden overlay in the upper split panel that replaces the tree content when the user has
        /// no books. Panel1_SizeChanged keeps it centred.
        /// </summary>
        private UcNoBookError error;
        /// <summary>
        /// Starts null even though RefreshPanel marks publicResBtn selected. The private and
        /// my-resource tabs compare against it to skip repeat clicks, and SeachShare_melbelia reads
        /// it to tell those two tabs apart.
        /// </summary>
        private DorlaTo.Common.Controls.CustomButton.TranslateButton _selectedbtn;

        private System.ComponentModel.IContainer components = null;
        private DorlaTo.Teach.Controls.UcChapterTree chapterTree;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private WeifenLuo.WinFormsUI.Controls.CustomPanle.LinearGradientPanel linearGradientPanel1;
        private DorlaTo.Common.Controls.CustomButton.TranslateButton publicResBtn;
        private DorlaTo.Common.Controls.CustomButton.TranslateButton otherResBtn;
        private DorlaTo.Common.Controls.CustomButton.TranslateButton privateResBtn;
        private DorlaTo.Common.Controls.CustomButton.TranslateButton searchResBtn;
        private System.Windows.Forms.Panel panel;
        private WeifenLuo.WinFormsUI.Controls.CustomPanle.LinearGradientPanel linearGradientPanel2;
        private DorlaTo.Common.Controls.CustomButton.TranslateButton refreshbookBtn;
        private DorlaTo.Common.Controls.CustomButton.TranslateButton myResBtn;
        private WeifenLuo.WinFormsUI.Controls.CustomToolStrip.UcToolStrip ucToolStrip1;

        /// <summary>
        /// 多语言
        /// </summary>
        private static StringDataHelper _resHelper;
        /// <summary>
        /// 多语言
        /// </summary>
        private static StringDataHelper ResHelper
        {
            // Being static, one helper is shared by every UcRes instance. If ResHelper_Dispose has
            // cleared it, the next read rebuilds it for the frmResource section.
            get
            {
                if (_resHelper == null)
                    _resHelper = new StringDataHelper("frmResource");
                return _resHelper;
            }
        }

        /// <summary>
        /// Replaces the shared helper unconditionally, whatever another instance created before.
        /// </summary>
        private static void ResHelper_Init()
        {
            _resHelper = new StringDataHelper("frmResource");
        }

        /// <summary>
        /// Disposes and nulls the shared helper. A later ResHelper read builds a fresh one.
        /// </summary>
        private static void ResHelper_Dispose()
        {
            if (_resHelper != null)//解决多线程创建语言锁死
            {
                _resHelper.Dispose();
            }
            _resHelper = null;
        }

        /// <summary>
        /// 资源视图初始化
        /// </summary>
        /// <param name="viewModel"></param>
        public UcRes(TeachViewModel viewModel)
        {
            // Designer setup must come first, because Inital and the branch checks below use the
            // buttons and split container it creates.
            InitializeComponent();
            ResHelper_Init();
            // Inital may return early when no books belong to the user. In that case resManager is
            // never added and bottomBar stays null.
            Inital();
            // Only the jiangsu and melbelia editions keep the third-party tab. In every other
            // edition it is hidden and the private tab moves into its place.
            if (GlobalVariant.Instance.ProductProject.BranchType != BranchType.jiangsuEtextbook && GlobalVariant.Instance.ProductProject.BranchType != BranchType.jiangsuEtextbookReduce && GlobalVariant.Instance.ProductProject.BranchType != BranchType.melbelia)
            {
                privateResBtn.Location = otherResBtn.Location;
                otherResBtn.Visible = false;
            }
            // melbelia swaps the search button for myResBtn, which the designer creates hidden,
            // and widens the split container from the designer's 483 to 883.
            if (GlobalVariant.Instance.ProductProject.BranchType == BranchType.melbelia)
            {
                searchResBtn.Visible = false;
                myResBtn.Visible = true;
                linearGradientPanel1.Controls.Add(myResBtn);
                myResBtn.Location = new Point(291, 8);
                this.splitContainer1.Size = new System.Drawing.Size(883, 424);//时代e学是883,子系统是483
            }

            //隐藏私有资源按钮
            if (GlobalVariant.Instance.ProductProject.BranchType == BranchType.guangxi)
            {
                privateResBtn.Visible = false;
            }

            // Set after Inital, so nothing run during construction may depend on _viewModel.
            this._viewModel = viewModel;

            // Cleanup hangs on the Disposed event, which base.Dispose raises from the Dispose
            // override below.
            this.Disposed += new EventHandler(UcRes_Disposed);
        }

        /// <summary>
        /// Reads the book list from the commodity service. The hidden error panel is added first so
        /// that showerrorPanle can reveal it. When no usable books are found, RefreshPanel is never
        /// called.
        /// </summary>
        private void Inital()
        {
            //教材
            List<TeachMatlModel> books = CommityService.Instance.TeachMatlModelList;
            addErrorPnl();
            // The refresh button's images are set here, before the book check, because the button
            // stays usable on the error path where InitialImage is never reached.
            refreshbookBtn.SetImage(t => t.DownImage, DorlaTo.Common.Res.ImageResource.read_refreshbook);
            refreshbookBtn.SetImage(t => t.OverImage, DorlaTo.Common.Res.ImageResource.read_refreshbook);
            refreshbookBtn.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.read_refreshbook);
            refreshbookBtn.SetImage(t => t.SelectedImage, DorlaTo.Common.Res.ImageResource.read_refreshbook);

            if (showerrorPanle(books))
                return;

            RefreshPanel(books);
        }

        /// <summary>
        /// Fills the chapter tree, then builds the tabs, the resource list and the bottom bar. It
        /// runs at most once per instance: from Inital when books exist, or from the refresh button
        /// when the error panel had been showing.
        /// </summary>
        void RefreshPanel(List<TeachMatlModel> books)
        {
            foreach (TeachMatlModel book in books)
            {
                // 获取专辑的文件列表

                string chapterFilePath = Path.Combine(GlobalVariant.Instance.UserResourceDir, "book_" + book.commidity.platform_id, "chapter.xml");


                var charpters = CatelogHelper.GetInstance().LoadBookCatelog(chapterFilePath);

                // A null or empty catalog skips the book, so it gets no node in the tree.
                if (charpters == null || charpters.Count == 0)
                    continue;
                chapterTree.AddBook(charpters.ToArray(), book.commidity);
            }
            // This reads through ResHelper, so a helper cleared by another instance is recreated.
            publicResBtn.Text = ResHelper.GetStringValue("Presourse", "公共资源");
            otherResBtn.Text = ResHelper.GetStringValue("otherRes", "第三方资源");
            myResBtn.Text = ResHelper.GetStringValue("myres", "我的资源");
            this.PrivateBtnMethod();
            //初始化图片
            InitialImage();
            // Unselected tabs show white text. publicResBtn is the default tab, matching
            // searchType's initial AllPublic.
            publicResBtn.NormalForeColor = Color.White;
            otherResBtn.NormalForeColor = Color.White;
            privateResBtn.NormalForeColor = Color.White;
            myResBtn.NormalForeColor = Color.White;
            publicResBtn.Selected = true;

            // The bottom bar is added after the fill-docked list, so the bar takes its bottom
            // strip first and the list fills the rest.
            panel.Controls.Add(resManager);
            resManager.Name = "resManager";
            resManager.Dock = DockStyle.Fill;
            resManager.Visible = true;
            // A preview request from the list opens a FrmPreView through resManager_PreViewEvent.
            resManager.PreViewEvent += new ResourcePreViewHandler(resManager_PreViewEvent);

            bottomBar = new ResourceMangerBottomBar(BarType.ResourceManager, this.DesignMode);
            panel.Controls.Add(bottomBar);
            bottomBar.Dock = DockStyle.Bottom;
            bottomBar.Height = bottomBar.Height - 6;
            // A page change reruns the current search for the stored chapter and book.
            bottomBar.PageChanged += new PageIndexChangeEventHandler(bottomBar_PageChanged);
        }



        /// <summary>
        /// InvokeBranchMethod chooses between PrivateBtn and a branch-suffixed variant such as
        /// PrivateBtn_selbevex, which is why those methods appear to have no callers.
        /// </summary>
        private void PrivateBtnMethod()
        {

            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "PrivateBtn");
        }

        private void PrivateBtn()
        {
            privateResBtn.Text = ResHelper.GetStringValue("privateRes", "共建共享资源");
        }

        private void PrivateBtn_selbevex()
        {
            privateResBtn.Text = "共建共享资源";
        }

        /// <summary>
        /// Recentres the error panel each time the upper split panel resizes. Any exception from
        /// setCenter is swallowed, so a layout pass never throws from here.
        /// </summary>
        private void Panel1_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                this.setCenter();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The error panel is created on every construction, hidden until showErrorInfo runs. The
        /// size handler attached here is removed again in UnregisterHandler.
        /// </summary>
        private void addErrorPnl()
        {
            error = new UcNoBookError();
            splitContainer1.Panel1.Controls.Add(error);
            error.Visible = false;

            splitContainer1.Panel1.SizeChanged += new EventHandler(Panel1_SizeChanged);
        }

        /// <summary>
        /// Returns true and shows the error panel when the list is null or empty. It also does so
        /// when no book's user_platform_id equals the logged-in user's id; for example, three books
        /// all owned by other users count as none. Otherwise it returns false, and the caller
        /// builds the tree from all books, not only the user's.
        /// </summary>
        private bool showerrorPanle(List<TeachMatlModel> books)
        {
            if (books == null || books.Count == 0)
            {
                this.showErrorInfo();
                return true;
            }
            // Where is deferred; the Count() call below is what runs the filter.
            IEnumerable<TeachMatlModel> userBooks = books.Where(s => s.commidity.user_platform_id == GlobalVariant.Instance.User.id);
            if (userBooks == null || userBooks.Count() == 0)
            {
                this.showErrorInfo();
                return true;

            }
            return false;
        }

        private void showErrorInfo()
        {
            error.Visible = true;
        }

        /// <summary>
        /// Does nothing until the error panel has a handle, or once it is disposed. Example: a
        /// 483x90 Panel1 and a 200x60 panel give (283/2, 30/2) = (141, 15), using integer division.
        /// </summary>
        private void setCenter()
        {
            if (error == null || !error.IsHandleCreated || error.IsDisposed)
            {
                return;
            }
            // Raised above the chapter tree and refresh bar so it is not hidden by them.
            error.BringToFront();
            error.Location = new Point((splitContainer1.Panel1.Width - error.Width) / 2, (splitContainer1.Panel1.Height - error.Height) / 2);
        }

        /// <summary>
        /// Maps the active tab to the search type sent with the preview's download request.
        /// TeacherOther, or any type not listed, keeps the TeacherPrivate default.
        /// </summary>
        void resManager_PreViewEvent(object sender, PreViewEventArgs e)
        {
            FrmPreView frm = new FrmPreView(this._viewModel);
            var type = ResourceSearchType.TeacherPrivate;
            switch (searchType)
            {
                case ResourceSearchType.AllPrivate:
                    type = ResourceSearchType.AllPrivate;
                    // In the jiangsu branches the third-party tab is previewed as public, and the
                    // list is switched to the public view. This matches SearchRresource, which
                    // uses the public view for that tab there.
                    if (GlobalVariant.Instance.ProductProject.BranchType == BranchType.jiangsuEtextbook || GlobalVariant.Instance.ProductProject.BranchType == BranchType.jiangsuEtextbookReduce)
                    {
                        type = ResourceSearchType.AllPublic;
                        resManager.VisualType = ManagerType.Public;
                    }
                    break;
                case ResourceSearchType.TeacherPrivate:
                    type = ResourceSearchType.TeacherPrivate;
                    break;
                case ResourceSearchType.AllPublic:
                    type = ResourceSearchType.AllPublic;
                    break;
            }

            ResourceDownloadInfo r = new ResourceDownloadInfo
            {
                type = type,
                vo = e.Resource.vo
            };

            frm.Resource = r;
            // The close handler takes the form out of PreViewList and disposes it.
            frm.FormClosed += new FormClosedEventHandler(frm_FormClosed);
            frm.Text = r.vo.title;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Show();

            // If any earlier preview window is in Normal state, the new one opens minimized. For
            // example, with one normal and one minimized preview already open, a third opens
            // minimized. The new form joins the list only after this scan, so it never checks
            // itself.
            bool IsMin = false;
            for (int i = 0; i < GlobalVariant.Instance.PreViewList.Count; i++)
            {
                if ((GlobalVariant.Instance.PreViewList[i] as FrmPreView).WindowState == FormWindowState.Normal)
                {
                    IsMin = true;
                    break;
                }
            }
            if (IsMin)
            {
                frm.WindowState = FormWindowState.Minimized;
            }
            GlobalVariant.Instance.PreViewList.Add(frm);
            // The download starts only after the form is shown and registered in the list.
            frm.DownloadResFile();
        }

        /// <summary>
        /// Keeps PreViewList limited to open previews by removing each one as it closes, then
        /// disposes the form.
        /// </summary>
        void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            GlobalVariant.Instance.PreViewList.Remove(sender);
            (sender as FrmPreView).Dispose();
        }

        /// <summary>
        /// Page changes are ignored until a chapter has been chosen in the tree.
        /// </summary>
        void bottomBar_PageChanged(object sender, PageIndexChangeEventArgs e)
        {
            if (selectedcharpter != null && selectedbook != null)
            {
                SearchRresource(selectedcharpter, selectedbook, e.NewIndex);
            }
        }

        /// <summary>
        /// Returns early when the public search is already active. Otherwise it makes this the only
        /// selected tab, switches the list to the public view and, if a chapter is chosen, searches
        /// from page 1.
        /// </summary>
        private void publicResBtn_Click(object sender, EventArgs e)
        {
            if (searchType == ResourceSearchType.AllPublic)
                return;
            publicResBtn.Selected = true;
            otherResBtn.Selected = false;
            privateResBtn.Selected = false;
            myResBtn.Selected = false;
            resManager.VisualType = ManagerType.Public;
            _selectedbtn = publicResBtn;
            searchType = ResourceSearchType.AllPublic;
            if (selectedcharpter != null && selectedbook != null)
            {
                // A tab change always restarts at page 1, since the result set is different.
                SearchRresource(selectedcharpter, selectedbook, 1);
            }
        }


        /// <summary>
        /// Searches with AllPrivate. The guard also returns when searchType is TeacherOther, though
        /// none of the tab handlers here set that value.
        /// </summary>
        private void otherResBtn_Click(object sender, EventArgs e)
        {
            if (searchType == ResourceSearchType.AllPrivate || searchType == ResourceSearchType.TeacherOther)
                return;
            publicResBtn.Selected = false;
            otherResBtn.Selected = true;
            privateResBtn.Selected = false;
            myResBtn.Selected = false;
            resManager.VisualType = ManagerType.Other;
            _selectedbtn = otherResBtn;
            searchType = ResourceSearchType.AllPrivate;
            if (selectedcharpter != null && selectedbook != null)
            {
                SearchRresource(selectedcharpter, selectedbook, 1);
            }
        }

        /// <summary>
        /// Guards by _selectedbtn rather than searchType, because myResBtn uses the same
        /// TeacherPrivate search type. Switching between these two tabs must still run a new
        /// search.
        /// </summary>
        private void privateResBtn_Click(object sender, EventArgs e)
        {
            if (_selectedbtn == privateResBtn)
            {
                return;
            }
            publicResBtn.Selected = false;
            otherResBtn.Selected = false;
            myResBtn.Selected = false;
            privateResBtn.Selected = true;
            // Both this tab and myResBtn use the Presonal list view.
            resManager.VisualType = ManagerType.Presonal;
            _selectedbtn = privateResBtn;
            searchType = ResourceSearchType.TeacherPrivate;
            if (selectedcharpter != null && selectedbook != null)
            {
                SearchRresource(selectedcharpter, selectedbook, 1);
            }
        }

        /// <summary>
        /// Mirrors privateResBtn_Click with the same search type and view. Only _selectedbtn
        /// differs, and SeachShare_melbelia uses it to choose the query.
        /// </summary>
        private void myResBtn_Click(object sender, EventArgs e)
        {
            if (_selectedbtn == myResBtn)
            {
                return;
            }
            publicResBtn.Selected = false;
            otherResBtn.Selected = false;
            myResBtn.Selected = true;
            privateResBtn.Selected = false;
            resManager.VisualType = ManagerType.Presonal;
            _selectedbtn = myResBtn;
            searchType = ResourceSearchType.TeacherPrivate;
            if (selectedcharpter != null && selectedbook != null)
            {
                SearchRresource(selectedcharpter, selectedbook, 1);
            }
        }

        /// <summary>
        /// Opens the separate network resource window. It does not change the tab selection or
        /// searchType.
        /// </summary>
        private void searchResBtn_Click(object sender, EventArgs e)
        {
            _viewModel.WindowManager.ShowNetworkResWindow();
        }

        /// <summary>
        /// Stores the chosen book and chapter for later tab and page changes, then searches page 1.
        /// </summary>
        void chapterTree_SelectedItem(object sender, SelectedItemArg e)
        {
            selectedbook = e.Book;
            selectedcharpter = e.Data;
            SearchRresource(selectedcharpter, selectedbook, 1);
        }

        /// <summary>
        /// Picks the service call from searchType and the branch. Each call passes pageindex, 20,
        /// the chapter's pid and the book's publisher, grade level and subject ids. The result,
        /// which may be null, always goes to Filldata.
        /// </summary>
        private void SearchRresource(Charpter chapter, commidity book, int pageindex)
        {
            ResourceSearchResult rev = null;
            switch (searchType)
            {
                case ResourceSearchType.AllPublic://公共资源
                    // The jiangsu branches differ here only in the last two arguments: "" and
                    // "101" instead of null and null.
                    if (GlobalVariant.Instance.ProductProject.BranchType == BranchType.jiangsuEtextbook || GlobalVariant.Instance.ProductProject.BranchType == BranchType.jiangsuEtextbookReduce)
                    {
                        rev = ResourceSearchService.GetPublicResource(pageindex, 20, "", "", chapter.pid, book.publisher_id, book.grade_level_id, book.subject_id, "", "", "", "", "101");
                    }
                    else
                    {
                        rev = ResourceSearchService.GetPublicResource(pageindex, 20, "", "", chapter.pid, book.publisher_id, book.grade_level_id, book.subject_id, "", "", "", null, null);
                    }
                    break;

                case ResourceSearchType.AllPrivate://第三方资源
                case ResourceSearchType.TeacherOther:
                    if (GlobalVariant.Instance.ProductProject.BranchType == BranchType.jiangsuEtextbook || GlobalVariant.Instance.ProductProject.BranchType == BranchType.jiangsuEtextbookReduce)
                    {
                        // In jiangsu the third-party tab queries public resources with "101" moved
                        // to the second-to-last argument, and switches the list to the public
                        // view.
                        resManager.VisualType = ManagerType.Public;
                        rev = ResourceSearchService.GetPublicResource(pageindex, 20, "", "", chapter.pid, book.publisher_id, book.grade_level_id, book.subject_id, "", "", "", "101", "");
                    }
                    else if (GlobalVariant.Instance.ProductProject.BranchType == BranchType.melbelia)
                    {
                        // melbelia uses the Dortavik search tagged "otherRes". SeachShare_melbelia
                        // issues the same call with "myres" or "privateRes" for the other two
                        // tabs.
                        rev = ResourceSearchService.SearchShareResourceDortavik(pageindex, 20, "", "", chapter.pid, book.publisher_id, book.grade_level_id, book.subject_id, "", "", GlobalVariant.Instance.User.org_id, "otherRes", 30);
                    }
                    else
                    {
                        rev = ResourceSearchService.GetTeacherOtherResource(pageindex, 20, "", "", chapter.pid, book.publisher_id, book.grade_level_id, book.subject_id, "", "", "");
                    }
                    break;
                case ResourceSearchType.TeacherPrivate:
                    // The search for this tab is dispatched by branch through InvokeBranchMethod
                    // with the name "SeachShare"; the melbelia branch has its own suffixed
                    // variant, so both methods must keep the same parameter list as the argument
                    // array built here. A null or non-result return becomes null through "as" and
                    // is shown as an empty list.
                    rev = GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "SeachShare", new object[] { chapter, book, pageindex, rev }) as ResourceSearchResult;
                    break;
            }
            Filldata(rev);
        }

        /// <summary>
        /// Default target of the SeachShare dispatch. The incoming result is overwritten without
        /// being read.
        /// </summary>
        private ResourceSearchResult SeachShare(Charpter chapter, commidity book, int pageindex, ResourceSearchResult result)
        {
            result = ResourceSearchService.SearchShareResource(pageindex, 20, "", "", chapter.pid, book.publisher_id, book.grade_level_id, book.subject_id, "", "", GlobalVariant.Instance.User.org_id, 30);
            return result;
        }

        /// <summary>
        /// For the melbelia branch this one search type covers two tabs, and the tab is told
        /// apart by _selectedbtn. If neither myResBtn nor privateResBtn is selected, the incoming
        /// result is returned unchanged, which is the null passed in by SearchRresource.
        /// </summary>
        private ResourceSearchResult SeachShare_melbelia(Charpter chapter, commidity book, int pageindex, ResourceSearchResult result)
        {
            if (_selectedbtn == myResBtn)
            {
                result = ResourceSearchService.SearchShareResourceDortavik(pageindex, 20, "", "", chapter.pid, book.publisher_id, book.grade_level_id, book.subject_id, "", "", GlobalVariant.Instance.User.org_id, "myres", 30);
            }
            else if (_selectedbtn == privateResBtn)
            {
                result = ResourceSearchService.SearchShareResourceDortavik(pageindex, 20, "", "", chapter.pid, book.publisher_id, book.grade_level_id, book.subject_id, "", "", GlobalVariant.Instance.User.org_id, "privateRes", 30);
            }
            return result;
        }
        /// <summary>
        /// 填充数据完成数据的显示
        /// </summary>
        /// <param name="rev"></param>
        private void Filldata(ResourceSearchResult rev)
        {
            // Resets paging to page 1 of 1 first, so a null or empty result leaves the bar on a
            // single page and the list empty.
            bottomBar.Total = 1;
            bottomBar.CurrentPage = 1;
            if (rev == null)
            {
                List<ResourceSearchVo> Resources = new List<ResourceSearchVo>();
                this.resManager.Resources = Resources;
                return;
            }

            if (rev._APP_RESULT_COUNT == 0)
            {

                List<ResourceSearchVo> Resources = new List<ResourceSearchVo>();
                this.resManager.Resources = Resources;
                return;
            }


            // Rounds the page count up. With 45 results and a PageSize of 20, 45 / 20 = 2 and 45 %
            // 20 = 5, so 3 pages.
            int rowcount = rev._APP_RESULT_COUNT / resManager.PageSize;

            if (rev._APP_RESULT_COUNT % resManager.PageSize > 0)
            {
                rowcount++;
            }



            bottomBar.Total = rowcount;
            // The current page comes from the page number in the result, not from the requested
            // index.
            bottomBar.CurrentPage = rev._APP_P_NO;

            List<ResourceSearchVo> ResResult = new List<ResourceSearchVo>();
            // The result items are copied into a new list before it is handed to the manager.
            ResResult.AddRange(rev._APP_RESULT_LIST);

            this.resManager.Resources = ResResult;

        }

        private void refreshbookBtn_Click(object sender, EventArgs e)
        {
            // The body runs inside TryCatchUILayer and returns at once when
            // CommityService.Instance is null.
            ExcepionHandler.TryCatchUILayer(() =>
            {
                if (CommityService.Instance == null)
                {
                    return;
                }
                //清除cCatelog
                this.chapterTree.Clear();
                List<TeachMatlModel> books = CommityService.Instance.TeachMatlModelList;

                // When the view had been showing the error panel, the full panel is built for the
                // first time. RefreshPanel also fills the tree, so the loop below is skipped.
                if (books != null && books.Count > 0)
                {
                    if (this.error.Visible)
                    {
                        error.Visible = false;
                        this.RefreshPanel(books);
                        return;
                    }

                }
                // Unlike RefreshPanel, this loop checks that the file exists and does not skip an
                // empty catalog.
                foreach (TeachMatlModel book in books)
                {
                    // 获取专辑的文件列表
                    string chapterFilePath = Path.Combine(GlobalVariant.Instance.UserResourceDir, "book_" + book.commidity.platform_id, "chapter.xml");
                    if (File.Exists(chapterFilePath))
                    {
                        var charpters = CatelogHelper.GetInstance().LoadBookCatelog(chapterFilePath);
                        chapterTree.AddBook(charpters.ToArray(), book.commidity);
                    }

                }
            });
        }
        /// <summary>
        /// 析构函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void UcRes_Disposed(object sender, EventArgs e)
        {
            this.UnregisterHandler();
            this.DisposeImage();
            this.DisposedReference();
            ResHelper_Dispose();

        }

        /// <summary>
        /// 解除事件绑定
        /// </summary>
        private void UnregisterHandler()
        {
            // A new delegate for the same method and target removes the earlier subscription,
            // because delegate removal matches on target and method.
            this.splitContainer1.Panel1.SizeChanged -= new EventHandler(Panel1_SizeChanged);

        }

        /// <summary>
        /// 初始化图片
        /// </summary>
        private void InitialImage()
        {
            // Each tab gets Down, Over and Selected images but a null NormalImage, so an
            // unselected tab shows only its white text on the gradient. The search and refresh
            // buttons also get normal images.
            this.publicResBtn.SetImage(t => t.DownImage, DorlaTo.Common.Res.ImageResource.read_resourcemanager_header_tab1_selected);

            this.publicResBtn.SetImage(t => t.OverImage, DorlaTo.Common.Res.ImageResource.read_resourcemanager_header_tab1_over);

            this.publicResBtn.SetImage(t => t.NormalImage, null);

            this.publicResBtn.SetImage(t => t.SelectedImage, DorlaTo.Common.Res.ImageResource.read_resourcemanager_header_tab1_selected);

            this.myResBtn.SetImage(t => t.DownImage, DorlaTo.Common.Res.ImageResource.read_resourcemanager_header_tab1_selected);

            this.myResBtn.SetImage(t => t.OverImage, DorlaTo.Common.Res.ImageResource.read_resourcemanager_header_tab1_over);

            this.myResBtn.SetImage(t => t.NormalImage, null);

            this.myResBtn.SetImage(t => t.SelectedImage, DorlaTo.Common.Res.ImageResource.read_resourcemanager_header_tab1_selected);

            this.otherResBtn.SetImage(t => t.DownImage, DorlaTo.Common.Res.ImageResource.read_resourcemanager_header_tab2_selected);

            this.otherResBtn.SetImage(t => t.OverImage, DorlaTo.Common.Res.ImageResource.read_resourcemanager_header_tab2_over);

            this.otherResBtn.SetImage(t => t.NormalImage, null);

            this.otherResBtn.SetImage(t => t.SelectedImage, DorlaTo.Common.Res.ImageResource.read_resourcemanager_header_tab2_selected);

            this.privateResBtn.SetImage(t => t.DownImage, DorlaTo.Common.Res.ImageResource.read_resourcemanager_header_tab3_selected);

            this.privateResBtn.SetImage(t => t.OverImage, DorlaTo.Common.Res.ImageResource.read_resourcemanager_header_tab3_over);

            this.privateResBtn.SetImage(t => t.NormalImage, null);

            this.privateResBtn.SetImage(t => t.SelectedImage, DorlaTo.Common.Res.ImageResource.read_resourcemanager_header_tab3_selected);

            this.searchResBtn.SetImage(t => t.DownImage, DorlaTo.Common.Res.ImageResource.read_resourcemanager_header_serch_down);

            this.searchResBtn.SetImage(t => t.OverImage, DorlaTo.Common.Res.ImageResource.read_resourcemanager_header_serch_over);

            this.searchResBtn.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.read_resourcemanager_header_serch_up);

            this.searchResBtn.SetImage(t => t.SelectedImage, DorlaTo.Common.Res.ImageResource.read_resourcemanager_header_serch_up);

            this.refreshbookBtn.SetImage(t => t.DownImage, DorlaTo.Common.Res.ImageResource.read_refreshbook);
            this.refreshbookBtn.SetImage(t => t.OverImage, DorlaTo.Common.Res.ImageResource.read_refreshbook);
            this.refreshbookBtn.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.read_refreshbook);
            this.refreshbookBtn.SetImage(t => t.SelectedImage, DorlaTo.Common.Res.ImageResource.read_refreshbook);

        }

        /// <summary>
        /// 释放相关资源
        /// </summary>
        private void DisposeImage()
        {
            // Clears all four image states on every tab and tool button before their references
            // are dropped.
            this.publicResBtn.SetImage(t => t.DownImage, null);

            this.publicResBtn.SetImage(t => t.OverImage, null);

            this.publicResBtn.SetImage(t => t.NormalImage, null);

            this.publicResBtn.SetImage(t => t.SelectedImage, null);

            this.myResBtn.SetImage(t => t.DownImage, null);

            this.myResBtn.SetImage(t => t.OverImage, null);

            this.myResBtn.SetImage(t => t.NormalImage, null);

            this.myResBtn.SetImage(t => t.SelectedImage, null);

            this.otherResBtn.SetImage(t => t.DownImage, null);

            this.otherResBtn.SetImage(t => t.OverImage, null);

            this.otherResBtn.SetImage(t => t.NormalImage, null);

            this.otherResBtn.SetImage(t => t.SelectedImage, null);

            this.privateResBtn.SetImage(t => t.DownImage, null);

            this.privateResBtn.SetImage(t => t.OverImage, null);

            this.privateResBtn.SetImage(t => t.NormalImage, null);

            this.privateResBtn.SetImage(t => t.SelectedImage, null);

            this.searchResBtn.SetImage(t => t.DownImage, null);

            this.searchResBtn.SetImage(t => t.OverImage, null);

            this.searchResBtn.SetImage(t => t.NormalImage, null);

            this.searchResBtn.SetImage(t => t.SelectedImage, null);

            this.refreshbookBtn.SetImage(t => t.DownImage, null);
            this.refreshbookBtn.SetImage(t => t.OverImage, null);
            this.refreshbookBtn.SetImage(t => t.NormalImage, null);
            this.refreshbookBtn.SetImage(t => t.SelectedImage, null);
        }

        /// <summary>
        /// 销毁引用
        /// </summary>
        private void DisposedReference()
        {
            // Drops the references to child controls, the selections and the view model after the
            // images and handlers have been released.
            this.resManager = null;
            this.bottomBar = null;
            this.selectedcharpter = null;
            this.selectedbook = null;
            this._viewModel = null;
            this.chapterTree = null;
            this.splitContainer1 = null;
            this.panel1 = null;
            this.linearGradientPanel1 = null;
            this.publicResBtn = null;
            this.otherResBtn = null;
            this.privateResBtn = null;
            this.searchResBtn = null;
            this.myResBtn = null;
            this.panel = null;
            this.linearGradientPanel2 = null;
            this.refreshbookBtn = null;
            this.error = null;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">true释放托管资源和非托管资源；fase仅仅释放非托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.linearGradientPanel2 = new WeifenLuo.WinFormsUI.Controls.CustomPanle.LinearGradientPanel();
            this.refreshbookBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            this.chapterTree = new DorlaTo.Teach.Controls.UcChapterTree();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel = new System.Windows.Forms.Panel();
            this.linearGradientPanel1 = new WeifenLuo.WinFormsUI.Controls.CustomPanle.LinearGradientPanel();
            this.searchResBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            this.privateResBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            this.otherResBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            this.publicResBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            this.myResBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            this.ucToolStrip1 = new WeifenLuo.WinFormsUI.Controls.CustomToolStrip.UcToolStrip();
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
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.linearGradientPanel2);
            this.splitContainer1.Panel1.Controls.Add(this.chapterTree);
            this.splitContainer1.Panel1MinSize = 40;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2MinSize = 40;
            this.splitContainer1.Size = new System.Drawing.Size(483, 424);
            this.splitContainer1.SplitterDistance = 90;
            this.splitContainer1.TabIndex = 1;
            // 
            // linearGradientPanel2
            // 
            this.linearGradientPanel2.Controls.Add(this.refreshbookBtn);
            this.linearGradientPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.linearGradientPanel2.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.linearGradientPanel2.Location = new System.Drawing.Point(0, 0);
            this.linearGradientPanel2.Name = "linearGradientPanel2";
            this.linearGradientPanel2.Size = new System.Drawing.Size(483, 34);
            this.linearGradientPanel2.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.linearGradientPanel2.TabIndex = 1;
            // 
            // refreshbookBtn
            // 
            this.refreshbookBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.refreshbookBtn.BackColor = System.Drawing.Color.Transparent;
            this.refreshbookBtn.DownForeColor = System.Drawing.Color.Black;
            this.refreshbookBtn.DownImage = null;
            this.refreshbookBtn.Location = new System.Drawing.Point(449, 10);
            this.refreshbookBtn.Name = "refreshbookBtn";
            this.refreshbookBtn.NormalForeColor = System.Drawing.Color.Black;
            this.refreshbookBtn.NormalImage = null;
            this.refreshbookBtn.OverForeColor = System.Drawing.Color.Black;
            this.refreshbookBtn.OverImage = null;
            this.refreshbookBtn.Selected = false;
            this.refreshbookBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.refreshbookBtn.SelectedImage = null;
            this.refreshbookBtn.Size = new System.Drawing.Size(24, 24);
            this.refreshbookBtn.TabIndex = 13;
            this.refreshbookBtn.Click1 += new System.EventHandler(this.refreshbookBtn_Click);
            // 
            // chapterTree
            // 
            this.chapterTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chapterTree.Location = new System.Drawing.Point(0, 34);
            this.chapterTree.Name = "chapterTree";
            this.chapterTree.Size = new System.Drawing.Size(483, 56);
            this.chapterTree.TabIndex = 0;
            this.chapterTree.SelectedItem += new DorlaTo.Teach.Controls.SelectedItemHandler(this.chapterTree_SelectedItem);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel);
            this.panel1.Controls.Add(this.linearGradientPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(483, 330);
            this.panel1.TabIndex = 0;
            // 
            // panel
            // 
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 34);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(483, 296);
            this.panel.TabIndex = 1;
            // 
            // linearGradientPanel1
            // 
            this.linearGradientPanel1.Controls.Add(this.searchResBtn);
            this.linearGradientPanel1.Controls.Add(this.privateResBtn);
            this.linearGradientPanel1.Controls.Add(this.otherResBtn);
            this.linearGradientPanel1.Controls.Add(this.publicResBtn);
            this.linearGradientPanel1.Controls.Add(this.myResBtn);
            this.linearGradientPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.linearGradientPanel1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.linearGradientPanel1.Location = new System.Drawing.Point(0, 0);
            this.linearGradientPanel1.Name = "linearGradientPanel1";
            this.linearGradientPanel1.Size = new System.Drawing.Size(483, 34);
            this.linearGradientPanel1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.linearGradientPanel1.TabIndex = 0;
            // 
            // searchResBtn
            // 
            this.searchResBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchResBtn.BackColor = System.Drawing.Color.Transparent;
            this.searchResBtn.DownForeColor = System.Drawing.Color.Black;
            this.searchResBtn.DownImage = null;
            this.searchResBtn.Location = new System.Drawing.Point(450, 7);
            this.searchResBtn.Name = "searchResBtn";
            this.searchResBtn.NormalForeColor = System.Drawing.Color.Black;
            this.searchResBtn.NormalImage = null;
            this.searchResBtn.OverForeColor = System.Drawing.Color.Black;
            this.searchResBtn.OverImage = null;
            this.searchResBtn.Selected = false;
            this.searchResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.searchResBtn.SelectedImage = null;
            this.searchResBtn.Size = new System.Drawing.Size(24, 24);
            this.searchResBtn.TabIndex = 12;
            this.searchResBtn.Click1 += new System.EventHandler(this.searchResBtn_Click);
            // 
            // privateResBtn
            // 
            this.privateResBtn.BackColor = System.Drawing.Color.Transparent;
            this.privateResBtn.DownForeColor = System.Drawing.Color.Black;
            this.privateResBtn.DownImage = null;
            this.privateResBtn.Location = new System.Drawing.Point(191, 8);
            this.privateResBtn.Name = "privateResBtn";
            this.privateResBtn.NormalForeColor = System.Drawing.Color.White;
            this.privateResBtn.NormalImage = null;
            this.privateResBtn.OverForeColor = System.Drawing.Color.Black;
            this.privateResBtn.OverImage = null;
            this.privateResBtn.Selected = false;
            this.privateResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.privateResBtn.SelectedImage = null;
            this.privateResBtn.Size = new System.Drawing.Size(92, 22);
            this.privateResBtn.TabIndex = 11;
            this.privateResBtn.Click1 += new System.EventHandler(this.privateResBtn_Click);
            // 
            // otherResBtn
            // 
            this.otherResBtn.BackColor = System.Drawing.Color.Transparent;
            this.otherResBtn.DownForeColor = System.Drawing.Color.Black;
            this.otherResBtn.DownImage = null;
            this.otherResBtn.Location = new System.Drawing.Point(97, 8);
            this.otherResBtn.Name = "otherResBtn";
            this.otherResBtn.NormalForeColor = System.Drawing.Color.White;
            this.otherResBtn.NormalImage = null;
            this.otherResBtn.OverForeColor = System.Drawing.Color.Black;
            this.otherResBtn.OverImage = null;
            this.otherResBtn.Selected = false;
            this.otherResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.otherResBtn.SelectedImage = null;
            this.otherResBtn.Size = new System.Drawing.Size(80, 22);
            this.otherResBtn.TabIndex = 10;
            this.otherResBtn.Click1 += new System.EventHandler(this.otherResBtn_Click);
            // 
            // publicResBtn
            // 
            this.publicResBtn.BackColor = System.Drawing.Color.Transparent;
            this.publicResBtn.DownForeColor = System.Drawing.Color.Black;
            this.publicResBtn.DownImage = null;
            this.publicResBtn.Location = new System.Drawing.Point(13, 8);
            this.publicResBtn.Name = "publicResBtn";
            this.publicResBtn.NormalForeColor = System.Drawing.Color.Black;
            this.publicResBtn.NormalImage = null;
            this.publicResBtn.OverForeColor = System.Drawing.Color.Black;
            this.publicResBtn.OverImage = null;
            this.publicResBtn.Selected = false;
            this.publicResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.publicResBtn.SelectedImage = null;
            this.publicResBtn.Size = new System.Drawing.Size(70, 22);
            this.publicResBtn.TabIndex = 0;
            this.publicResBtn.Click1 += new System.EventHandler(this.publicResBtn_Click);
            // 
            // myResBtn
            // 
            this.myResBtn.BackColor = System.Drawing.Color.Transparent;
            this.myResBtn.DownForeColor = System.Drawing.Color.Black;
            this.myResBtn.DownImage = null;
            this.myResBtn.Location = new System.Drawing.Point(292, 8);
            this.myResBtn.Name = "myResBtn";
            this.myResBtn.NormalForeColor = System.Drawing.Color.Black;
            this.myResBtn.NormalImage = null;
            this.myResBtn.OverForeColor = System.Drawing.Color.Black;
            this.myResBtn.OverImage = null;
            this.myResBtn.Selected = false;
            this.myResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.myResBtn.SelectedImage = null;
            this.myResBtn.Size = new System.Drawing.Size(70, 22);
            this.myResBtn.TabIndex = 0;
            this.myResBtn.Visible = false;
            this.myResBtn.Click1 += new System.EventHandler(this.myResBtn_Click);
            // 
            // ucToolStrip1
            // 
            this.ucToolStrip1.AutoHide = false;
            this.ucToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ucToolStrip1.Name = "ucToolStrip1";
            this.ucToolStrip1.Size = new System.Drawing.Size(100, 25);
            this.ucToolStrip1.TabIndex = 0;
            this.ucToolStrip1.Text = "ucToolStrip1";
            // 
            // FrmResWindow
            // 
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "FrmResWindow";
            this.Size = new System.Drawing.Size(483, 424);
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
