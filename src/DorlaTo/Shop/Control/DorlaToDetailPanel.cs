/*
 * Shows the shop detail page for one commodity. At construction it opens a loading dialog, fetches
 * the commodity detail and its entity package list through ShopService, then fills the cover, the
 * metadata labels and a description-plus-catalog panel on the UI thread. Two picture-button tabs
 * switch between that panel and a correlation panel, which is built the first time its tab is
 * clicked. Clicks on the breadcrumb labels, the download button and the correlation list are
 * raised again as NavToIndexEvent, DownloadClick and NavToBookEvent for the host. Resizing after a
 * successful load rebuilds both panels, and Disposed unhooks handlers and releases child controls
 * and images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.XmlHelper;
using DorlaTo.Common.Extension;
using DorlaTo.Model.ServerModel;
using DorlaTo.ModelService.Service;
using DorlaTo.Common.Global;
using DorlaTo.Platform.Util;
using DorlaTo.Common.Controls;
using DorlaTo.Shop.View;

namespace DorlaTo.Shop.Control
{
    public partial class DorlaToDetailPanel : UserControl
    {
        /// <summary>
        /// Child views created by AddControlCatelog and AddControlForXianGuan; a resize after
        /// loading disposes and recreates them, so these fields always point at the latest
        /// instances.
        /// </summary>
        LanriViaShopBookDesc uctsdesc = null;
        LanriViaShopBookCatalog lanriviashopbcatalog = null;
        LanriViaShopBookCorrelation bookguanlianItem = null;
       
        /// <summary>
        /// Set to null on dispose; ThreadLoadGetData skips the fetch when it is null.
        /// </summary>
        ShopService _service = new ShopService();

     
        /// <summary>
        /// Filled by ThreadLoadGetData; the UI is populated only when both this and the entity list
        /// are non-null.
        /// </summary>
        ShopCommidityDetailAllModel _ShopCommidityDetailAllModel = null;
        ShopCommidityEntityListModel _ShopCommidityEntityListModel = null;

        /// <summary>
        /// Host prefix from the "host" app setting, read once in the constructor and joined
        /// directly to relative paths for the cover image and the correlation list.
        /// </summary>
        string hosthttp = "";
        /// <summary>
        /// True once the correlation panel has been built by a tab click, so later clicks only
        /// switch visibility.
        /// </summary>
        bool _IsClickXinagGuna = false;
        /// <summary>
        /// Zero-width TextBox that takes focus when the correlation content or a content click
        /// needs focus moved off the picture buttons.
        /// </summary>
        TextBox _txt = null;
        /// <summary>
        /// True while the detail tab is the current tab; the LostFocus handlers read it to restore
        /// the selected look on the right button.
        /// </summary>
        bool _IsClickBookCatelog = true;
        System.Threading.Thread _GetShopBookDetailThread = null;
        /// <summary>
        /// Set only after IntitDataForControl completes; until then SizeChanged does not rebuild
        /// the panels, because they need the loaded model.
        /// </summary>
        bool _IsGetDataSucess = false;
        /// <summary>
        /// Closed and cleared by whichever runs first: IntitDataForControl, CloseLoading or the
        /// Disposed handler. Each checks for null, so a second close is skipped.
        /// </summary>
        OpenBookDlg _loading = null;
        FrmTeachShopbookDetail _parentFrm = null;

        /// <summary>
        /// Order matters: the designer controls must exist before fonts are set, and _ComId and
        /// hosthttp must be assigned before Initialicontrol starts the fetch that reads them.
        /// </summary>
        public DorlaToDetailPanel(string comID, FrmTeachShopbookDetail pParentFrm)
        {
            InitializeComponent();
            this.SetFontForControl();
            _parentFrm = pParentFrm;
            _ComId = comID;
            hosthttp = ConfigAppSettingsHelper.GetInstance().GetStringValue("host", ""); 
            RegisterEvents();
            // The download button stays disabled until loading ends with either data or a failure;
            // both paths enable it again.
            this.pboxbtnDown.Enabled = false;
            if (!this.DesignMode)
            {
                Initialicontrol();
            }

            this.SetStyle(ControlStyles.Selectable, true);
            pboxbtnCorrelation.Enabled = false;

            SetBranchBtnVisible();
        }


        /// <summary>
        /// For the AJ_Cetide branch type the correlation tab is hidden; its enabled state is still
        /// set by the loading code.
        /// </summary>
        private void SetBranchBtnVisible()
        {
            if (GlobalVariant.Instance.ProductProject.BranchType == BranchType.AJ_Cetide)
            {
                this.pboxbtnCorrelation.Visible = false;
            }
        }


        /// <summary>
        /// Overrides the designer's font with SongTiFont sizes: 12 for the metadata labels, 14 for
        /// the breadcrumb, 15 to 16 for buttons and the type label, and 30 for the title.
        /// </summary>
        private void SetFontForControl()
        {
            label10.Font = FontHelper.Instance.SongTiFont(12f, FontStyle.Regular);
            lblclasslevel.Font = FontHelper.Instance.SongTiFont(12f, FontStyle.Regular);
            lblphaher.Font = FontHelper.Instance.SongTiFont(12f, FontStyle.Regular);
            label8.Font = FontHelper.Instance.SongTiFont(12f, FontStyle.Regular);
            label12.Font = FontHelper.Instance.SongTiFont(12f, FontStyle.Regular);
            lblsubjectname.Font = FontHelper.Instance.SongTiFont(12f, FontStyle.Regular);
            lblselftime.Font = FontHelper.Instance.SongTiFont(12f, FontStyle.Regular);
            label4.Font = FontHelper.Instance.SongTiFont(12f, FontStyle.Regular);
            label14.Font = FontHelper.Instance.SongTiFont(12f, FontStyle.Regular);
            pboxbtnDown.Font = FontHelper.Instance.SongTiFont(15f, FontStyle.Regular);
            lblsize.Font = FontHelper.Instance.SongTiFont(12f, FontStyle.Regular);
            lblpanertbooknav.Font = FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
            label5.Font = FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
            label3.Font = FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
            lblbooknav.Font = FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
            lblShop.Font = FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
            label1.Font = FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
            pboxbtnDetial.Font = FontHelper.Instance.SongTiFont(16f, FontStyle.Regular);
            lblbookname.Font = FontHelper.Instance.SongTiFont(30f, FontStyle.Regular);
            lblpanertbook.Font = FontHelper.Instance.SongTiFont(16f, FontStyle.Regular);
            pboxbtnCorrelation.Font = FontHelper.Instance.SongTiFont(16f, FontStyle.Regular);
        }

        /// <summary>
        /// Formats a byte count with one decimal and a unit chosen by thresholds of 1024 and
        /// 1048576. For example 500 gives "500.0 B", 1536 gives "1.5 KB" and 3145728 gives "3.0
        /// MB". Zero and negative values fall into the byte branch.
        /// </summary>
        public static string GetText(long sizeb)
        {
            if (sizeb < 1024)
            {
                return string.Format("{0} B", (sizeb).ToString("0.0"));
            }
            if (sizeb < 1048576)
            {
                return string.Format("{0} KB", (sizeb / 1024F).ToString("0.0"));
            }
            else
            {
                return string.Format("{0} MB", (sizeb / 1048576F).ToString("0.0"));
            }
        }

        /// <summary>
        /// Public entry that sets the button images, shows a centered topmost loading dialog and
        /// starts the fetch.
        /// </summary>
        public void Initialicontrol()
        {
          
            // The loading dialog is created and shown before the load starts, so both result
            // paths find it assigned.
            InitialImage();
            _loading = new OpenBookDlg("正在加载");
        
            _loading.StartPosition = FormStartPosition.CenterScreen;
            _loading.TopMost = true;
            _loading.Show();
            AsycLoadGetData();
        }

        /// <summary>
        /// ThreadLoadGetData runs through MultisTask.TaskHandler. Its result handlers test
        /// InvokeRequired, so they work whether or not this runs on the UI thread.
        /// </summary>
        private void AsycLoadGetData()
        {
            MultisTask.TaskHandler(2, ThreadLoadGetData);
        }

        private delegate void CloseLoadingDelegate();
        /// <summary>
        /// Fetches the detail (for the current user's id) and the entity packages, in that order.
        /// If both are non-null the controls are filled; if either is null, or any exception is
        /// thrown, CloseLoading reports a network error instead.
        /// </summary>
        private void ThreadLoadGetData()
        {
            try
            {
                if (_service != null)
                {
                    DebugHelper.PerformanceCounter("性能测试-开始获取书籍明细");
                    _ShopCommidityDetailAllModel = _service.getCommidityDetail(_ComId, GlobalVariant.Instance.User.id);
                    _ShopCommidityEntityListModel = _service.getCommidityEntityPackages(_ComId); 
                    DebugHelper.PerformanceCounter("性能测试-结束获取书籍明细");

                    if (_ShopCommidityDetailAllModel != null && _ShopCommidityEntityListModel != null)
                    {
                        // Control.Invoke passes exceptions from the UI-thread call back here, so a
                        // failure while filling controls also reaches the catch and CloseLoading.
                        IntitDataForControl();
                        if (_GetShopBookDetailThread != null)
                        {
                            try
                            {
                                _GetShopBookDetailThread.Abort();
                                _GetShopBookDetailThread = null;
                            }
                            catch (Exception)
                            { 
                            }
                        }
                    }
                    else
                    {
                        CloseLoading();
                    }

                }
            }
            catch (Exception)
            { 
                CloseLoading();
            }
        }

        string _ComId;
        /// <summary>
        /// Failure path. When a handle exists and the caller is off the UI thread, it calls itself
        /// again through Invoke. Otherwise it tells the parent form about a network error, closes
        /// the dialog and enables both buttons so the page does not stay locked.
        /// </summary>
        private void CloseLoading()
        {
            if (this.GetValidlHandle() && this.InvokeRequired)
            {
                CloseLoadingDelegate entryDelegate = new CloseLoadingDelegate(CloseLoading);
                this.Invoke(entryDelegate);
            }
            else
            {
                _parentFrm.OnNetworkError();
                if (_loading != null)
                    _loading.Close();

                this.pboxbtnCorrelation.Enabled = true;
                this.pboxbtnDown.Enabled = true;
                _loading = null;
            }
        }

        /// <summary>
        /// 添加相关的控件
        /// </summary>
        private void AddControlForXianGuan()
        {
            //先清楚控件
            pnlCorrelation.Controls.Clear();
            // Filling the panel first means its Size, read below for the correlation view, is the
            // full content area.
            pnlCorrelation.Dock = DockStyle.Fill;
            //TextBox div
            _txt = new TextBox();
            // A 0x1 box is effectively invisible but can still take focus.
            _txt.Size = new System.Drawing.Size(0,1);
            _txt.Location = new System.Drawing.Point(0, 0);
            pnlCorrelation.Controls.Add(_txt);
            _txt.Focus();

            // Passes null relations when no model was loaded. The view gets this panel's current
            // size, so a resize after loading has to rebuild it, which SizeChanged does.
            bookguanlianItem = new LanriViaShopBookCorrelation(_ShopCommidityDetailAllModel != null ? _ShopCommidityDetailAllModel.relationCommiditys : null, hosthttp);
            bookguanlianItem.Size = new System.Drawing.Size(pnlCorrelation.Size.Width, pnlCorrelation.Size.Height);
            bookguanlianItem.Location = new System.Drawing.Point(0, 0);
            // The view receives the correlation button and the shared service.
            bookguanlianItem.Initialicontrol(this.pboxbtnCorrelation, _service);
            bookguanlianItem.Click += new EventHandler(bookguanlianItem_Click);
            bookguanlianItem.DownloadClick += new EventHandler<DownloadArg>(bookguanlianItem_DownloadClick);
            bookguanlianItem.NavToBookEvent += new EventHandler<NavBookPageEventArg>(bookguanlianItem_NavToBookEvent);
            pnlCorrelation.Controls.Add(bookguanlianItem);
        }

        /// <summary>
        /// 添加详情、目录
        /// </summary>
        private void AddControlCatelog()
        {
            // Clears the panel and fills it before its size is read, so both children are 25 px
            // narrower than the filled panel.
            pnlDetailcontent.Controls.Clear();
            pnlDetailcontent.Visible = true;
            pnlDetailcontent.Dock = DockStyle.Fill;
            // The description shows REMARK with HTML removed by the service, or empty text when
            // there is no model.
            uctsdesc = new LanriViaShopBookDesc(_ShopCommidityDetailAllModel != null ? _service.NoHTML(_ShopCommidityDetailAllModel.commidity.REMARK) : "");
            uctsdesc.Size = new System.Drawing.Size(pnlDetailcontent.Size.Width - 25, 159);
            uctsdesc.Location = new System.Drawing.Point(0, 0);
            uctsdesc.Initialicontrol();
            uctsdesc.SizeChanged += new EventHandler(uctsdesc_SizeChanged);
            //测试点击文本框隐藏图片问题
            uctsdesc.Click += new EventHandler(lanriviashopbcatalog_Click);
            pnlDetailcontent.Controls.Add(uctsdesc);
            if (_ShopCommidityDetailAllModel != null)
            {
                //如果图书简介内容为空，则将简介控件的高度设为0
                if (_ShopCommidityDetailAllModel.commidity.REMARK == "")
                {
                    uctsdesc.Height = 0;
                }
            }


            // The catalog gets the chapter list and the content type as a string, and is placed
            // directly under the description; uctsdesc_SizeChanged keeps it there when the
            // description height changes later.
            lanriviashopbcatalog = new LanriViaShopBookCatalog(_ShopCommidityDetailAllModel != null ? _ShopCommidityDetailAllModel.commidityBookChapters : null, _ShopCommidityDetailAllModel.commidity.CONTENT_TYPE.ToString());
            lanriviashopbcatalog.Size = new System.Drawing.Size(pnlDetailcontent.Size.Width - 25, 123);
            lanriviashopbcatalog.Initialicontrol();
            lanriviashopbcatalog.Location = new System.Drawing.Point(0, uctsdesc.Height);

            //测试点击文本框隐藏图片问题
            lanriviashopbcatalog.Click += new EventHandler(lanriviashopbcatalog_Click);
            pnlDetailcontent.Controls.Add(lanriviashopbcatalog);

        }

        /// <summary>
        /// Goes from the last index down because disposing a control removes it from its parent's
        /// Controls collection, which would shift forward indexes.
        /// </summary>
        private void DisposeControlPanlcontent()
        {
            for (int i = pnlCorrelation.Controls.Count - 1; i >= 0; i--)
            {
                pnlCorrelation.Controls[i].Dispose();
            }
            for (int i = pnlDetailcontent.Controls.Count - 1; i >= 0; i--)
            {
                pnlDetailcontent.Controls[i].Dispose();
            }
        }

        /// <summary>
        /// Both tab buttons share one image set, and the detail tab starts selected to match the
        /// visible detail panel.
        /// </summary>
        private void InitialImage()
        {
            this.pboxbtnDown.BackgroundImageLayout = ImageLayout.Stretch;
            this.pboxbtnDown.SetImage(t => t.DownImage, DorlaTo.Common.Res.ImageResource.shop_download_down);
            this.pboxbtnDown.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.shop_download_up);
            this.pboxbtnDown.SetImage(t => t.HoverImage, DorlaTo.Common.Res.ImageResource.shop_download_up);
            this.pboxbtnDown.SetImage(t => t.SelectedImage, DorlaTo.Common.Res.ImageResource.shop_download_up);


            this.pboxbtnDetial.SetImage(t => t.DownImage, DorlaTo.Common.Res.ImageResource.shop_shopbotton_select);
            this.pboxbtnDetial.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.shop_shopbotton_up);
            this.pboxbtnDetial.SetImage(t => t.HoverImage, DorlaTo.Common.Res.ImageResource.shop_shopbotton_up);
            this.pboxbtnDetial.SetImage(t => t.SelectedImage, DorlaTo.Common.Res.ImageResource.shop_shopbotton_select);


            this.pboxbtnCorrelation.SetImage(t => t.DownImage, DorlaTo.Common.Res.ImageResource.shop_shopbotton_select);
            this.pboxbtnCorrelation.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.shop_shopbotton_up);
            this.pboxbtnCorrelation.SetImage(t => t.HoverImage, DorlaTo.Common.Res.ImageResource.shop_shopbotton_up);
            this.pboxbtnCorrelation.SetImage(t => t.SelectedImage, DorlaTo.Common.Res.ImageResource.shop_shopbotton_select);

            this.pboxbtnDetial.Selected = true;
        }

        //添加图片边框
        void ImagePart()
        {
            // Chooses cover frame and shadow image from COM_TYPE_NAME: two named types get their
            // own frame size, cover offset and shadow, and any other value keeps the designer's
            // 103x145 frame with the book shadow. This needs a loaded model.
            if (_ShopCommidityDetailAllModel.commidity.COM_TYPE_NAME == "电子教辅")
            {
                pnlBoxBG.Size = new System.Drawing.Size(106, 147);
                pboxbookTitle.Location = new System.Drawing.Point(1, 0);
                pboxbookTitle.Size = new System.Drawing.Size(102, 147);
                pnlBoxBG.SetImage(t => t.BackgroundImage, DorlaTo.Common.Res.ImageResource.shop_cover_shadow_tass);
            }
            else if (_ShopCommidityDetailAllModel.commidity.COM_TYPE_NAME == "视频课堂")
            {

                pnlBoxBG.Size = new System.Drawing.Size(107, 149);
                pboxbookTitle.Location = new System.Drawing.Point(4, 6);
                pnlBoxBG.SetImage(t => t.BackgroundImage, DorlaTo.Common.Res.ImageResource.shop_cover_shadow_video);

            } else
            {
                pnlBoxBG.Size = new System.Drawing.Size(103, 145);
                pnlBoxBG.SetImage(t => t.BackgroundImage, DorlaTo.Common.Res.ImageResource.shop_cover_shadow_book);
            }
        }

        /// <summary>
        /// Clears every image that InitialImage and ImagePart assigned; called last from the
        /// Disposed handler.
        /// </summary>
        private void DisposeImage()
        {
            this.pnlBoxBG.SetImage(t=>t.BackgroundImage,null);
            this.pboxbtnDown.SetImage(t=>t.DownImage,null);
            this.pboxbtnDown.SetImage(t=>t.NormalImage,null);
            this.pboxbtnDown.SetImage(t=>t.HoverImage,null);
            this.pboxbtnDown.SetImage(t=>t.SelectedImage,null);


            this.pboxbtnDetial.SetImage(t=>t.DownImage,null);
            this.pboxbtnDetial.SetImage(t=>t.NormalImage,null);
            this.pboxbtnDetial.SetImage(t=>t.HoverImage,null);
            this.pboxbtnDetial.SetImage(t=>t.SelectedImage,null);


            pboxbtnCorrelation.SetImage(t=>t.DownImage,null);
            pboxbtnCorrelation.SetImage(t=>t.NormalImage,null);
            pboxbtnCorrelation.SetImage(t=>t.HoverImage,null);
            pboxbtnCorrelation.SetImage(t=>t.SelectedImage,null);
        }




        /// <summary>
        /// 导航到电子课本事件的处理
        /// </summary>
        public event EventHandler<NavBookPageEventArg> NavToBookEvent;
        /// <summary>
        /// Raised when the correlation view asks to open another commodity; the id is passed
        /// through unchanged.
        /// </summary>
        protected virtual void OnNavToBookEvent(string comID)
        {
            if (NavToBookEvent != null)
                NavToBookEvent(this, new NavBookPageEventArg(comID));
        }

        /// <summary>
        /// 下载按钮点击事件的处理
        /// </summary>
        public event EventHandler<DownloadArg> DownloadClick;
        /// <summary>
        /// Raised by this control's download button with the current COM_ID, or by the correlation
        /// view with the id it reports.
        /// </summary>
        void OnDownloadClick(string comid)
        {
            if (DownloadClick != null)
                DownloadClick(this, new DownloadArg(comid));
        }

        /// <summary>
        /// 导航到电子教辅主界面事件的处理
        /// </summary>
        public event EventHandler NavToIndexEvent;
        /// <summary>
        /// Raised by both breadcrumb labels (shop and type) to return to the index page.
        /// </summary>
        protected virtual void OnNavToIndexEvent(EventArgs e)
        {
            if (NavToIndexEvent != null)
                NavToIndexEvent(this, e);
        } 

        /// <summary>
        /// Shared click handler for the description and the catalog. It focuses the hidden box when
        /// one exists and keeps the detail tab shown as selected.
        /// </summary>
        void lanriviashopbcatalog_Click(object sender, EventArgs e)
        {
            //将详细介绍和目录的TextBox获取焦点，不然可以通过TextBox的隐藏点image按钮
            if(_txt!=null)
                _txt.Focus();
            this.pboxbtnDetial.Selected = true;
        }

        /// <summary>
        /// Keeps the catalog flush under the description, for example at y = 0 after the
        /// description shrinks to 0.
        /// </summary>
        void uctsdesc_SizeChanged(object sender, EventArgs e)
        {
            if (lanriviashopbcatalog != null)
                lanriviashopbcatalog.Location = new Point(0, uctsdesc.Height);
        }

        void bookguanlianItem_Click(object sender, EventArgs e)
        {
            this.pboxbtnCorrelation.Selected = true;
        }


        /// <summary>
        /// The picture buttons can lose the selected look when focus leaves; these two handlers
        /// restore it only on the tab that _IsClickBookCatelog marks as current.
        /// </summary>
        void pboxbtnDetial_LostFocus(object sender, EventArgs e)
        {
            if (_IsClickBookCatelog)
            {
                this.pboxbtnDetial.Selected = true;
            }
        }

        void pboxbtnCorrelation_LostFocus(object sender, EventArgs e)
        {
            if (!_IsClickBookCatelog)
            {
                this.pboxbtnCorrelation.Selected = true;
            }
        }

        void lblpanertbooknav_Click(object sender, EventArgs e)
        {
            this.OnNavToIndexEvent(e);
        }

        void lblShop_Click(object sender, EventArgs e)
        {
            this.OnNavToIndexEvent(e);
        }

        void bookguanlianItem_NavToBookEvent(object sender, NavBookPageEventArg e)
        {
            this.OnNavToBookEvent(e.CommidityId);
        }

        /// <summary>
        /// After a successful load, each resize unhooks the old children's handlers, disposes them
        /// and rebuilds both panels at the new size. The correlation view is rebuilt here even if
        /// its tab was never opened.
        /// </summary>
        private void DorlaToDetailPanel_SizeChanged(object sender, EventArgs e)
        {
            if (!this.DesignMode && _IsGetDataSucess)
            {
                if (bookguanlianItem != null)
                    bookguanlianItem.Click -= new EventHandler(bookguanlianItem_Click);
                uctsdesc.Click -= new EventHandler(lanriviashopbcatalog_Click);
                lanriviashopbcatalog.Click -= new EventHandler(lanriviashopbcatalog_Click);
                uctsdesc.SizeChanged -= new EventHandler(uctsdesc_SizeChanged);
                this.DisposeControlPanlcontent();
                this.AddControlForXianGuan();
                this.AddControlCatelog();
            }
        }


        /// <summary>
        /// Teardown order: unhook handlers while the children still exist, close any open loading
        /// dialog, dispose the child views, drop the models, then clear images.
        /// </summary>
        private void DorlaToDetailPanel_Disposed(object sender, EventArgs e)
        {
            UnRegisterEvents();
            if (_loading != null)
            {
                _loading.Close();
                _loading = null;
            }

     
            _service = null;

            if (this.lanriviashopbcatalog != null)
                this.lanriviashopbcatalog.Dispose();
            if (this.uctsdesc != null)
                this.uctsdesc.Dispose();
            if (bookguanlianItem != null)
            {
                bookguanlianItem.Dispose();
                bookguanlianItem = null;
            }
            uctsdesc = null;
            lanriviashopbcatalog = null;
            _ShopCommidityDetailAllModel = null;
            _ShopCommidityEntityListModel = null;
            DisposeImage();
        }



        /// <summary>
        /// Raises DownloadClick only when both the model and its commidity are present; before
        /// loading ends the button is disabled.
        /// </summary>
        private void pboxbtnDown_Click(object sender, EventArgs e)
        {
            if (this.pboxbtnDetial.Selected)
                this.pboxbtnDetial.Selected = true;

            if (this.pboxbtnCorrelation.Selected)
                this.pboxbtnCorrelation.Selected = true;

            if (_ShopCommidityDetailAllModel != null && _ShopCommidityDetailAllModel.commidity != null)
                OnDownloadClick(_ShopCommidityDetailAllModel.commidity.COM_ID);
        }

        void bookguanlianItem_DownloadClick(object sender, DownloadArg e)
        {
            OnDownloadClick(e.CommidityId);
        }

        #region"事件"

        /// <summary>
        /// Shows the detail panel and hides the correlation panel, swapping the text colors and
        /// selected states of the two tabs.
        /// </summary>
        private void pboxbtnDetial_Click(object sender, EventArgs e)
        {

            _IsClickBookCatelog = true;
            pboxbtnDetial.ForeColor = Color.White;
            pboxbtnCorrelation.ForeColor = Color.FromArgb(119, 119, 119);
            this.pboxbtnCorrelation.Selected = false;
            this.pboxbtnDetial.Selected = true;
            pnlCorrelation.Visible = false;
            pnlDetailcontent.Visible = true;
        }

        /// <summary>
        /// Switches to the correlation tab. On the first click it also disposes anything in the
        /// correlation panel and builds its content; errors are handled by ExcepionHandler with
        /// ErrorCode.UnKnow.
        /// </summary>
        private void pboxbtnCorrelation_Click(object sender, EventArgs e)
        {
            ExcepionHandler.TryCatchUILayer(() =>
             {
                 _IsClickBookCatelog = false;
                 pboxbtnDetial.ForeColor = Color.FromArgb(119, 119, 119);
                 pboxbtnCorrelation.ForeColor = Color.White;
                 this.pboxbtnDetial.Selected = false;
                 this.pboxbtnCorrelation.Selected = true;
                 pnlCorrelation.Visible = true;
                 pnlDetailcontent.Visible = false;
                 if (!_IsClickXinagGuna)
                 {
                     if (bookguanlianItem != null)
                         bookguanlianItem.Click -= new EventHandler(bookguanlianItem_Click);

                     for (int i = pnlCorrelation.Controls.Count - 1; i >= 0; i--)
                     {
                         pnlCorrelation.Controls[i].Dispose();
                     }
                     AddControlForXianGuan();
                     _IsClickXinagGuna = true;
                 } 
             }, DorlaTo.Platform.Error.ErrorCode.UnKnow);
            
        }

        #endregion

        #region"代码外观生产的代码"

        /// <summary>
        /// Called once from the constructor. UnRegisterEvents reverses these and also unhooks the
        /// child views, except for SizeChanged.
        /// </summary>
        void RegisterEvents()
        {
            this.pboxbtnCorrelation.Click += new EventHandler(pboxbtnCorrelation_Click);
            this.pboxbtnDetial.Click += new EventHandler(pboxbtnDetial_Click);
            this.pboxbtnDown.Click += new EventHandler(pboxbtnDown_Click);
            this.lblShop.Click += new EventHandler(lblShop_Click);
            this.pboxbtnCorrelation.LostFocus += new EventHandler(pboxbtnCorrelation_LostFocus);
            this.pboxbtnDetial.LostFocus += new EventHandler(pboxbtnDetial_LostFocus);
            this.lblpanertbooknav.Click += new EventHandler(lblpanertbooknav_Click);
            this.Disposed += new EventHandler(DorlaToDetailPanel_Disposed);
            this.SizeChanged += new EventHandler(DorlaToDetailPanel_SizeChanged);
        }

        void UnRegisterEvents()
        {
            if (bookguanlianItem != null)
            {
                this.bookguanlianItem.DownloadClick -= new EventHandler<DownloadArg>(bookguanlianItem_DownloadClick);
                this.bookguanlianItem.Click -= new EventHandler(bookguanlianItem_Click);
                this.bookguanlianItem.NavToBookEvent -= new EventHandler<NavBookPageEventArg>(bookguanlianItem_NavToBookEvent);
            }
            if (this.uctsdesc != null)
            {
                uctsdesc.SizeChanged -= new EventHandler(uctsdesc_SizeChanged);
                this.uctsdesc.Click -= new EventHandler(lanriviashopbcatalog_Click);
            }
            if (this.lanriviashopbcatalog != null)
                this.lanriviashopbcatalog.Click -= new EventHandler(lanriviashopbcatalog_Click);
            this.pboxbtnCorrelation.LostFocus -= new EventHandler(pboxbtnCorrelation_LostFocus);
            this.pboxbtnDetial.LostFocus -= new EventHandler(pboxbtnDetial_LostFocus);
            this.pboxbtnCorrelation.Click -= new EventHandler(pboxbtnCorrelation_Click);
            this.pboxbtnDetial.Click -= new EventHandler(pboxbtnDetial_Click);
            this.pboxbtnDown.Click -= new EventHandler(pboxbtnDown_Click);
            this.lblShop.Click -= new EventHandler(lblShop_Click);
            this.lblpanertbooknav.Click -= new EventHandler(lblpanertbooknav_Click);
            this.Disposed -= new EventHandler(DorlaToDetailPanel_Disposed);
        }


        private delegate void IntitDataForControlDelegate();
        /// <summary>
        /// Success path, always run on the UI thread through Invoke when needed. It copies the
        /// commodity fields into the labels, points the cover at hosthttp + "shop/picget.anys?id="
        /// + COM_ID, builds the detail content and frame, then marks the load done, closes the
        /// dialog and enables the buttons.
        /// </summary>
        private void IntitDataForControl()
        {
            if (this.GetValidlHandle() && this.InvokeRequired)
            {
                IntitDataForControlDelegate entryDelegate = new IntitDataForControlDelegate(IntitDataForControl);
                this.Invoke(entryDelegate);
            }
            else
            {
                DebugHelper.PerformanceCounter("性能测试-开始IntitDataForControl");
                if (_ShopCommidityDetailAllModel != null)
                {
                    lblbookname.Text = _ShopCommidityDetailAllModel.commidity.COM_NAME;
                    lblbooknav.Text = _ShopCommidityDetailAllModel.commidity.COM_NAME;
                    lblclasslevel.Text = _ShopCommidityDetailAllModel.commidity.GRADE_LEVEL;
                    lblphaher.Text = _ShopCommidityDetailAllModel.commidity.PUBLISHER;
                    // An empty SHELF_TIME shows as blank. Otherwise the text is parsed with
                    // Convert.ToDateTime and shown as year, month and day, each followed by its
                    // Chinese unit; an unparsable value throws here.
                    lblselftime.Text = _ShopCommidityDetailAllModel.commidity.SHELF_TIME != "" ? Convert.ToDateTime(_ShopCommidityDetailAllModel.commidity.SHELF_TIME).ToString("yyyy年MM月dd日") : "";
                    lblsubjectname.Text = _ShopCommidityDetailAllModel.commidity.SUBJECT;
                    lblpanertbook.Text = _ShopCommidityDetailAllModel.commidity.COM_TYPE_NAME;
                    lblpanertbooknav.Text = _ShopCommidityDetailAllModel.commidity.COM_TYPE_NAME;
                    pboxbookTitle.ImageLocation = hosthttp + "shop/picget.anys?id=" + _ShopCommidityDetailAllModel.commidity.COM_ID;
                    // Shows the size of the first entity package only; the list must contain at
                    // least one entry.
                    lblsize.Text = GetText(_ShopCommidityEntityListModel.dataList[0].size);
                }


                this.AddControlCatelog();
                this.ImagePart();


                // Set before the dialog closes; from here on SizeChanged rebuilds the panels.
                _IsGetDataSucess = true;

                if (_loading != null)
                {
                    _loading.Close();
                    _loading = null;
                }
                this.pboxbtnCorrelation.Enabled = true;
                this.pboxbtnDown.Enabled = true;
                DebugHelper.PerformanceCounter("性能测试-结束IntitDataForControl");
            }

        }
    
        #endregion
    }
}
