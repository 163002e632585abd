/*
 * Runs a shop window that lists items in five tabs: textbook, teaching aid, video, multimedia book
 * and extra reading. The user narrows the list with a condition bar of filter lists and a keyword
 * box, pages through the results, and downloads or opens an item. Tab clicks, filter changes,
 * keyword searches and page changes each create a BackgroundWorker. The worker calls
 * SearchCommidity, which reads the selected tab and filters, queries ShopService and hands the
 * result to PageRefreshShop, which rebuilds the list and pager on the UI thread. Worker searches
 * run one after another through _searchingworker and _waitworker, and thread_RunWorkerCompleted
 * starts the latest queued request. The constructor fixes the set-up order, InitalData runs the
 * first search, Reload repeats a failed one, and FormClosing unhooks handlers and releases images,
 * the service and the cached lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Timers;
using DorlaTo.Common;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Model.CommidityModel;
using DorlaTo.ModelService.Service;
using DorlaTo.Model.ServerModel;
using DorlaTo.ModelService;
using DorlaTo.Common.CharHelper;
using DorlaTo.Shop.Control;
using DorlaTo.Shop.Controls;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;
using DorlaTo.Common.XmlHelper;
using DorlaTo.Common.Controls.CustomMessageBox;
using DorlaTo.Common.Global;
using DorlaTo.Shop.Service;
using AppCore = DorlaTo.Platform.Core.App;


namespace DorlaTo.Shop.View
{
    /// <summary>
    /// Shop page built on FrmViewBase. The base form's title label, title panel and close, maximise
    /// and minimise buttons are hidden, partly in InitializeComponent and partly in Inital, so only
    /// the tab buttons, keyword box, condition bar, item list and pager show.
    /// </summary>
    public class FrmCommidityInfoView : FrmViewBase
    {
        #region Event
        /// <summary>
        /// Raised whenever a search returns false: when the network state is not ONLINE, or when
        /// the service returns null. _isneedsearch stays true in both cases, so a later Reload
        /// repeats the same page.
        /// </summary>
        public event EventHandler NetworkError;
        private void OnNetworkError()
        {
            // Raised on the thread that ran the search, which is a worker for clicks and page
            // changes. Handlers must marshal any UI work themselves.
            if (NetworkError != null)
                NetworkError(this, new EventArgs());
        }

        /// <summary>
        /// Relays the commodity id that any BookItem built in PageRefreshShop reports, through
        /// item_NavToBookEvent. Handlers outside this form receive the id unchanged.
        /// </summary>
        public event EventHandler<NavBookPageEventArg> NavToBookEvent;
        protected virtual void OnNavToBookEvent(string comID)
        {
            if (NavToBookEvent != null)
                NavToBookEvent(this, new NavBookPageEventArg(comID));
        }

        public event EventHandler InitalError;
        protected virtual void OnInitalError()
        {
            if (InitalError != null)
                InitalError(this, new EventArgs());
        }
        #endregion

        #region logger
        /// <summary>
        /// Logger used for the timing lines. Each search logs the request time and the display time
        /// as separate entries, and PageRefreshShop logs its own build time.
        /// </summary>
        private log4net.ILog _logger = log4net.LogManager.GetLogger("ServiceInterface");
        #endregion

        /// <summary>
        /// Delegate types with the same signatures as PageRefreshShop, DownLoadBook and
        /// CloseLoading. Each of those methods uses its delegate to call itself again through
        /// Control.Invoke when it is entered from a worker thread.
        /// </summary>
        private delegate void PageRefreshDelegate(int count, int index, ShopCommidityModel rev, int comtype);
        private delegate void DownLoadBookDelegate(DownloadForShopEventArgs e);
        private delegate void CloseLoadingDelegate();

        #region title的button实例化
        /// <summary>
        /// Condition buttons created once for the life of the form. Every Load*Button method clears
        /// the bar and adds these same instances again, so a button keeps its identity across tab
        /// switches and can be remembered in the *selectedbutton fields.
        /// </summary>
        private ShortCutBarBotton gradebtn = new ShortCutBarBotton();
        private ShortCutBarBotton publisherbtn = new ShortCutBarBotton();
        private ShortCutBarBotton subjectbtn = new ShortCutBarBotton();
        private ShortCutBarBotton typebtn = new ShortCutBarBotton();
        private ShortCutBarBotton booktypebtn = new ShortCutBarBotton();

        /// <summary>
        /// One service instance for the whole form. Registor hooks its two download events,
        /// UnRegistor removes them, and DisposeRef sets the field to null during FormClosing.
        /// </summary>
        private ShopService _service = new ShopService();
        /// <summary>
        /// Page of the most recent search request, written by SearchCommidity before it checks the
        /// network. Reload passes it back so a retry asks for the same page.
        /// </summary>
        private int _searchIndex = 1;
        
        /// <summary>////代表是否跳转再次查一下
        /// </summary>
        private bool _isneedsearch = false;
        #endregion
        #region 列表实例化
        /// <summary>
        /// Filter option lists handed to the constructor. The book cache binds grade, publisher and
        /// subject, the tass cache binds type, and the mulitebook cache binds book type.
        /// </summary>
        private List<ListLabelVo> gradeVo = null;
        private List<ListLabelVo> gradeVideoVo = null;
        private List<ListLabelVo> publisherVo = null;
        private List<ListLabelVo> subjectVo = null;
        private List<ListLabelVo> typeVo = null;
        private List<ListLabelVo> booktypeVo = null;

        /// <summary>
        /// Lists shown under the grade, publisher and subject buttons. initBookAction replaces them
        /// with new instances before binding. The video and multimedia tabs add these same
        /// instances to the bar, so all three tabs share them.
        /// </summary>
        private FlowLayoutList gradelist_book = new FlowLayoutList();
        private FlowLayoutList publisherlist_book = new FlowLayoutList();
        private FlowLayoutList subjectlist_book = new FlowLayoutList();

        /// <summary>
        /// Type list for the teaching-aid tab and book-type list for extra reading. Each is bound
        /// once, when its tab first opens, and the instance is never replaced.
        /// </summary>
        private FlowLayoutList typelist_tass = new FlowLayoutList();

        private FlowLayoutList booktypelist_outread = new FlowLayoutList();
        #endregion
        #region 解决查询记忆实例化
        /// <summary>
        /// Last condition button pressed on each tab, written by conditionBar_ButtonSelected. A
        /// null value makes that tab open on its first button.
        /// </summary>
        private ShortCutBarBotton bookselectedbutton = null;
        private ShortCutBarBotton tassselectedbutton = null;
        private ShortCutBarBotton videoselectedbutton = null;
        private ShortCutBarBotton Mbookselectedbutton = null;
        private ShortCutBarBotton OutReadselectedbutton = null;
        #endregion

        /// <summary>
        /// Loading dialog for the current download. item_DownloadClick creates it, and CloseLoading
        /// closes it and sets it back to null. Because of that null check, the failure path and the
        /// service's DownLoadingEvent can both call CloseLoading.
        /// </summary>
        private OpenBookDlg _loading = null;
        /// <summary>
        /// _searchingworker is the worker whose search is running or ran last. _waitworker is the
        /// worker that runs next. When nothing is queued, both refer to the same object.
        /// </summary>
        private BackgroundWorker _searchingworker = new BackgroundWorker();
        private BackgroundWorker _waitworker = new BackgroundWorker();
        /// <summary>
        /// Argument passed when thread_RunWorkerCompleted starts a queued worker. Page changes
        /// store the page index here, and every other request stores null, which means page 1.
        /// </summary>
        private object _waitargment = null;

        /// <summary>
        /// 管理初始化，销毁，用于子资源保存与销毁，注意初始化会清除以前数据。
        /// </summary>
        private UIState _uiState = new UIState();

        /// <summary>
        /// Parameter from the last LoadTassButton call. A non-null value makes the teaching-aid tab
        /// reset its type list to the default entry and open on the type button.
        /// </summary>
        string parme = null;

       
        public FrmCommidityInfoView(List<ListLabelVo> gradebookvo, List<ListLabelVo> gradevideovo,
                                    List<ListLabelVo> publishervo, List<ListLabelVo> subjectvo,
                                    List<ListLabelVo> typevo, List<ListLabelVo> booktypevo)
        {
            // These two workers only serve the first IsBusy check. The first request replaces both
            // of them.
            _searchingworker.WorkerSupportsCancellation = true;
            _waitworker.WorkerSupportsCancellation = true;
            // Assigned before Inital runs, because Inital calls LoadBookButton, which binds
            // gradeVo, publisherVo and subjectVo to the book lists straight away.
            gradeVo = gradebookvo;
            gradeVideoVo = gradevideovo;
            publisherVo = publishervo;
            subjectVo = subjectvo;
            typeVo = typevo;
            booktypeVo = booktypevo;
            
            this.InitializeComponent();
            // Runs after InitializeComponent, so the SongTi fonts replace the font the designer
            // gave the keyword box.
            SetFontForControl();
            LoadImage();
            // Inital builds the condition bar and selects its default button before Registor
            // attaches SelectedChanged and the tab handlers, so building the form starts no
            // search. The first search comes from InitalData.
            Inital();
            Registor();
            pagectrl.Size = new Size(280, 32);
            // The designer puts the pager at (385, 470) and the empty panel at (122, 432). These
            // calls move both to positions computed from the list's bounds.
            AdjustPageCtrl();
            AdjustEmptyPanel();
            // Visibility from the resource flags is applied before the branch hooks, so a ShowTab_
            // method has the last word on which tabs show.
            Setresource();

            // Must come before ShowTabMethod, since ShowTab_common2x reads _resHelper.
            ResHelper_Init();
            // The branch hook may select a different tab, but the condition bar keeps the book
            // filters Inital built. The tab selected here only sets the type code of the first
            // search.
            ShowDataMethod();
            ShowTabMethod();
        }
        #region 执行方案
  

        /// <summary>
        /// Tab labels use a 14 pt SongTi font and the keyword box a 12 pt one, all supplied by
        /// FontHelper.Instance.
        /// </summary>
        private void SetFontForControl()
        {
            Mbookbtn.Font= FontHelper.Instance.SongTiFont(14,FontStyle.Regular);
            OutSideReadbtn.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
            keyWrodCtrl.Font= FontHelper.Instance.SongTiFont(12, FontStyle.Regular);
            videoBtn.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
            tassBtn.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
            bookBtn.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
        }
        /// <summary>
        /// 重新加载，
        /// </summary>
        public void Reload()
        {
            // Nothing to redo when the last search succeeded. Otherwise the search is repeated at
            // the remembered page.
            if (!_isneedsearch)
            {
                return;
            }
            // Runs on the caller's thread. When called from the UI thread, PageRefreshShop builds
            // the page directly without Invoke, and the call returns only after the page is shown
            // or the search fails.
            if (!SearchCommidity(_searchIndex))
                OnNetworkError();
        }
        /// <summary>
        /// Builds the textbook filter bar and marks the textbook tab selected. Adjust then runs on
        /// every tab button, after the selection has been set.
        /// </summary>
        private void Inital()
        {
            btnClose.Visible = false;
            btnMax.Visible = false;
            btnMin.Visible = false;
            this.BackColor = Color.FromArgb(255, 255, 255);
            LoadBookButton();
            bookBtn.Selected = true;
            videoBtn.Adjust();
            bookBtn.Adjust();
            tassBtn.Adjust();
            Mbookbtn.Adjust();
            OutSideReadbtn.Adjust();
            
        }
        
        /// <summary>
        /// Recreates the three book lists and binds all five lists in one pass, without going
        /// through _uiState.
        /// </summary>
        private void initLayListData()
        {
            gradelist_book = null; gradelist_book = new FlowLayoutList();
            publisherlist_book = null; publisherlist_book = new FlowLayoutList();
            subjectlist_book = null; subjectlist_book = new FlowLayoutList();
            gradelist_book.DataSource=gradeVo;
            publisherlist_book.DataSource=publisherVo;
            subjectlist_book.DataSource=subjectVo;
            typelist_tass.DataSource = typeVo;
            booktypelist_outread.DataSource = booktypeVo;
            // DoEvents processes queued window messages, so other handlers, such as a tab click or
            // a paint, can run before this method returns.
            Application.DoEvents();
        }
        #endregion

        #region 绑定图片
        /// <summary>
        /// The five tab buttons share one pair of selected and normal images. UnloadImage clears
        /// every image set here when the form closes.
        /// </summary>
        private void LoadImage()
        { 
            conditionBar.TopImage = ImageResource.shop_shortcutbar_top;
            conditionBar.BottomImage = ImageResource.shop_shortcutbar_bottom;
            conditionBar.SelectImage = ImageResource.shop_arrow_select;
            conditionBar.LostImage = ImageResource.shop_arrow_up;

            bookBtn.SelectedImage = ImageResource.shop_shopbotton_select;
            bookBtn.NormalImage = ImageResource.shop_shopbotton_up;
            tassBtn.SelectedImage = ImageResource.shop_shopbotton_select;
            tassBtn.NormalImage = ImageResource.shop_shopbotton_up;
            videoBtn.SelectedImage = ImageResource.shop_shopbotton_select;
            videoBtn.NormalImage = ImageResource.shop_shopbotton_up;
            Mbookbtn.SelectedImage = ImageResource.shop_shopbotton_select;
            Mbookbtn.NormalImage = ImageResource.shop_shopbotton_up;
            OutSideReadbtn.SelectedImage = ImageResource.shop_shopbotton_select;
            OutSideReadbtn.NormalImage = ImageResource.shop_shopbotton_up;
        }

        /// <summary>
        /// Sets every image reference assigned in LoadImage back to null, so the controls no longer
        /// point at the shared resource images after closing.
        /// </summary>
        private void UnloadImage()
        {
            conditionBar.TopImage = null;
            conditionBar.BottomImage = null;
            conditionBar.SelectImage = null;
            conditionBar.LostImage = null;

            bookBtn.SelectedImage = null;
            bookBtn.NormalImage = null;
            tassBtn.SelectedImage = null;
            tassBtn.NormalImage = null;
            videoBtn.SelectedImage = null;
            videoBtn.NormalImage = null;
            Mbookbtn.SelectedImage = null;
            Mbookbtn.NormalImage = null;
            OutSideReadbtn.SelectedImage = null;
            OutSideReadbtn.NormalImage = null;
        }
        #endregion

        #region 事件绑定反绑定

        /// <summary>
        /// UnRegistor removes exactly this set of handlers, one for one. Any handler added here
        /// needs a matching removal there.
        /// </summary>
        private void Registor()
        {
            bookBtn.MouseDown += new MouseEventHandler(bookBtn_MouseDown);
            tassBtn.MouseDown += new MouseEventHandler(tassBtn_MouseDown);
            videoBtn.MouseDown += new MouseEventHandler(videoBtn_MouseDown);
            Mbookbtn.MouseDown += new MouseEventHandler(Mbookbtn_MouseDown);
            this.SizeChanged += new EventHandler(commidityList_SizeChanged);
            OutSideReadbtn.MouseDown += new MouseEventHandler(OutSideReadbtn_MouseDown);
            pagectrl.SizeChanged += new EventHandler(pagectrl_SizeChanged);
            this.Load += new EventHandler(FrmCommidityInfoView_Load);

            conditionBar.SelectedChanged += new EventHandler<ConditionArg>(conditionBar_SelectedChanged);
            pagectrl.PageChanged += new EventHandler<PageChangedArg>(pagectrl_PageChanged);
            this.Paint += new PaintEventHandler(FrmCommidityInfoView_Paint);
            // ButtonSelected feeds the per-tab memory that the Load*Button methods read when a tab
            // is reopened.
            conditionBar.ButtonSelected += new EventHandler<ButtonSelectedArg>(conditionBar_ButtonSelected);

            // The service raises these from its download code. DownLoadBook and CloseLoading
            // switch to the UI thread themselves when needed.
            _service.DownLoadingEvent += new EventHandler<EventArgs>(_service_DownLoadingEvent);
            _service.DownloadBookEvent += new EventHandler<DownloadForShopEventArgs>(_service_DownloadBookEvent);
            this.FormClosing += new FormClosingEventHandler(FrmCommidityInfoView_FormClosing);

            keyWrodCtrl.KeywordSearch += new EventHandler<KeywordSearchArgs>(keyWrodCtrl_KeywordSearch);
        }
        private void UnRegistor()
        {
            // Removing with a fresh delegate works because delegates compare equal by target and
            // method.
            bookBtn.MouseDown -= new MouseEventHandler(bookBtn_MouseDown);
            tassBtn.MouseDown -= new MouseEventHandler(tassBtn_MouseDown);
            videoBtn.MouseDown -= new MouseEventHandler(videoBtn_MouseDown);
            Mbookbtn.MouseDown -= new MouseEventHandler(Mbookbtn_MouseDown);
            this.SizeChanged -= new EventHandler(commidityList_SizeChanged);
            OutSideReadbtn.MouseDown -= new MouseEventHandler(OutSideReadbtn_MouseDown);
            pagectrl.SizeChanged -= new EventHandler(pagectrl_SizeChanged);
            this.Load -= new EventHandler(FrmCommidityInfoView_Load);

            conditionBar.SelectedChanged -= new EventHandler<ConditionArg>(conditionBar_SelectedChanged);
            pagectrl.PageChanged -= new EventHandler<PageChangedArg>(pagectrl_PageChanged);
            this.Paint -= new PaintEventHandler(FrmCommidityInfoView_Paint);
            conditionBar.ButtonSelected -= new EventHandler<ButtonSelectedArg>(conditionBar_ButtonSelected);

            _service.DownLoadingEvent -= new EventHandler<EventArgs>(_service_DownLoadingEvent);
            this.FormClosing -= new FormClosingEventHandler(FrmCommidityInfoView_FormClosing);
            _service.DownloadBookEvent -= new EventHandler<DownloadForShopEventArgs>(_service_DownloadBookEvent);
        }

        #endregion
        /// <summary>
        /// 初始化数据，讲数据先检索一遍
        /// </summary>
        public void InitalData()
        {
            // Unlike the worker searches, this runs SearchCommidity on the caller's thread. It
            // blocks until the first page is shown or the search has failed.
            _logger.DebugFormat("商城查询============>");
            if (!SearchCommidity())
                OnNetworkError();
        }

        #region pagectrl负责调整位置，使其一直位于列表的下面
        private void AdjustPageCtrl()
        {
            // Centres the pager under the list and keeps it 26 px above the form's bottom edge.
            // With list X 291 and width 488, pager 280 x 32 and form height 528: X = (488 - 280) /
            // 2 + 291 = 395, and Y = 528 - 32 - 26 = 470.
            pagectrl.Location = new Point((commidityList.Width - pagectrl.Width) / 2 + commidityList.Location.X,
                                                   this.Height - pagectrl.Height - 26);
            pagectrl.Refresh();
        }
        #endregion

        #region emptypanel
        private void AdjustEmptyPanel()
        {
            // Centres the empty panel inside the list area. With the list at (291, 47) sized 488 x
            // 387 and the panel 314 x 70: X = 87 + 291 = 378, and Y = 158 + 47 = 205, since
            // integer division drops the half pixel.
            emptyPanel.Location = new Point((commidityList.Width - emptyPanel.Width) / 2 + commidityList.Location.X,
                                                  (commidityList.Height - emptyPanel.Height) / 2 + commidityList.Location.Y);
            emptyPanel.AdjustControl();
        }
        #endregion

        #region 查询商品列表
        /// <summary>
        /// 查商品
        /// </summary>
        /// <param name="index"></param>
        private bool SearchCommidity(int index = 1)
        {
            // The search is marked pending before anything else and cleared only after a result
            // arrives. Reload therefore repeats the search at the same page after an offline or
            // failed attempt.
            _isneedsearch = true;
            _searchIndex = index;
            // When offline, no request is sent and the method returns false. Every caller shown
            // turns false into NetworkError.
            if (AppCore.MyApp.NetworkContext.CurrentNetworkState == AppCore.NetworkStatFlag.ONLINE)
            {
                #region 添加数据
                // Filter values start as null. Each tab branch fills only the values its query
                // needs.
                ListLabelVo gradevo = null;
                ListLabelVo publishvo = null;
                ListLabelVo subjectvo = null;
                ListLabelVo typevo = null;
                // Starts as id -1, the same id the other "全部" entries use. Only the teaching-aid
                // branch replaces it.
                ListLabelVo allbooktype = new ListLabelVo("-1", "全部类型");
                string keyword = string.Empty;
                // Type codes: 1 for bookBtn, 24 for tassBtn, 3 for videoBtn, 2 for Mbookbtn, 1200
                // for OutSideReadbtn. PageRefreshShop maps the same numbers to item styles, so
                // both places must change together. With no tab selected, the type stays 1 and the
                // filter values stay null.
                int _commitytype = 1;
                
                #endregion
                #region 根据销售类型填数据
                // The tabs are tested in this order and the first selected one wins. If more than
                // one flag is set, the earlier tab decides the type code and filters.
                if (bookBtn.Selected)
                {
                    _commitytype = 1;
                    gradevo = conditionBar.GetBottonValue(gradebtn);
                    publishvo = conditionBar.GetBottonValue(publisherbtn);
                    subjectvo = conditionBar.GetBottonValue(subjectbtn);
                    keyword = keyWrodCtrl.Text;
                }
                else if (tassBtn.Selected)
                {
                    _commitytype = 24;
                    gradevo = conditionBar.GetBottonValue(gradebtn);
                    publishvo = conditionBar.GetBottonValue(publisherbtn);
                    subjectvo = conditionBar.GetBottonValue(subjectbtn);
                    // In the ALVORIO_TEACHTEST branch the type filter is fixed to id 904 instead
                    // of the bar's type selection.
                    if (GlobalVariant.Instance.ProductProject.BranchType == BranchType.ALVORIO_TEACHTEST)
                    {
                        // This value reaches the service only through the final else below. If the
                        // resource flags select 470 or 904, it is not sent.
                        allbooktype = new ListLabelVo("904", "习题集");
                    }
                    else
                        allbooktype = conditionBar.GetBottonValue(typebtn);
                    keyword = keyWrodCtrl.Text;
                }
                else if (videoBtn.Selected)
                {
                    _commitytype = 3;
                    gradevo = conditionBar.GetBottonValue(gradebtn);
                    subjectvo = conditionBar.GetBottonValue(subjectbtn);
                    publishvo = conditionBar.GetBottonValue(publisherbtn);
                    keyword = keyWrodCtrl.Text;
                }
                else if (Mbookbtn.Selected)
                {
                    _commitytype = 2;
                    gradevo = conditionBar.GetBottonValue(gradebtn);
                    subjectvo = conditionBar.GetBottonValue(subjectbtn);
                    publishvo = conditionBar.GetBottonValue(publisherbtn);
                    keyword = keyWrodCtrl.Text;
                }

                else if (OutSideReadbtn.Selected)
                {
                    // Extra reading filters by book type only. Grade, subject and publisher are
                    // sent as -1, the same id the "全部" entries use.
                    _commitytype = 1200;// 拼多媒体的图书的接口
                    typevo = conditionBar.GetBottonValue(booktypebtn);
                    gradevo = new ListLabelVo("-1", "全部年级");
                    subjectvo = new ListLabelVo("-1", "全部科目");
                    publishvo = new ListLabelVo("-1", "全部出版社");
                    keyword = keyWrodCtrl.Text;
                }
                #endregion

                // Every branch below assigns rev. The request is a plain call on the current
                // thread, so a worker waits here until the service answers.
                ShopCommidityModel rev ;

                // The last argument is a type filter. For 24 and 3 it becomes a fixed id when
                // exactly one of the two resource flags is on. When both flags or neither are on,
                // 24 falls back to the selected type id and 3 sends an empty filter.
                if (_commitytype == 24)
                {
                    if (GlobalVariant.Instance.ProductProject.Resource.contentSXmove_bookShopVisible == true && GlobalVariant.Instance.ProductProject.Resource.contentxitiji_bookShopVisible == false)
                    {
                        // The start and end times come from DateTime.Now ticks taken around the
                        // call, so the logged span covers the whole request, including network
                        // time.
                        TimeSpan dtstart = new TimeSpan(DateTime.Now.Ticks); 
                        rev = _service.GetCommidityFromShop(gradevo, publishvo, subjectvo, _commitytype, pagenum, index, keyword,470.ToString());
                        TimeSpan dtend = new TimeSpan(DateTime.Now.Ticks);
                        // This logs the Minutes, Seconds and Milliseconds parts of the elapsed
                        // time, not totals. For example, 61,250 ms logs as 1分:1秒:250毫秒, and any
                        // whole hours are left out.
                        _logger.Info(string.Format("书城查询花费时间：{0}分:{1}秒:{2}毫秒", dtend.Subtract(dtstart).Minutes, dtend.Subtract(dtstart).Seconds, dtend.Subtract(dtstart).Milliseconds));
                    }
                    else if (GlobalVariant.Instance.ProductProject.Resource.contentxitiji_bookShopVisible == true && GlobalVariant.Instance.ProductProject.Resource.contentSXmove_bookShopVisible == false)
                    {
                        TimeSpan dtstart = new TimeSpan(DateTime.Now.Ticks); 
                        rev = _service.GetCommidityFromShop(gradevo, publishvo, subjectvo, _commitytype, pagenum, index, keyword, 904.ToString());
                        TimeSpan dtend = new TimeSpan(DateTime.Now.Ticks);
                        _logger.Info(string.Format("书城查询花费时间：{0}分:{1}秒:{2}毫秒", dtend.Subtract(dtstart).Minutes, dtend.Subtract(dtstart).Seconds, dtend.Subtract(dtstart).Milliseconds));
                    }
                    else
                    { 
                        TimeSpan dtstart = new TimeSpan(DateTime.Now.Ticks); 
                        rev = _service.GetCommidityFromShop(gradevo, publishvo, subjectvo, _commitytype, pagenum, index,keyword, allbooktype.Id);
                        TimeSpan dtend = new TimeSpan(DateTime.Now.Ticks);
                        _logger.Info(string.Format("书城查询花费时间：{0}分:{1}秒:{2}毫秒", dtend.Subtract(dtstart).Minutes, dtend.Subtract(dtstart).Seconds, dtend.Subtract(dtstart).Milliseconds));
                    }

                }
                else if (_commitytype == 3)
                {
                    // Same split as the teaching-aid case. Only the video flag set alone picks
                    // 198, only the other flag set alone picks 806, and any other combination
                    // sends an empty filter.
                    if (GlobalVariant.Instance.ProductProject.Resource.contentBDWX_bookShopVisible == true && GlobalVariant.Instance.ProductProject.Resource.contentWKO_bookShopVisible == false)
                    {
                        TimeSpan dtstart = new TimeSpan(DateTime.Now.Ticks); 
                        rev = _service.GetCommidityFromShop(gradevo, publishvo, subjectvo, _commitytype, pagenum, index, keyword,198.ToString());
                        TimeSpan dtend = new TimeSpan(DateTime.Now.Ticks);
                        _logger.Info(string.Format("书城查询花费时间：{0}分:{1}秒:{2}毫秒", dtend.Subtract(dtstart).Minutes, dtend.Subtract(dtstart).Seconds, dtend.Subtract(dtstart).Milliseconds));
                    }
                    else if (GlobalVariant.Instance.ProductProject.Resource.contentWKO_bookShopVisible == true && GlobalVariant.Instance.ProductProject.Resource.contentBDWX_bookShopVisible == false)
                    {
                        TimeSpan dtstart = new TimeSpan(DateTime.Now.Ticks); 
                        rev = _service.GetCommidityFromShop(gradevo, publishvo, subjectvo, _commitytype, pagenum, index, keyword, 806.ToString());
                        TimeSpan dtend = new TimeSpan(DateTime.Now.Ticks);
                        _logger.Info(string.Format("书城查询花费时间：{0}分:{1}秒:{2}毫秒", dtend.Subtract(dtstart).Minutes, dtend.Subtract(dtstart).Seconds, dtend.Subtract(dtstart).Milliseconds));

                    }
                    else
                    { 
                        TimeSpan dtstart = new TimeSpan(DateTime.Now.Ticks); 
                        rev = _service.GetCommidityFromShop(gradevo, publishvo, subjectvo, _commitytype, pagenum, index, keyword,"");
                        TimeSpan dtend = new TimeSpan(DateTime.Now.Ticks);
                        _logger.Info(string.Format("书城查询花费时间：{0}分:{1}秒:{2}毫秒", dtend.Subtract(dtstart).Minutes, dtend.Subtract(dtstart).Seconds, dtend.Subtract(dtstart).Milliseconds));
                    }
                }
                  else if(_commitytype ==1200)
                    {
                        TimeSpan dtstart= new TimeSpan(DateTime.Now.Ticks);
                        // Extra reading and the fallback branch both send an empty type filter as
                        // the last argument.
                        rev=_service.GetCommidityFromShop(gradevo,publishvo,subjectvo,_commitytype,pagenum,index,keyword,"");
                        TimeSpan dtend = new TimeSpan(DateTime.Now.Ticks);
                        _logger.Info(string.Format("书城查询花费时间：{0}分:{1}秒:{2}毫秒", dtend.Subtract(dtstart).Minutes, dtend.Subtract(dtstart).Seconds, dtend.Subtract(dtstart).Milliseconds));
                    }
                else
                { 
                    TimeSpan dtstart = new TimeSpan(DateTime.Now.Ticks);
                    rev = _service.GetCommidityFromShop(gradevo, publishvo, subjectvo, _commitytype, pagenum, index, keyword,"");
                    TimeSpan dtend = new TimeSpan(DateTime.Now.Ticks);
                    _logger.Info(string.Format("书城查询花费时间：{0}分:{1}秒:{2}毫秒", dtend.Subtract(dtstart).Minutes, dtend.Subtract(dtstart).Seconds, dtend.Subtract(dtstart).Milliseconds));
                }
                // Starts the clock for the display step, measured apart from the request.
                TimeSpan dt2s=new TimeSpan(DateTime.Now.Ticks);

                if (rev != null)
                {
                    // A missing pageData counts as zero, which shows the empty panel.
                    int countNum = rev.pageData == null ? 0 : rev.pageData._APP_P_COUNT;
                    // countNum goes to the pager as its total. When this runs on a worker, the
                    // call waits until the UI thread has built the page.
                    PageRefreshShop(countNum, index, rev, _commitytype);//刷新页面
                   
                    // Cleared only here, so a null result leaves the search pending for Reload.
                    _isneedsearch = false;
                    TimeSpan dt3s = new TimeSpan(DateTime.Now.Ticks);
                    _logger.Info(string.Format("书城展现部分花费时间：{0}分:{1}秒:{2}毫秒", dt3s.Subtract(dt2s).Minutes, dt3s.Subtract(dt2s).Seconds, dt3s.Subtract(dt2s).Milliseconds));
                    return true;
                }
                else
                {
                    TimeSpan dt3s = new TimeSpan(DateTime.Now.Ticks);
                    _logger.Info(string.Format("书城展现部分花费时间：{0}分:{1}秒:{2}毫秒", dt3s.Subtract(dt2s).Minutes, dt3s.Subtract(dt2s).Seconds, dt3s.Subtract(dt2s).Milliseconds));
                    return false;
                }
            }
            return false;                      
        }
        #endregion
        #region 做事件驱动，具体处理全中避免阻塞
        private void initBookAction()
        {

            gradelist_book = null; gradelist_book = new FlowLayoutList();
            publisherlist_book = null; publisherlist_book = new FlowLayoutList();
            subjectlist_book = null; subjectlist_book = new FlowLayoutList();

            // The three filter lists are recreated before caching, so this must run before
            // AddBotton receives them. The cached action itself only binds the data.
            _uiState.AddCache("book", () =>
             {
                 gradelist_book.DataSource = gradeVo;
                 publisherlist_book.DataSource = publisherVo;
                 subjectlist_book.DataSource = subjectVo;
             });
        }
        /// <summary>
        /// Caches the binding of the teaching-aid type list. typelist_tass keeps the instance its
        /// field initialiser created.
        /// </summary>
        private void initTassAction()
        {
            _uiState.AddCache("tass", () =>
            {
                typelist_tass.DataSource = typeVo;
            });
        }
        /// <summary>
        /// Caches the binding of the extra-reading list under "mulitebook". LoadOutReadButton is
        /// the only caller that passes this key to createLeftListData.
        /// </summary>
        private void initMulitebookAction()
        {
            _uiState.AddCache("mulitebook", () =>
            {
                booktypelist_outread.DataSource = booktypeVo;
            });
        }

        /// <summary>
        /// Builds a tab's filter lists once per form. A key already held by _uiState is left alone,
        /// so later tab switches keep the existing lists and their selections. An unknown key
        /// registers nothing before ExcuteCache is called.
        /// </summary>
        private void createLeftListData(string key)
        {
            if (_uiState.Exist(key))
            {
                return;
            }
            switch (key)
            {
                case "book": initBookAction(); break;
                case "tass": initTassAction(); break;
                case "mulitebook": initMulitebookAction(); break;
                default: break;
            }
            _uiState.ExcuteCache(key);
        }


        #endregion

        #region 加载工具栏中的按钮列表

        /// <summary>
        /// Rebuilds the bar for the textbook tab: clear it, bind the lists the first time only, add
        /// the three buttons with their lists, colour the bar, style the buttons, then reselect
        /// one. Inital calls it during construction and bookBtn_MouseDown calls it on a click.
        /// </summary>
        public void LoadBookButton()
        {
            conditionBar.Clear();
            createLeftListData("book");
            conditionBar.AddBotton(gradebtn, gradelist_book);
            conditionBar.AddBotton(publisherbtn, publisherlist_book);
            conditionBar.AddBotton(subjectbtn, subjectlist_book);

            // Every tab uses these bar colours except the teaching-aid tab, which uses the lighter
            // selected-text colour (51, 180, 228).
            conditionBar.BackgroundColor = Color.FromArgb(249, 249, 249);
            conditionBar.BoardColor = Color.FromArgb(204, 204, 204);
            conditionBar.SelectedTextColor = Color.FromArgb(0, 153, 204);
            conditionBar.LostTextColor = Color.FromArgb(38, 38, 38);

            // Styles follow position: the first button is TOP, the last is BOTTOM, and any between
            // them are CENTER.
            gradebtn.Style = ShortCutBottonStyle.TOP;
            publisherbtn.Style = ShortCutBottonStyle.CENTER;
            subjectbtn.Style = ShortCutBottonStyle.BOTTOM;

            // Restores the condition button last chosen on this tab, or grade the first time.
            if (bookselectedbutton == null)
                gradebtn.Selected = true;
            else
                bookselectedbutton.Selected = true;
        }

        public void LoadMBookButton()
        {
            conditionBar.Clear();
            // Reuses the book filter lists without calling createLeftListData. They exist because
            // the constructor always runs LoadBookButton first. Grade, publisher and subject
            // selections are therefore shared with the textbook, teaching-aid and video tabs.
            conditionBar.AddBotton(gradebtn, gradelist_book);
            conditionBar.AddBotton(publisherbtn, publisherlist_book);
            conditionBar.AddBotton(subjectbtn, subjectlist_book);

            conditionBar.BackgroundColor = Color.FromArgb(249, 249, 249);
            conditionBar.BoardColor = Color.FromArgb(204, 204, 204);
            conditionBar.SelectedTextColor = Color.FromArgb(0, 153, 204);
            conditionBar.LostTextColor = Color.FromArgb(38, 38, 38);

            gradebtn.Style = ShortCutBottonStyle.TOP;
            publisherbtn.Style = ShortCutBottonStyle.CENTER;
            subjectbtn.Style = ShortCutBottonStyle.BOTTOM;

            if (Mbookselectedbutton == null)
                gradebtn.Selected = true;
            else
                Mbookselectedbutton.Selected = true;
        }
        /// <summary>
        /// Extra reading has a single condition button, book type, backed by its own list instead
        /// of the shared book lists.
        /// </summary>
        public void LoadOutReadButton()
        {
            conditionBar.Clear();
            createLeftListData("mulitebook");
            conditionBar.AddBotton(booktypebtn, booktypelist_outread);

            conditionBar.BackgroundColor = Color.FromArgb(249, 249, 249);
            conditionBar.BoardColor = Color.FromArgb(204, 204, 204);
            conditionBar.SelectedTextColor = Color.FromArgb(0, 153, 204);
            conditionBar.LostTextColor = Color.FromArgb(38, 38, 38);

            // With only one button on the bar, that button is styled TOP and no button is BOTTOM.
            booktypebtn.Style = ShortCutBottonStyle.TOP;

            if (OutReadselectedbutton == null)
                booktypebtn.Selected = true;
            else
                OutReadselectedbutton.Selected = true;
        }
        /// <summary>
        /// Teaching-aid tab: the three shared book lists plus the type list. tassBtn_MouseDown
        /// passes null, which skips the type-list reset.
        /// </summary>
        public void LoadTassButton(string parmev =null)
        {
            // parme is overwritten on every call, so a later call with null drops the earlier
            // parameter.
            parme = parmev;
            conditionBar.Clear();
            createLeftListData("tass");
            conditionBar.AddBotton(gradebtn, gradelist_book);
            conditionBar.AddBotton(publisherbtn, publisherlist_book);
            conditionBar.AddBotton(subjectbtn, subjectlist_book);
            // With a parameter, the type list's current selection is cleared and default 3 is
            // selected. This requires a selected item present in DataSource, matched by hash code,
            // and panel controls in DataSource order.
            if(parme!=null)
            {
                int indexnum=typelist_tass.DataSource.FindIndex(a => a.GetHashCode() ==
                       typelist_tass.SelectedItem.GetHashCode());
              (typelist_tass.panel.Controls[indexnum] as ListLabel).Selected=false;
              typelist_tass.SelectDefault(3);
            }
            // typebtn is added after the reset, so the bar shows the type list with its new
            // default selection.
            conditionBar.AddBotton(typebtn, typelist_tass);

            conditionBar.BackgroundColor = Color.FromArgb(249, 249, 249);
            conditionBar.BoardColor = Color.FromArgb(204, 204, 204);
            conditionBar.SelectedTextColor = Color.FromArgb(51, 180, 228);
            conditionBar.LostTextColor = Color.FromArgb(38, 38, 38);

            gradebtn.Style = ShortCutBottonStyle.TOP;
            publisherbtn.Style = ShortCutBottonStyle.CENTER;
            subjectbtn.Style = ShortCutBottonStyle.CENTER;
            // With four buttons, subject moves to CENTER and type takes the BOTTOM style.
            typebtn.Style = ShortCutBottonStyle.BOTTOM;

            // With no remembered button, the type button opens when a parameter was given, and
            // grade opens otherwise.
            if (tassselectedbutton == null)
                if(parme!=null)
                {
                   typebtn.Selected=true; 
                }
                else
                {
            gradebtn.Selected = true;
                }
            else
                tassselectedbutton.Selected = true;
        }
        public void LoadVideoButton()
        {

            conditionBar.Clear();
            // Same shared filter lists as LoadMBookButton.
            conditionBar.AddBotton(gradebtn, gradelist_book);
            conditionBar.AddBotton(publisherbtn, publisherlist_book);
            conditionBar.AddBotton(subjectbtn, subjectlist_book);

            conditionBar.BackgroundColor = Color.FromArgb(249, 249, 249);
            conditionBar.BoardColor = Color.FromArgb(204, 204, 204);
            conditionBar.SelectedTextColor = Color.FromArgb(0, 153, 204);
            conditionBar.LostTextColor = Color.FromArgb(38, 38, 38);

            gradebtn.Style = ShortCutBottonStyle.TOP;
            publisherbtn.Style = ShortCutBottonStyle.CENTER;
            subjectbtn.Style = ShortCutBottonStyle.BOTTOM;

            // The video tab keeps its own remembered button, even though its lists and their
            // selections are shared with other tabs.
            if (videoselectedbutton == null)
                gradebtn.Selected = true;
            else
                videoselectedbutton.Selected = true;
        }
        #endregion

        #region 查询检索数据
        private void SearchDataLoad(object data)
        {
            // No page argument is passed, so every tab, filter or keyword change searches from
            // page 1.
            if (!SearchCommidity())
                OnNetworkError();
        }

        /// <summary>
        /// index arrives as a boxed int from the page worker. Convert.ToInt32 turns a null argument
        /// into 0.
        /// </summary>
        private void SearchDataLoadEx(object index)
        {
            if (!SearchCommidity(Convert.ToInt32(index)))
                OnNetworkError();
        }
        /// <summary>
        /// Only switches the tab flags and clears the keyword. The condition bar is not rebuilt and
        /// no search starts here.
        /// </summary>
        public void ToTassView()
        {
            tassBtn.Selected = true;
            bookBtn.Selected = false;
            videoBtn.Selected = false;
            Mbookbtn.Selected = false;
            OutSideReadbtn.Selected = false;
            keyWrodCtrl.Text = string.Empty;
        }
        public void ToVideoView()
        {
            // Same flag switch as ToTassView, selecting the video tab and clearing the keyword.
            tassBtn.Selected = false;
            bookBtn.Selected = false;
            videoBtn.Selected = true;
            Mbookbtn.Selected = false;
            OutSideReadbtn.Selected = false;
            keyWrodCtrl.Text = string.Empty;
        }
        public void ToMbookView()
        {
            // Same flag switch as ToTassView, selecting the multimedia tab.
            tassBtn.Selected = false;
            bookBtn.Selected = false;
            videoBtn.Selected = false;
            Mbookbtn.Selected = true;
            OutSideReadbtn.Selected = false;
            keyWrodCtrl.Text = string.Empty;
        }
        public void ToOurReadView()
        {
            // Same flag switch as ToTassView, selecting the extra-reading tab.
            tassBtn.Selected = false;
            bookBtn.Selected = false;
            videoBtn.Selected = false;
            Mbookbtn.Selected = false;
            OutSideReadbtn.Selected = true;
            keyWrodCtrl.Text = string.Empty;
        }
        #endregion
        #region 下载书籍的事件
        private void item_DownloadClick(object sender, DownloadArg e)
        {
            // The dialog is assigned before the worker starts, so CloseLoading on that worker
            // finds it.
            _loading = new OpenBookDlg("正在加载");
            _loading.StartPosition = FormStartPosition.CenterScreen;
            _loading.TopMost = true;
            // This worker stays outside the _searchingworker queue, so a download can run at the
            // same time as a search.
            BackgroundWorker thread = new BackgroundWorker();
            thread.DoWork += new DoWorkEventHandler(thread_download);
            thread.RunWorkerAsync(e);
            // ShowDialog holds this handler in a modal loop. The worker's Invoke calls, which
            // close the dialog or show a message, are processed by that loop.
            _loading.ShowDialog();
        }

        /// <summary>
        /// Completion handler shared by every search worker. Each worker is started from the UI
        /// thread, so this handler runs there too, and the two fields are only swapped on that
        /// thread. If another request was queued while the search ran, _waitworker differs from
        /// _searchingworker, so the queued worker is promoted and started with the argument saved
        /// for it. Only the last queued request survives: each new click overwrites _waitworker and
        /// _waitargment, so requests queued in between are dropped. When both fields point at the
        /// same worker, nothing further starts.
        /// </summary>
        private void thread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!object.ReferenceEquals(_searchingworker,_waitworker))
            {
                // Example: page 1 is loading when the user clicks page 2 and then page 3.
                // _waitworker ends up as the page-3 worker with _waitargment 3, so when page 1
                // completes only page 3 is searched.
                _searchingworker = _waitworker;
                // The promoted worker has this same completion handler, so when it finishes it
                // checks in turn for a newer queued request.
                _waitworker.RunWorkerAsync(_waitargment);
            }
        }

        /// <summary>
        /// Worker body for downloads. The DownloadArg that item_DownloadClick passed to
        /// RunWorkerAsync arrives as e.Argument.
        /// </summary>
        private void thread_download(object sender, DoWorkEventArgs e)
        {
            DownLoadDataing(e.Argument);
        }

        #endregion

        #region 打开书籍的预览窗口
        /// <summary>
        /// Forwards the item's commodity id to this form's NavToBookEvent.
        /// </summary>
        private void item_NavToBookEvent(object sender, NavBookPageEventArg e)
        {
            OnNavToBookEvent(e.CommidityId);
        }
        #endregion

        private void pagectrl_SizeChanged(object sender, EventArgs e)
        {
            // The DesignMode check stops the pager from being repositioned while the form is open
            // in the designer.
            if (!DesignMode)
                AdjustPageCtrl();
        }

        private void videoBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left click switches tabs. Any other button returns before flags, bar or
            // search change.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            bookBtn.Selected = false;
            tassBtn.Selected = false;
            Mbookbtn.Selected = false;
            OutSideReadbtn.Selected = false;
            LoadVideoButton();


            // SearchCommidity reads the tab flags, filters and keyword when the worker runs, not
            // when it is queued, so a queued worker uses the choices current at its start.
            BackgroundWorker thread = new BackgroundWorker();
            thread.DoWork += new DoWorkEventHandler(thread_searddata);
            thread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(thread_RunWorkerCompleted);
            thread.WorkerSupportsCancellation = true;
            // A search is still running, so this worker is parked as the pending one instead of
            // being started. CancelAsync only raises a flag. The DoWork handlers here never read
            // CancellationPending, so the running search finishes and shows its page before
            // thread_RunWorkerCompleted starts the pending worker.
            if (_searchingworker.IsBusy)
            {
                _waitargment = null;
                _waitworker = thread;
                _searchingworker.CancelAsync();
            }
            else
            {
                // Idle: both fields point at the new worker, so its completion sees them equal and
                // does not start it a second time.
                _waitargment = null;
                _searchingworker = thread;
                _waitworker = thread;
                thread.RunWorkerAsync();
            }
        }

        private void thread_searddata(object sender, DoWorkEventArgs e)
        {
            SearchDataLoad(e.Argument);
        }

        private void OutSideReadbtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Same sequence as videoBtn_MouseDown, for the extra-reading tab, whose bar has only
            // the book-type button.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            bookBtn.Selected = false;
            videoBtn.Selected = false;
            tassBtn.Selected = false;
            Mbookbtn.Selected = false;
            LoadOutReadButton();

            BackgroundWorker thread = new BackgroundWorker();
            thread.DoWork += new DoWorkEventHandler(thread_searddata);
            thread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(thread_RunWorkerCompleted);
            thread.WorkerSupportsCancellation = true;
            if (_searchingworker.IsBusy)
            {
                _waitargment = null;
                _waitworker = thread;
                _searchingworker.CancelAsync();
            }
            else
            {
                _waitargment = null;
                _searchingworker = thread;
                _waitworker = thread;
                thread.RunWorkerAsync();
            }
        }

        private void Mbookbtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Same sequence as videoBtn_MouseDown, for the multimedia tab, which shows the shared
            // book lists.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            bookBtn.Selected = false;
            videoBtn.Selected = false;
            tassBtn.Selected = false;
            OutSideReadbtn.Selected = false;
            LoadMBookButton();

            BackgroundWorker thread = new BackgroundWorker();
            thread.DoWork += new DoWorkEventHandler(thread_searddata);
            thread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(thread_RunWorkerCompleted);
            thread.WorkerSupportsCancellation = true;
            if (_searchingworker.IsBusy)
            {
                _waitargment = null;
                _waitworker = thread;
                _searchingworker.CancelAsync();
            }
            else
            {
                _waitargment = null;
                _searchingworker = thread;
                _waitworker = thread;
                thread.RunWorkerAsync();
            }
        }
        /// <summary>
        /// 打开习题集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tassBtn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            bookBtn.Selected = false;
            videoBtn.Selected = false;
            Mbookbtn.Selected = false;
            OutSideReadbtn.Selected = false;

            
            // Passing null resets parme, so a click opens the tab without resetting the type list,
            // on the remembered button or on grade.
            LoadTassButton(null);


            BackgroundWorker thread = new BackgroundWorker();
            thread.DoWork += new DoWorkEventHandler(thread_searddata);
            thread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(thread_RunWorkerCompleted);
            thread.WorkerSupportsCancellation = true;
            if (_searchingworker.IsBusy)
            {
                _waitargment = null;
                _waitworker = thread;
                _searchingworker.CancelAsync();
            }
            else
            {
                _waitargment = null;
                _searchingworker = thread;
                _waitworker = thread;
                thread.RunWorkerAsync();
            }
        }

        private void bookBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Same sequence as videoBtn_MouseDown, for the textbook tab. LoadBookButton skips
            // rebuilding the lists because "book" is already cached.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            tassBtn.Selected = false;
            videoBtn.Selected = false;
            Mbookbtn.Selected = false;
            OutSideReadbtn.Selected = false;

            LoadBookButton();

            BackgroundWorker thread = new BackgroundWorker();
            thread.DoWork += new DoWorkEventHandler(thread_searddata);
            thread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(thread_RunWorkerCompleted);
            thread.WorkerSupportsCancellation = true;
            if (_searchingworker.IsBusy)
            {
                _waitargment = null;
                _waitworker = thread;
                _searchingworker.CancelAsync();
            }
            else
            {
                _waitargment = null;
                _searchingworker = thread;
                _waitworker = thread;
                thread.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Hooked to the form's own SizeChanged in Registor. It re-centres the pager and the empty
        /// panel, then repaints so the border drawn in FrmCommidityInfoView_Paint follows the new
        /// size.
        /// </summary>
        private void commidityList_SizeChanged(object sender, EventArgs e)
        {
            AdjustPageCtrl();
            AdjustEmptyPanel();
            this.Refresh();
        }

        private void FrmCommidityInfoView_Load(object sender, EventArgs e)
        {
        }

        private void conditionBar_SelectedChanged(object sender, ConditionArg e)
        {
            // A filter change queues a page-1 search the same way the tab buttons do.
            BackgroundWorker thread = new BackgroundWorker();
            thread.DoWork += new DoWorkEventHandler(thread_searddata);
            thread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(thread_RunWorkerCompleted);
            thread.WorkerSupportsCancellation = true;
            if (_searchingworker.IsBusy)
            {
                _waitargment = null;
                _waitworker = thread;
                _searchingworker.CancelAsync();
            }
            else
            {
                _waitargment = null;
                _searchingworker = thread;
                _waitworker = thread;
                thread.RunWorkerAsync();
            }
        }

        private void pagectrl_PageChanged(object sender, PageChangedArg e)
        {           
            // Uses thread_searddataEx, so the chosen page is searched instead of page 1.
            BackgroundWorker thread = new BackgroundWorker();
            thread.DoWork += new DoWorkEventHandler(thread_searddataEx);
            thread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(thread_RunWorkerCompleted);
            thread.WorkerSupportsCancellation = true;
            if (_searchingworker.IsBusy)
            {
                // The page travels as the worker argument. It is also kept in _waitargment because
                // a queued worker is started later from thread_RunWorkerCompleted, which has only
                // that field to pass.
                _waitargment = e.Index;
                _waitworker = thread;
                _searchingworker.CancelAsync();
            }
            else
            {
                _waitargment = e.Index;
                _searchingworker = thread;
                _waitworker = thread;
                thread.RunWorkerAsync(e.Index);
            }
        }

        private void thread_searddataEx(object sender, DoWorkEventArgs e)
        {
            SearchDataLoadEx(e.Argument);
        }

        /// <summary>
        /// Tiles the shop background over the whole form, then draws the white content box and its
        /// grey border on top.
        /// </summary>
        private void FrmCommidityInfoView_Paint(object sender, PaintEventArgs e)
        {
            //背景色画刷
            TextureBrush backittexture = new TextureBrush(ImageResource.shop_background);
            e.Graphics.FillRectangle(backittexture, new Rectangle(0, 0, this.Width, this.Height));
            // The texture brush is disposed as soon as the fill is done.
            backittexture.Dispose();

            SolidBrush sb = new SolidBrush(Color.White);
            // White content area inset 30 px left and right, 46 px from the top and 46 + 48 = 94
            // px from the bottom. The four lines below trace its border. At 809 x 528 it sits at
            // (30, 46), sized 749 x 388.
            e.Graphics.FillRectangle(sb, new Rectangle(30, 46, this.Width - 2 * 30, this.Height - 46 - 46-48));//上、左、宽、高，
            sb.Dispose();

            // The four lines follow the box's edges clockwise from its top-left corner: top,
            // right, bottom, left.
            e.Graphics.DrawLine(new Pen(Color.FromArgb(204, 204, 204)), new Point(30,46), new Point(this.Width-30, 46));
            e.Graphics.DrawLine(new Pen(Color.FromArgb(204, 204, 204)), new Point(this.Width-30, 46), new Point(this.Width-30, this.Height-46-48));
            e.Graphics.DrawLine(new Pen(Color.FromArgb(204, 204, 204)), new Point(this.Width-30, this.Height - 46-48), new Point(30,this.Height - 46-48));
            e.Graphics.DrawLine(new Pen(Color.FromArgb(204, 204, 204)), new Point(30,this.Height - 46-48), new Point(30,46));

        }

        /// <summary>
        /// Remembers the pressed condition button under whichever tab is selected, checked in this
        /// order. Load*Button reads it back when that tab is reopened.
        /// </summary>
        private void conditionBar_ButtonSelected(object sender, ButtonSelectedArg e)
        {
            // When no tab flag is set, the pressed button is not remembered anywhere.
            if (bookBtn.Selected)
                bookselectedbutton = e.Button;
            else if (tassBtn.Selected)
                tassselectedbutton = e.Button;
            else if (videoBtn.Selected)
                videoselectedbutton = e.Button;
            else if (Mbookbtn.Selected)
                Mbookselectedbutton = e.Button;
            else if (OutSideReadbtn.Selected)
                OutReadselectedbutton = e.Button;
        }

        /// <summary>
        /// Handler for the service's DownloadBookEvent. DownLoadBook does the thread switch.
        /// </summary>
        private void _service_DownloadBookEvent(object sender, DownloadForShopEventArgs e)
        {
            DownLoadBook(e);
        }

        /// <summary>
        /// UnRegistor must run before DisposeRef, because it removes handlers from _service and
        /// DisposeRef then sets _service to null.
        /// </summary>
        private void FrmCommidityInfoView_FormClosing(object sender, FormClosingEventArgs e)
        {
            UnloadImage();
            UnRegistor();
            DisposeRef();
             ResHelper_Dispose();
        }
        /// <summary>
        /// 释放引用
        /// </summary>
        private void DisposeRef()
        {
            // The loading dialog is only dereferenced here, not closed.
            if (_loading != null)
                _loading = null;
            _service = null;

            // _uiState.Dispose releases the cached tab actions, and the field is cleared after it,
            // so a second call skips the dispose.
            if (_uiState != null)
                _uiState.Dispose();
            _uiState = null;
        }
        private void _service_DownLoadingEvent(object sender, EventArgs e)
        {
            // Does nothing when no loading dialog is open.
            if(_loading!=null)
            {
                CloseLoading();
            }
        }


        /// <summary>
        /// Queues a page-1 search the same way the tab buttons do. The keyword itself is read from
        /// keyWrodCtrl.Text when the search runs.
        /// </summary>
        private void keyWrodCtrl_KeywordSearch(object sender, KeywordSearchArgs e)
        {
            BackgroundWorker thread = new BackgroundWorker();
            thread.DoWork += new DoWorkEventHandler(thread_searddata);
            thread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(thread_RunWorkerCompleted);
            thread.WorkerSupportsCancellation = true;
            if (_searchingworker.IsBusy)
            {
                _waitargment = null;
                _waitworker = thread;
                _searchingworker.CancelAsync();
            }
            else
            {
                _waitargment = null;
                _searchingworker = thread;
                _waitworker = thread;
                thread.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Runs on a worker. On failure the loading dialog is closed here. Otherwise, closing is
        /// left to the service's DownLoadingEvent.
        /// </summary>
        private void DownLoadDataing(object obj)
        {
            // The cast requires the worker argument to be the DownloadArg passed in by
            // item_DownloadClick.
            DownloadArg arg = (DownloadArg)obj;
            //下载的是整本书：              
            if (!_service.DownloadCommidity(GlobalVariant.Instance.User.id, arg.CommidityId, this))
            {
                // Closing the loading dialog first means the error box appears only after the
                // dialog is gone.
                CloseLoading();
                if (_service.DownMsg != null)
                {
                    // The message is shown only from a worker with a valid handle, through Invoke,
                    // as a modal box owned by this form.
                    if (InvokeRequired )
                    {
                        if(ControlEx.GetValidlHandle(this))
                        {
                         Invoke(new MethodInvoker(() =>
                            {
                                CustomMessageBox msg = new CustomMessageBox(_service.DownMsg, MessageBoxButtonType.Confirm, "");
                                msg.ShowDialog(this);
                            }));   
                        }
                        
                    }
                    // Cleared whether or not it was shown, so a message is not carried over to the
                    // next failure.
                    _service.DownMsg = null;
                }
            }
        }
        private void CloseLoading()
        {
            
            // Re-enters itself on the UI thread. The null check makes repeated calls a no-op: the
            // first call closes and clears _loading.
            if (ControlEx.GetValidlHandle(this) && InvokeRequired)
            {
                // The null passed to Invoke means no arguments, which matches the parameterless
                // CloseLoadingDelegate.
                CloseLoadingDelegate d = new CloseLoadingDelegate(CloseLoading);
                this.Invoke(d,null);
            }
           
            else
           {

                if (_loading!=null)
                {
                    // Hiding or closing the dialog ends the ShowDialog loop in item_DownloadClick,
                    // so that handler then returns.
                    _loading.Visible = false;
                    _loading.Close();
                    _loading = null;
                }
           }
        }

        /// <summary>
        /// When raised from another thread with a valid handle, the call is marshalled to the UI
        /// thread before DownloadFile runs.
        /// </summary>
        private void DownLoadBook(DownloadForShopEventArgs e)
        {
            
            //控件的跨线程访问，判断原则，对于非主线程上的方法执行则用Invoke
          
            if (ControlEx.GetValidlHandle(this) && InvokeRequired)
            {
                // Calls DownLoadBook again with the same event args. On the UI thread the else
                // branch then runs.
                DownLoadBookDelegate d = new DownLoadBookDelegate(DownLoadBook);
                this.Invoke(d,e);
            }
            else
            {
                _service.DownloadFile(e.ComID, e.Size, e.PageID, false);
            }
        }
        /// <summary>
        /// This method must do its work on the UI thread. A call from a worker with a valid handle
        /// is re-sent through Invoke with the same arguments, and the worker blocks until the page
        /// is built.
        /// </summary>
        private void PageRefreshShop(int count, int index, ShopCommidityModel rev,int comtype )
        {
            TimeSpan dtstart = new TimeSpan(DateTime.Now.Ticks);
            //控件的跨线程访问，判断原则，对于非主线程上的方法执行则用Invoke
            if (ControlEx.GetValidlHandle(this) && InvokeRequired)
            {
                PageRefreshDelegate d = new PageRefreshDelegate(PageRefreshShop);
                this.Invoke(d, count, index, rev, comtype);
            }
            else
            {
                // count becomes the pager total. Zero is shown as one page, so the pager never has
                // zero pages: count 0 with index 1 gives Total 1 and CurrentIndex 1.
                pagectrl.Total = count == 0 ? 1 : count;
                // Example: count 7 with index 3 sets Total 7 and CurrentIndex 3 before the list is
                // rebuilt.
                pagectrl.CurrentIndex = index;
                pagectrl.Refresh();
                  // The old items are cleared before the visibility switch, so no earlier items
                  // remain when the empty panel shows.
                  commidityList.Clear();
                // count, not dataList, decides between the list and the empty panel.
                if (count == 0)
                {
                    commidityList.Visible = false;
                    emptyPanel.Visible = true;
                    AdjustEmptyPanel();
                }
                else
                {
                    commidityList.Visible = true;
                    emptyPanel.Visible = false;
               }
                // A null dataList gives an empty array, so AddItem still runs and the cleared list
                // stays empty.
                BookItem[] viewbooks = new BookItem[rev.dataList == null ? 0 : rev.dataList.Count];
                // view is declared outside the loop. Each case overwrites it before it is stored
                // at position i.
                BookItem view = null;
                Size viewsize = new Size(179, 259);
                int i = 0;
                if (rev.dataList != null)
                foreach (ShopCommidityItemModel vo in rev.dataList)
                {
                    // Only the five type codes set in SearchCommidity are handled. Every item gets
                    // the same size and both click handlers, and differs only in style.
                    switch (comtype)
                    {
                        case 1:
                            view = new BookItem(vo, BookItemStyle.BOOK);
                            view.Size = viewsize;
                            view.DownloadClick += new EventHandler<DownloadArg>(item_DownloadClick);
                            view.NavToBookEvent += new EventHandler<NavBookPageEventArg>(item_NavToBookEvent);
                            break;
                        case 2:
                            view = new BookItem(vo, BookItemStyle.MBOOK);
                            view.Size = viewsize;
                            view.DownloadClick += new EventHandler<DownloadArg>(item_DownloadClick);
                            view.NavToBookEvent += new EventHandler<NavBookPageEventArg>(item_NavToBookEvent);
                            break;
                        case 1200:
                            view = new BookItem(vo, BookItemStyle.OUTREAD);
                            view.Size = viewsize;
                            view.DownloadClick += new EventHandler<DownloadArg>(item_DownloadClick);
                            view.NavToBookEvent += new EventHandler<NavBookPageEventArg>(item_NavToBookEvent);
                            break;
                        case 24:
                            view = new BookItem(vo, BookItemStyle.TASS);
                            view.Size = viewsize;
                            view.DownloadClick += new EventHandler<DownloadArg>(item_DownloadClick);
                            view.NavToBookEvent += new EventHandler<NavBookPageEventArg>(item_NavToBookEvent);
                            break;
                        case 3:
                            view = new BookItem(vo, BookItemStyle.VIDEO);
                            view.Size = viewsize;
                            view.DownloadClick += new EventHandler<DownloadArg>(item_DownloadClick);
                            view.NavToBookEvent += new EventHandler<NavBookPageEventArg>(item_NavToBookEvent);
                            break;
                    }
                    viewbooks[i] = view;
                    i++;
                }
                // AddItem receives the whole array at once, in the order the service returned the
                // items.
                commidityList.AddItem(viewbooks);
               

            }
            TimeSpan dtend = new TimeSpan(DateTime.Now.Ticks);
            // When the call came from a worker, this line runs twice: once inside the invoked
            // call, then again on the worker. The second timing includes the wait for Invoke.
            _logger.Info(string.Format("书城展现花费时间：{0}分:{1}秒:{2}毫秒", dtend.Subtract(dtstart).Minutes, dtend.Subtract(dtstart).Seconds, dtend.Subtract(dtstart).Milliseconds));
        }

        #region syneditor
        /// <summary>
        /// Page size sent with every query, together with the page index. InitializeComponent also
        /// uses it as the Y coordinate of the tab buttons, so changing it moves them.
        /// </summary>
        private const int pagenum = 20;
        private ShortCutBar conditionBar;
        private BookListPanel commidityList;
        private TurnPage pagectrl;
        /// <summary>
        /// Tab buttons sit side by side at x 30, 110, 190, 270 and 350, each 80 x 26.
        /// </summary>
        private TwoTypeButton bookBtn;
        private TwoTypeButton tassBtn;
        private TwoTypeButton videoBtn;
        private EmptyItemPanel emptyPanel;
        private KeyWrodSearchControl keyWrodCtrl;
        private TwoTypeButton Mbookbtn;
        private TwoTypeButton OutSideReadbtn;
        /// <summary>
        /// Designer container. The five tab buttons receive it in their constructors, and
        /// Dispose(bool) disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container only when disposing is true, then lets the base form release
        /// everything else.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            bookBtn = new TwoTypeButton(components);
            tassBtn = new TwoTypeButton(components);
            videoBtn = new TwoTypeButton(components);
            this.keyWrodCtrl = new KeyWrodSearchControl();
            this.pagectrl = new TurnPage();
            this.commidityList = new BookListPanel();
            this.conditionBar = new ShortCutBar();
            this.emptyPanel = new EmptyItemPanel();
            Mbookbtn=new TwoTypeButton(components);
            OutSideReadbtn=new TwoTypeButton(components);
            pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(bookBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tassBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(videoBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Mbookbtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(OutSideReadbtn)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Visible = false;
            // 
            // pnlTitle
            // 
            this.pnlTitle.Visible = false;
            // 
            //bookBtn
            // 
            this.bookBtn.BackColor = System.Drawing.Color.White;
            this.bookBtn.DisplayUnderline = false;
            this.bookBtn.ForeColor = System.Drawing.Color.Black;
            this.bookBtn.GroupId = "";
            this.bookBtn.Label = "电子课本";
            this.bookBtn.Location = new System.Drawing.Point(30, pagenum);
            this.bookBtn.Name = "bookBtn";
            this.bookBtn.NormalImage = null;
            this.bookBtn.Selected = false;
            this.bookBtn.SelectedImage = null;
            this.bookBtn.Size = new System.Drawing.Size(80, 26);
            this.bookBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.bookBtn.TabIndex = 3;
            this.bookBtn.TabStop = false;
            this.bookBtn.Text = "电子课本";
           // 
            // tassBtn
            // 
            this.tassBtn.BackColor = System.Drawing.Color.White;
            this.tassBtn.DisplayUnderline = false;
            this.tassBtn.ForeColor = System.Drawing.Color.Black;
            this.tassBtn.GroupId = "";
            this.tassBtn.Label = "电子教辅";
            this.tassBtn.Location = new System.Drawing.Point(110, pagenum);
            this.tassBtn.Name = "tassBtn";
            this.tassBtn.NormalImage = null;
            this.tassBtn.Selected = false;
            this.tassBtn.SelectedImage = null;
            this.tassBtn.Size = new System.Drawing.Size(80, 26);
            this.tassBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tassBtn.TabIndex = 4;
            this.tassBtn.TabStop = false;
            this.tassBtn.Text = "电子教辅";
            // 
            // videoBtn
            // 
            this.videoBtn.BackColor = System.Drawing.Color.White;
            this.videoBtn.DisplayUnderline = false;
            this.videoBtn.ForeColor = System.Drawing.Color.Black;
            this.videoBtn.GroupId = "";
            this.videoBtn.Label = "视频课堂";
            this.videoBtn.Location = new System.Drawing.Point(190, pagenum);
            this.videoBtn.Name = "videoBtn";
            this.videoBtn.NormalImage = null;
            this.videoBtn.Selected = false;
            this.videoBtn.SelectedImage = null;
            this.videoBtn.Size = new System.Drawing.Size(80, 26);
            this.videoBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.videoBtn.TabIndex = 5;
            this.videoBtn.TabStop = false;
            this.videoBtn.Text = "视频课堂";
            // 
            // keyWrodCtrl
            // 
            this.keyWrodCtrl.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.keyWrodCtrl.Location = new System.Drawing.Point(60, 67);
            this.keyWrodCtrl.Name = "keyWrodCtrl";
            this.keyWrodCtrl.Size = new System.Drawing.Size(200, 32);
            this.keyWrodCtrl.TabIndex = 47;
            // 
            // pagectrl
            // 
            this.pagectrl.BackColor = System.Drawing.Color.Transparent;
            this.pagectrl.CurrentIndex = 1;
            this.pagectrl.DisplayCount = 5;
            this.pagectrl.Location = new System.Drawing.Point(385, 470);
            this.pagectrl.Margin = new System.Windows.Forms.Padding(2);
            this.pagectrl.Name = "pagectrl";
            this.pagectrl.Size = new System.Drawing.Size(280, 32);
            this.pagectrl.TabIndex = 2;
            this.pagectrl.Total = 1;
            // 
            // commidityList
            // 
            this.commidityList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commidityList.Location = new System.Drawing.Point(291, 47);
            this.commidityList.Margin = new System.Windows.Forms.Padding(2);
            this.commidityList.Name = "commidityList";
            this.commidityList.Size = new System.Drawing.Size(488, 387);
            this.commidityList.TabIndex = 1;
            // 
            // conditionBar
            // 
            this.conditionBar.BackgroundColor = System.Drawing.Color.White;
            this.conditionBar.BoardColor = System.Drawing.Color.Black;
            this.conditionBar.BottomImage = null;
            this.conditionBar.Location = new System.Drawing.Point(60, 108);
            this.conditionBar.LostImage = null;
            this.conditionBar.LostTextColor = System.Drawing.Color.Black;
            this.conditionBar.Margin = new System.Windows.Forms.Padding(2);
            this.conditionBar.Name = "conditionBar";
            this.conditionBar.SelectedTextColor = System.Drawing.Color.Blue;
            this.conditionBar.SelectImage = null;
            this.conditionBar.Size = new System.Drawing.Size(200, 303);
            this.conditionBar.TabIndex = 0;
            this.conditionBar.TopImage = null;
            // 
            // emptyPanel
            // 
            this.emptyPanel.Location = new System.Drawing.Point(122, 432);
            this.emptyPanel.Margin = new System.Windows.Forms.Padding(2);
            this.emptyPanel.Name = "emptyPanel";
            this.emptyPanel.Size = new System.Drawing.Size(314, 70);
            this.emptyPanel.TabIndex = 46;
            this.emptyPanel.Visible = false;

            #region Mbookbtn
            // 
            // Mbookbtn
            // 
            this.Mbookbtn.BackColor = System.Drawing.Color.White;
            this.Mbookbtn.DisplayUnderline = false;
            this.Mbookbtn.ForeColor = System.Drawing.Color.Black;
            this.Mbookbtn.GroupId = "";
            this.Mbookbtn.Label = "多媒体书";
            this.Mbookbtn.Location = new System.Drawing.Point(270, pagenum);
            this.Mbookbtn.Name = "Mbookbtn";
            this.Mbookbtn.NormalImage = null;
            this.Mbookbtn.Selected = false;
            this.Mbookbtn.SelectedImage = null;
            this.Mbookbtn.Size = new System.Drawing.Size(80, 26);
            this.Mbookbtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Mbookbtn.TabIndex = 48;
            this.Mbookbtn.TabStop = false;
            this.Mbookbtn.Text = "视频课堂";
            #endregion
            //
            #region OutSideReadbtn
            // 
            // OutSideReadbtn
            // 
            this.OutSideReadbtn.BackColor = System.Drawing.Color.White;
            this.OutSideReadbtn.DisplayUnderline = false;
            this.OutSideReadbtn.ForeColor = System.Drawing.Color.Black;
            this.OutSideReadbtn.GroupId = "";
            this.OutSideReadbtn.Label = "课外阅读";
            this.OutSideReadbtn.Location = new System.Drawing.Point(350, pagenum);
            this.OutSideReadbtn.Name = "OutSideReadbtn";
            this.OutSideReadbtn.NormalImage = null;
            this.OutSideReadbtn.Selected = false;
            this.OutSideReadbtn.SelectedImage = null;
            this.OutSideReadbtn.Size = new System.Drawing.Size(80, 26);
            this.OutSideReadbtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.OutSideReadbtn.TabIndex = 49;
            this.OutSideReadbtn.TabStop = false;
            this.OutSideReadbtn.Text = "视频课堂";
            this.OutSideReadbtn.Visible = false;
            #endregion

            // 
            // CommidityInfoView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(809, 528);
            this.Controls.Add(this.bookBtn);
            this.Controls.Add(this.tassBtn);
            this.Controls.Add(this.videoBtn);
            this.Controls.Add(this.keyWrodCtrl);
            this.Controls.Add(this.pagectrl);
            this.Controls.Add(this.commidityList);
            this.Controls.Add(this.conditionBar);
            this.Controls.Add(this.emptyPanel);
            this.Controls.Add(this.Mbookbtn);
            this.Controls.Add(this.OutSideReadbtn);
            this.Name = "FrmCommidityInfoView";
            this.Text = "Form1";
            this.Controls.SetChildIndex(this.OutSideReadbtn, 0);
            this.Controls.SetChildIndex(this.Mbookbtn, 0);
            this.Controls.SetChildIndex(this.emptyPanel, 0);
            this.Controls.SetChildIndex(this.conditionBar, 0);
            this.Controls.SetChildIndex(this.commidityList, 0);
            this.Controls.SetChildIndex(this.pagectrl, 0);
            this.Controls.SetChildIndex(this.keyWrodCtrl, 0);
            this.Controls.SetChildIndex(this.videoBtn, 0);
            this.Controls.SetChildIndex(this.tassBtn, 0);
            this.Controls.SetChildIndex(this.bookBtn, 0);
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(bookBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tassBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(videoBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Mbookbtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(OutSideReadbtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
        /// <summary>
        /// Overrides the base SkinName with an empty string for this view.
        /// </summary>
        public override string SkinName
        {
            get { return ""; }
        }
        #region privacy
        /// <summary>
        /// Applies the product's resource flags to tab visibility before the branch hooks run.
        /// </summary>
        private void Setresource()
        {
            SetBtnVisb();
        }
        private void SetBtnVisb()
        {
            bool VisbleSchoolBtn = GlobalVariant.Instance.ProductProject.Resource.btnNav_bookShopVisible;
            this.videoBtn.Visible = GlobalVariant.Instance.ProductProject.Resource.btnNavViode_bookShopVisible;
            this.bookBtn.Visible = GlobalVariant.Instance.ProductProject.Resource.btnNavBook_bookShopVisible;
            this.tassBtn.Visible = GlobalVariant.Instance.ProductProject.Resource.btnNavJiaoFu_bookShopVisible;
            // Mbookbtn follows the same flag as tassBtn. OutSideReadbtn is not set here, so it
            // keeps the designer's Visible false unless a branch hook changes it.
            this.Mbookbtn.Visible = GlobalVariant.Instance.ProductProject.Resource.btnNavJiaoFu_bookShopVisible;
        }
        #endregion
        #region ExtendBranch
        private void ShowTabMethod()
        {
            // The ShowTab_ and ShowData_ variants have no direct caller in this class. Only the
            // base name is passed as a string, so renaming them cuts them off.
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "ShowTab");
        }
        /// <summary>
        /// Base variant of the ShowTab hook. It changes no visibility.
        /// </summary>
        private void ShowTab()
        {

        }
        #endregion
        /// <summary>
        /// Settings helper for the "frmShop" key set, read by ShowTab_common2x. It is created in
        /// the constructor and disposed at FormClosing.
        /// </summary>
        private StringDataHelper _resHelper;

        private void ResHelper_Init()
        {
            // Must be created before ShowTabMethod runs, because ShowTab_common2x reads from it
            // immediately.
            _resHelper = new StringDataHelper("frmShop");
        }
        private void ResHelper_Dispose()
        {
            if (_resHelper != null)
                _resHelper.Dispose();
            _resHelper = null;
        }
        /// <summary>
        /// Reads video and multimedia tab visibility from _resHelper, with true as the fallback
        /// value for each. Textbook and teaching-aid keep the resource flags.
        /// </summary>
        private void ShowTab_common2x()
        {
            //load 变量
            videoBtn.Visible = _resHelper.GetValue<bool>("videobtn", true);
            Mbookbtn.Visible = _resHelper.GetValue<bool>("Mbookbtn", true);
            OutSideReadbtn.Visible = false;

        }
        #region branch version

        /// <summary>
        /// Branch hook: shows the video and multimedia tabs and hides extra reading. Textbook and
        /// teaching-aid keep the resource flags.
        /// </summary>
        private void ShowTab_gardetro2x()
        {
            //load 变量
            videoBtn.Visible = true;
            Mbookbtn.Visible = true;
            OutSideReadbtn.Visible = false;

        }
        #endregion

        #region branch version

        /// <summary>
        /// Branch hook: hides the video, multimedia and extra-reading tabs, leaving only textbook
        /// and teaching-aid as set by the resource flags.
        /// </summary>
        private void ShowTab_peldara()
        {
            //load 变量
            videoBtn.Visible = false;
            Mbookbtn.Visible = false;
            OutSideReadbtn.Visible = false;
        }
        #endregion
        #region branch version

        /// <summary>
        /// Branch hook with the same visibility as the one above: only textbook and teaching-aid
        /// can show.
        /// </summary>
        private void ShowTab_zaldara()
        {
            //load 变量
            videoBtn.Visible = false;
            Mbookbtn.Visible = false;
            OutSideReadbtn.Visible = false;
        }
        #endregion
        #region branch version

        /// <summary>
        /// Branch hook with the same visibility again: video, multimedia and extra reading hidden.
        /// </summary>
        private void ShowTab_selbevex()
        {
            //load 变量
            videoBtn.Visible = false;
            Mbookbtn.Visible = false;
            OutSideReadbtn.Visible = false;
        }
        #endregion
        #region branch version

        /// <summary>
        /// Branch hook: shows video, hides multimedia and extra reading, and leaves textbook and
        /// teaching-aid to the resource flags.
        /// </summary>
        private void ShowTab_lorsania()
        {
            //load 变量
            videoBtn.Visible = true;
            Mbookbtn.Visible = false;
            OutSideReadbtn.Visible = false;

        }
        #endregion
        #region branch version

        /// <summary>
        /// Branch hook that hides all five tabs. Searches still use whichever tab the ShowData hook
        /// selected.
        /// </summary>
        private void ShowTab_zhenjiang()
        {
            //load 变量
            bookBtn.Visible = false;
            tassBtn.Visible = false;
            videoBtn.Visible = false;
            Mbookbtn.Visible = false;
            OutSideReadbtn.Visible = false;

        }
        #endregion

        #region ExtendBranch
        private void ShowDataMethod()
        {
            // Runs before ShowTabMethod. It only sets tab flags, and does not rebuild the
            // condition bar or search.
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "ShowData");
        }
        /// <summary>
        /// Default ShowData hook: textbook selected and every other tab cleared, the same state
        /// Inital leaves.
        /// </summary>
        private void ShowData()
        {
            // //自学tab
            tassBtn.Selected = false;
            //数字课本tab
            bookBtn.Selected = true;
            videoBtn.Selected = false;
            Mbookbtn.Selected = false;
            OutSideReadbtn.Selected = false;
        }
        #endregion

        #region branch version

        /// <summary>
        /// Branch variant with the same selection as ShowData.
        /// </summary>
        private void ShowData_belrotro()
        {
            // //自学tab
            tassBtn.Selected = false;
            //数字课本tab
            bookBtn.Selected = true;
            videoBtn.Selected = false;
            Mbookbtn.Selected = false;
            OutSideReadbtn.Selected = false;
        }
        #endregion

        #region branch self test

        /// <summary>
        /// Branch variant with the same selection as ShowData.
        /// </summary>
        private void ShowData_alvorioselftest()
        {
            // //自学tab
            tassBtn.Selected = false;
            //数字课本tab
            bookBtn.Selected = true;
            videoBtn.Selected = false;
            Mbookbtn.Selected = false;
            OutSideReadbtn.Selected = false;
        }
        #endregion

        #region branch teach test

        /// <summary>
        /// Selects the teaching-aid tab instead of the textbook one. SearchCommidity also handles
        /// BranchType.ALVORIO_TEACHTEST specially on this tab.
        /// </summary>
        private void ShowData_alvorioteachtest()
        {
            // //自学tab
            tassBtn.Selected = true;
            //数字课本tab
            bookBtn.Selected = false;
            videoBtn.Selected = false;
            Mbookbtn.Selected = false;
            OutSideReadbtn.Selected = false;
        }
        #endregion
      
    }
}
