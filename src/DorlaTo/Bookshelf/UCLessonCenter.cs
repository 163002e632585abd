/*
 * Hosts a lesson-center screen: a left navigation column of buttons and text labels, and a content
 * panel on the right that shows one view at a time. The content is either one of four book-list
 * controls (textbooks, multimedia books, teaching aids, study resources) or an embedded web
 * browser for homework pages. On construction it cuts a shared background image into strips, loads
 * the textbook list, and adds any downloads already in progress. It then subscribes to the
 * commodity service and the book task manager, so finished and started downloads land on the
 * matching list. Label clicks and the Navgat entry point both go through one handler, which
 * recolours the labels, swaps the content panel's child and marks one nav button as selected.
 * Teardown runs through RemoveEvent, either from the Disposed event or from the explicit
 * IDisposable.Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonServiceLocator;
using Unity;
using DorlaTo.Bookshelf.Service;
using DorlaTo.Common;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Global;
using DorlaTo.Common.Res;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Model;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.ModelService;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.Bookshelf
{
    //书架
    public partial class UCLessonCenter : UserControl, IUCLessonCenter, IDisposable
    {
        /// <summary>
        /// Signature of ShowDownLoadSussece, so that method can be passed to Control.Invoke with a
        /// single object argument.
        /// </summary>
        public delegate void UpdateControlHandler(object data);

        /// <summary>
        /// Four separate UCBookshelf instances, one per content type. They are created once and
        /// re-added to pnlContenent each time their view is chosen, so their state survives
        /// switching views.
        /// </summary>
        private UCBookshelf ucBookshelf;
        private UCBookshelf dorlaToMulti;
        private UCBookshelf lanriViaAss;
        private UCBookshelf ucExcResource;
        public DorlaTo.Platform.Core.App.WebBrowserExt WebBrowser1;
        /// <summary>
        /// Cached delegate for ShowDownLoadSussece, built in the constructor, so
        /// commityService_AddCommityHandler can marshal onto the UI thread without creating a new
        /// delegate for each event.
        /// </summary>
        private UpdateControlHandler ShowDownloadSusseceHandler;
        private DorlaTo.ModelService.ServerDataService.Commidity_SvrManager ServercommidityVersion;
        /// <summary>
        /// Grey 1-pixel dashed pen, created in InitialSet and used by pnlBookshelfnav_Paint.
        /// </summary>
        private Pen penline;

        /// <summary>
        /// Resolves the task manager lazily from the Unity container under the registration name
        /// "BookTaskManager" and caches it in _iBookTaskManager. Each later read returns the cached
        /// instance until the field is cleared during disposal.
        /// </summary>
        private IBookTaskManager _IBookTaskManager
        {
            get
            {
                if (_iBookTaskManager == null)
                {
                    _iBookTaskManager = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IBookTaskManager>("BookTaskManager");
                }
                return _iBookTaskManager;
            }
        }
        private IBookTaskManager _iBookTaskManager = null;
        /// <summary>
        /// Set to true the first time the matching view is opened, so the in-progress downloads of
        /// that type are added to its list only once. Until a flag is set, ShowDowningBook drops
        /// newly started tasks of that type. Nothing in this file sets the multimedia flag.
        /// </summary>
        private bool _IsFirstOpenMyBookMuti = false;
        private bool _IsFirstOpenTeachAss = false;
        private bool _IsFirstOpenExResource = false;
        /// <summary>
        /// The label currently shown in the selected colour. It starts as lblMyBook and is replaced
        /// on every navigation click.
        /// </summary>
        private Label LastSelectNavLable = null;
        /// <summary>
        /// Keys accepted by Navgat. They are compared with ordinal string equality, so case and
        /// spelling must match exactly.
        /// </summary>
        private string MyBook = "MyBook";
        private string MyAsk = "MyAsk";
        private string MyHomeworkNo = "MyHomeworkNo";
        private string MyRecentBook = "MyRecentBook";

        public UCLessonCenter()
        {
            // InitializeComponent must run first, because InitialSet and InitialImage read the
            // designer-set sizes of flpNavigat, pnlSpliter and pnlbuttom to cut the background
            // image.
            InitializeComponent();
            InitialSet();
            // Matches the highlight colour used by lblMywwstudy_Click, so the first click
            // correctly greys out lblMyBook.
            LastSelectNavLable = lblMyBook; //默认为第一个导航条目
            lblMyBook.ForeColor = Color.FromArgb(2, 159, 211);
            ucBookshelf = new UCBookshelf();
            dorlaToMulti = new UCBookshelf();
            lanriViaAss = new UCBookshelf();
            ucExcResource = new UCBookshelf();
            WebBrowser1 = new DorlaTo.Platform.Core.App.WebBrowserExt();
            this.WebBrowser1.ObjectForScripting = new StuHomeworkScriptManager(this);
            // The browser is added to the content panel here, but ShowMyBook clears the panel
            // during InitialUCBookshelfData. It only returns when a homework page is opened.
            pnlContenent.Controls.Add(WebBrowser1);
            /*******************多媒体书*************************/
            dorlaToMulti.BackColor = Color.White;
            dorlaToMulti.BorderStyle = BorderStyle.None;
            dorlaToMulti.Location = new Point(0, 0);
            dorlaToMulti.Name = "dorlaToMulti";
            dorlaToMulti.Size = new Size(pnlContenent.Width, pnlContenent.Height);
            dorlaToMulti.TabIndex = 0;
            dorlaToMulti.Dock = DockStyle.Fill;
            /*******************电子教辅*************************/
            lanriViaAss.BackColor = Color.White;
            lanriViaAss.BorderStyle = BorderStyle.None;
            lanriViaAss.Location = new Point(0, 0);
            lanriViaAss.Name = "lanriViaAss";
            lanriViaAss.Size = new Size(pnlContenent.Width, pnlContenent.Height);
            lanriViaAss.Dock = DockStyle.Fill;
            /*******************学习资料*************************/
            ucExcResource.BackColor = Color.White;
            ucExcResource.BorderStyle = BorderStyle.None;
            ucExcResource.Location = new Point(0, 0);
            ucExcResource.Name = "lanriViaAss";
            ucExcResource.Size = new Size(pnlContenent.Width, pnlContenent.Height);
            ucExcResource.Dock = DockStyle.Fill;
            /*******************我的课本*************************/
            ucBookshelf.BackColor = Color.White;
            ucBookshelf.BorderStyle = BorderStyle.None;
            ucBookshelf.Location = new Point(0, 0);
            ucBookshelf.Name = "ucBookshelf";
            ucBookshelf.Size = new Size(pnlContenent.Width, pnlContenent.Height);
            ucBookshelf.TabIndex = 0;
            ucBookshelf.Dock = DockStyle.Fill;

            // Assigned before InitialUCBookshelfData subscribes to AddCommityHandler, so the
            // handler never invokes a null delegate.
            ShowDownloadSusseceHandler = ShowDownLoadSussece;

            WebBrowser1.Location = new Point(0, 0);
            WebBrowser1.Size = new Size(pnlContenent.Width, pnlContenent.Height);
            WebBrowser1.BackColor = System.Drawing.Color.White;
            WebBrowser1.Initial();
            WebBrowser1.Dock = DockStyle.Fill;

            // Covers disposal through Component.Dispose. The explicit IDisposable path unhooks
            // this handler before it calls Dispose, so RemoveEvent is not run twice along that
            // path.
            this.Disposed += new EventHandler(UCLessonCenter_Disposed);
            // Data loading and event subscription happen after all four shelves and the browser
            // exist, because the event handlers write into those controls.
            InitialUCBookshelfData();
            // Runs last so the product configuration overrides the visibility that InitialSet gave
            // pnlSelectShow, pnlStudynav and pbxStudynav.
            Setresource();
        }

        private void Setresource()
        {
            //以下处理资源参数逻辑
            SetBtnVisb();
        }
        /// <summary>
        /// Reads visibility switches from the global product project. When the navigation switch is
        /// off, the whole left column and the splitter are hidden, and pnlContenent fills the
        /// control.
        /// </summary>
        private void SetBtnVisb()
        {
            Define.ProductPrj prot = GlobalVariant.Instance.ProductProject;
            bool navshow = prot.Resource.btnNav_ShelfVisible;
            this.pnlSelectShow.Visible = navshow;
            this.pnlSpliter.Visible = navshow;

            this.lblMyBook.Visible = prot.Resource.btnNavBook_ShelfVisible;
            this.lblTeachAss.Visible = prot.Resource.btnNavJiaoFu_ShelfVisible;
            this.pbxStudynav.Visible = prot.Resource.btnNavVideo_ShelfVisible;
            this.pnlStudynav.Visible = prot.Resource.btnNavVideo_ShelfVisible;
        }
        #region 显示我的书籍
        /// <summary>
        /// Passes this instance and the name "ShowData" to the product project, which chooses which
        /// of the ShowData methods below to run. The shown variants open either the textbook view
        /// or the teaching-aid view.
        /// </summary>
        private void ShowDataMethod()
        {
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "ShowData");
        }
        /// <summary>
        /// Private methods with no direct caller in this file. Their only route shown here is the
        /// by-name call in ShowDataMethod.
        /// </summary>
        private void ShowData()
        {
            ShowMyBook();
        }
        private void ShowData_belrotro()
        {
            ShowMyBook();
        }
        private void ShowData_alvorioselftest()
        {
            ShowMyBook();
        }
        private void ShowData_alvorioteachtest()
        {
            ShowTeachAss();
        }
        #endregion
        /// <summary>
        /// Raised when the control is disposed. It detaches the service and task-manager
        /// subscriptions so those long-lived objects stop calling into a disposed control.
        /// </summary>
        private void UCLessonCenter_Disposed(object sender, EventArgs e)
        {
            this.RemoveEvent();
        }

        //初始化
        private void InitialSet()
        {
            // InitialImage reads control widths and heights, so it must run while they still hold
            // their designer values.
            this.InitialImage();
            this.pnlSpliter.BackgroundImageLayout = ImageLayout.Stretch;
            //文本设置
            pbxLocalBook.Text = "本地书籍";

            // Drawn with a dash pattern in ARGB grey (188,188,188); pnlBookshelfnav_Paint uses it
            // for panel borders.
            penline = new Pen(Color.FromArgb(188, 188, 188), 1);
            penline.DashStyle = DashStyle.Dash;

            pnlbuttom.BackgroundImageLayout = ImageLayout.Tile;
            flpNavigat.BackColor = Color.Transparent;

            pbxAsknav.HandleEvent = false;
            pbxBookshelfnav.HandleEvent = false;

            pbxBookshelfnav.Selected = true;
            pbxHomeworknav.HandleEvent = false;
            pbxStudynav.HandleEvent = false;
            // Selects pbxLocalBook, which the designer leaves hidden. ShowSelectbtn never clears
            // this selection.
            pbxLocalBook.Selected = true;
            pnlBookshelfnav.Visible = true;
            pnlAsknav.Visible = false;
            pnlHomeworknav.Visible = false;
            // These visibility values hold only until SetBtnVisb runs at the end of the
            // constructor, which can override pnlStudynav and pbxStudynav.
            pnlStudynav.Visible = true;

            pbxAsknav.Visible = false;
            pbxHomeworknav.Visible = false;
            pbxStudynav.Visible = true;
            lblMyBookMuti.Visible = false;
        }
        //初始化图片
        private void InitialImage()
        {
            string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "img", "bookshelf\\Bg.png");
            // BackgroundImageHelper is used through its type name, so these images are static and
            // shared with every other reader of that helper, not owned by this instance alone.
            BackgroundImageHelper.TotalImage = ImageResource.bookshelf_Bg;
            // With the designer sizes (flpNavigat 216 wide, pnlSpliter 2 wide, pnlbuttom 1 high),
            // the left strip is x 0–215 at full image height minus 1. Each cut works on a fresh
            // Bitmap copy of TotalImage.
            BackgroundImageHelper.LeftImage = ImageHelper.KiCut(new Bitmap(BackgroundImageHelper.TotalImage), 0, 0, flpNavigat.Width, BackgroundImageHelper.TotalImage.Height - pnlbuttom.Height);
            BackgroundImageHelper.MiddleImage = ImageHelper.KiCut(new Bitmap(BackgroundImageHelper.TotalImage), flpNavigat.Width, 0, pnlSpliter.Width, BackgroundImageHelper.TotalImage.Height - pnlbuttom.Height);
            // Starts at x = 218 and takes the rest of the width: TotalImage.Width − 216 − 2. This
            // depends on LeftImage being cut on the line above.
            BackgroundImageHelper.TopImage = ImageHelper.KiCut(new Bitmap(BackgroundImageHelper.TotalImage), flpNavigat.Width + pnlSpliter.Width, 0, BackgroundImageHelper.TotalImage.Width - BackgroundImageHelper.LeftImage.Width - pnlSpliter.Width, BackgroundImageHelper.TotalImage.Height - pnlbuttom.Height);
            // Same strip as TopImage, but starting 32 pixels lower (64 / 2).
            BackgroundImageHelper.RightTotalImage = ImageHelper.KiCut(new Bitmap(BackgroundImageHelper.TotalImage), flpNavigat.Width + pnlSpliter.Width, 64 / 2, BackgroundImageHelper.TotalImage.Width - BackgroundImageHelper.LeftImage.Width - pnlSpliter.Width, BackgroundImageHelper.TotalImage.Height - pnlbuttom.Height);
            // Same strip, with a y offset of −32 instead of +32. The content panel then paints it
            // as a fixed background.
            pnlContenent.LogonImage = ImageHelper.KiCut(new Bitmap(BackgroundImageHelper.TotalImage), flpNavigat.Width + pnlSpliter.Width, -64 / 2, BackgroundImageHelper.TotalImage.Width - BackgroundImageHelper.LeftImage.Width - pnlSpliter.Width, BackgroundImageHelper.TotalImage.Height - pnlbuttom.Height);
            pnlContenent.FixedBackground = true;
            // Takes the bottom band starting at y = flpNavigat.Height (705 by design), full width,
            // and pnlbuttom.Height rows high (1 by design).
            BackgroundImageHelper.ButtomImage = ImageHelper.KiCut(new Bitmap(BackgroundImageHelper.TotalImage), 0, flpNavigat.Height, BackgroundImageHelper.TotalImage.Width, pnlbuttom.Height);
            pnlbuttom.BackgroundImageLayout = ImageLayout.Center;
            pnlSpliter.BackgroundImageLayout = ImageLayout.Center;
            pnlSelectShow.BackgroundImageLayout = ImageLayout.Center;

            pnlbuttom.SetImage(t => t.BackgroundImage, BackgroundImageHelper.ButtomImage);
            pnlSpliter.SetImage(t => t.BackgroundImage, ImageResource.bookshelf_SpVerticalBlue);
            pnlSelectShow.SetImage(t => t.BackgroundImage, ImageResource.bookshelf_Bg);
            //问答
            pbxAsknav.SetImage(t => t.HoverImage, ImageResource.bookshelf_navigation_answer_over);
            pbxAsknav.SetImage(t => t.SelectedImage, ImageResource.bookshelf_navigation_answer_down);
            pbxAsknav.SetImage(t => t.DownImage, ImageResource.bookshelf_navigation_answer_down);
            pbxAsknav.SetImage(t => t.NormalImage, ImageResource.bookshelf_navigation_answer_up);
            //我的课本
            pbxBookshelfnav.SetImage(t => t.HoverImage, ImageResource.bookshelf_tea_book_over);
            pbxBookshelfnav.SetImage(t => t.SelectedImage, ImageResource.bookshelf_tea_book_selected);
            pbxBookshelfnav.SetImage(t => t.DownImage, ImageResource.bookshelf_tea_book_down);
            pbxBookshelfnav.SetImage(t => t.NormalImage, ImageResource.bookshelf_tea_book_up);
            //我的作业
            pbxHomeworknav.SetImage(t => t.HoverImage, ImageResource.bookshelf_tea_book_over);
            pbxHomeworknav.SetImage(t => t.SelectedImage, ImageResource.bookshelf_tea_book_selected);
            pbxHomeworknav.SetImage(t => t.DownImage, ImageResource.bookshelf_tea_book_down);
            pbxHomeworknav.SetImage(t => t.NormalImage, ImageResource.bookshelf_tea_book_up);
            //素材库
            pbxStudynav.SetImage(t => t.HoverImage, ImageResource.bookshelf_tea_ziliao_over);
            pbxStudynav.SetImage(t => t.SelectedImage, ImageResource.bookshelf_tea_ziliao_selected);
            pbxStudynav.SetImage(t => t.DownImage, ImageResource.bookshelf_tea_ziliao_down);
            pbxStudynav.SetImage(t => t.NormalImage, ImageResource.bookshelf_tea_ziliao_up);
            //本地书籍
            pbxLocalBook.SetImage(t => t.HoverImage, ImageResource.bookshelf_navigation_LocalBook_over);
            pbxLocalBook.SetImage(t => t.SelectedImage, ImageResource.bookshelf_navigation_LocalBook_up);
            pbxLocalBook.SetImage(t => t.DownImage, ImageResource.bookshelf_navigation_LocalBook_up);
            pbxLocalBook.SetImage(t => t.NormalImage, ImageResource.bookshelf_navigation_LocalBook_up);
        }
        #region UCBookshelf绘图
        /// <summary>
        /// Forces an immediate repaint once the control is loaded, so the cut background images are
        /// drawn at once.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Refresh();
        }
        #endregion
        private void InitialUCBookshelfData()
        {
            // The list for the active view is loaded first. The in-progress type-1 downloads are
            // added after it, and event subscriptions come last, so service events only reach
            // controls that already hold data.
            ShowDataMethod();
            ServercommidityVersion = new DorlaTo.ModelService.ServerDataService.Commidity_SvrManager();
            // Creates a server-side commodity manager and asks it to update commodity versions
            // from the server. The instance is kept in a field until disposal.
            ServercommidityVersion.UpdateCommidityVersionFromServer();
            // Argument 0 selects commodity type 1 in SetDowningBook.
            ThreadShowDowning(0);
            commityService.AddCommityHandler += new EventHandler<DorlaTo.ModelService.ServiceEventArgs.CommityEventArgs>(commityService_AddCommityHandler);
            commityService.OpenCommityHandler += new EventHandler<ModelService.ServiceEventArgs.CommityEventArgs>(commityService_OpenCommityHandler);
            commityService.DeletedCommityHandler += new EventHandler<DorlaTo.ModelService.ServiceEventArgs.CommityEventArgs>(commityService_DeletedCommityHandler);
            _IBookTaskManager.BookTaskStarted += new EventHandler<BookTaskEventArgs>(_iBookTaskManager_BookTaskStarted);
        }

        /// <summary>
        /// Removes a deleted commodity from the same lists that ShowDownLoadSussece would have
        /// added it to. Type 2 is removed from both the multimedia and textbook lists. Unlike the
        /// add handler, it does not go through Invoke, so it runs on the thread that raises the
        /// event. e.Book.commidity must be a non-null commidity.
        /// </summary>
        void commityService_DeletedCommityHandler(object sender, ModelService.ServiceEventArgs.CommityEventArgs e)
        {
            commidity svrCom = e.Book.commidity as commidity;
            if (svrCom.com_type == 1 || svrCom.com_type == 2)//多媒体书
            {
                if (svrCom.com_type == 2)
                {
                    dorlaToMulti.DeletData(e.Book);
                }
                ucBookshelf.DeletData(e.Book);
            }
            else if (svrCom.com_type == 3)//素材库
            {
                ucExcResource.DeletData(e.Book);
            }
            else if (svrCom.com_type == 24)//电子教辅
            {
                lanriViaAss.DeletData(e.Book);
            }
        }
        void commityService_OpenCommityHandler(object sender, ModelService.ServiceEventArgs.CommityEventArgs e)
        {
        }
        /// <summary>
        /// Runs only when a window handle exists, because Control.Invoke needs one. An event raised
        /// before the handle is created, or after it is destroyed, adds nothing. Invoke blocks the
        /// raising thread until the UI thread has added the book.
        /// </summary>
        void commityService_AddCommityHandler(object sender, ModelService.ServiceEventArgs.CommityEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke(ShowDownloadSusseceHandler, e.Book);
            }
        }

        private delegate void ShowDowningBookDelegate(BookModel book);

        /// <summary>
        /// Shows a downloading book on the list for its type. When called from a worker thread, it
        /// re-enters itself on the UI thread through a synchronous Invoke. Type 1 is always shown;
        /// types 2, 24 and 3 are shown only after their view has been opened once (see the
        /// _IsFirstOpen flags). Any exception thrown while adding is discarded.
        /// </summary>
        private void ShowDowningBook(BookModel book)
        {
            if (this.InvokeRequired)
            {
                ShowDowningBookDelegate ShowDowningBookHandler = new ShowDowningBookDelegate(ShowDowningBook);
                this.Invoke(ShowDowningBookHandler, book);

                return;
            }
            try
            {
                switch (book.commidity.com_type)
                {
                    case 1:
                        ShowDownLoadSussece(book);
                        break;
                    case 2:
                        if (_IsFirstOpenMyBookMuti)
                        {
                            ShowDownLoadSussece(book);
                        }
                        break;
                    case 24:
                        if (_IsFirstOpenTeachAss)
                        {
                            ShowDownLoadSussece(book);
                        }
                        break;
                    case 3:
                        if (_IsFirstOpenExResource)
                        {
                            ShowDownLoadSussece(book);
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on the task manager's thread. The model-building work is queued to the thread pool,
        /// and ShowDowningBook later marshals the UI update back.
        /// </summary>
        private void _iBookTaskManager_BookTaskStarted(object sender, BookTaskEventArgs e)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(ShowDowningLoadbook), e.ServerFileTaskInf);
        }
        /// <summary>
        /// Despite the name, it calls SetDowningBook directly on the calling thread.
        /// </summary>
        private void ThreadShowDowning(int type)
        {
            SetDowningBook(type);
        }
        /// <summary>
        /// Copies the manager's task list first, so the loop works on a snapshot. For example, type
        /// 2 maps to com_type 24, so only teaching-aid tasks are shown. Any code outside 0–3 leaves
        /// ComType at 0 and matches only commodities whose com_type is 0.
        /// </summary>
        private void SetDowningBook(object type)
        {
            List<BookFileTaskInf> bookFileTaskInfLst = new List<BookFileTaskInf>();
            bookFileTaskInfLst.AddRange(this._IBookTaskManager.BookFileTaskInfList);
            foreach (BookFileTaskInf FileTransferInf in bookFileTaskInfLst)
            {
                commidity svrCom = FileTransferInf.commidity as commidity;
                int ComType = 0;
                switch ((int)type)
                {
                    case 0:
                        ComType = 1;//多媒体书
                        break;
                    case 1:
                        ComType = 2;//多媒体书_版本二
                        break;
                    case 2:
                        ComType = 24;//电子教辅书
                        break;
                    case 3:
                        ComType = 3;//常规素材_素材库资源
                        break;
                    default:
                        break;
                }
                if (svrCom != null && svrCom.com_type == ComType)
                {
                    ShowDowningLoadbookall(FileTransferInf, svrCom);
                }
            }//foreach
        }
        /// <summary>
        /// Builds the type-specific model through the factory and stamps download_time in the
        /// "yyyy-MM-dd HH:mm" format. The list views later parse that format with DateTime.Parse to
        /// sort newest first.
        /// </summary>
        private void ShowDowningLoadbookall(BookFileTaskInf bookTask, commidity svrCom)
        {
            if (bookTask != null)
            {
                svrCom.id = bookTask.CommidityId;//小学数学下载有问题，因为本地数据库为空
                BookModel book = CommidityModelFactory.CreateCommidityModel(svrCom.com_type);
                book.commidity = svrCom;
                book.commidity.download_time = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                book.BookFileTaskInf = bookTask;
                ShowDowningBook(book);
            }
        }
        /// <summary>
        /// Thread-pool entry point with the same model building as ShowDowningLoadbookall. The
        /// state object must be a BookFileTaskInf; a null commodity is skipped.
        /// </summary>
        private void ShowDowningLoadbook(object bookTask)
        {
            if (bookTask != null)
            {
                commidity svrCom = (bookTask as BookFileTaskInf).commidity as commidity;
                if (svrCom != null)
                {
                    svrCom.id = (bookTask as BookFileTaskInf).CommidityId;//小学数学下载有问题，因为本地数据库为空
                    BookModel book = CommidityModelFactory.CreateCommidityModel(svrCom.com_type);
                    book.commidity = svrCom;
                    book.commidity.download_time = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    book.BookFileTaskInf = bookTask;
                    ShowDowningBook(book);
                }
            }
        }
        /// <summary>
        /// Runs on the UI thread, either from Invoke or from ShowDowningBook. The argument must be
        /// a BookModel, because its commidity is read without a null check.
        /// </summary>
        private void ShowDownLoadSussece(object Commidity)
        {
            BookModel book = Commidity as BookModel;
            commidity com = book.commidity as commidity;
            if (com != null)
            {
                // Type 2 goes onto both dorlaToMulti and ucBookshelf. Each handled type raises one
                // notice per added item, and types other than 1, 2, 3 and 24 add nothing.
                if (com.com_type == 1 || com.com_type == 2)
                {
                    if (com.com_type == 2)
                    {
                        dorlaToMulti.AddData(book);
                    }
                    ucBookshelf.AddData(book);
                    string strMsg = string.Format("{0}成功添加", com.com_name);
                    Notification ns = new Notification(strMsg);
                    ns.Show();
                }
                else if (com.com_type == 3)
                {
                    ucExcResource.AddData(book);
                    string strMsg = string.Format("{0}成功添加", com.com_name);
                    Notification ns = new Notification(strMsg);
                    ns.Show();
                }
                else if (com.com_type == 24)
                {
                    lanriViaAss.AddData(book);
                    string strMsg = string.Format("{0}成功添加", com.com_name);
                    Notification ns = new Notification(strMsg);
                    ns.Show();
                }
            }
        }

        /// <summary>
        /// Returns CommityService.Instance on every access; the reference is not cached in this
        /// class.
        /// </summary>
        private ICommityService commityService
        {
            get { return CommityService.Instance; }
        }

        private void ShowRecentRead()
        {

        }

        private void ShowMyResource()
        {

        }

        private void ShowMyBook()
        {
            // Removes whatever view was shown, including the web browser. Only the textbook shelf
            // is added back at the end.
            pnlContenent.Controls.Clear();
            // Sorted newest first by parsing each download_time string, so an entry whose time
            // cannot be parsed throws here. For example, "2020-05-01 10:00" sorts after
            // "2020-05-02 09:00".
            List<TeachMatlModel> baseCommidityModels = commityService.TeachMatlModelList.OrderByDescending(item => DateTime.Parse(item.commidity.download_time)).ToList();
            List<BookModel> baseModelLst = new List<BookModel>();
            // Copies into a List<BookModel> because List<T> is invariant: a List<TeachMatlModel>
            // cannot be passed where a List<BookModel> is expected.
            foreach (TeachMatlModel book in baseCommidityModels)
            {
                baseModelLst.Add(book);
            }
            ucBookshelf.InitialData(baseModelLst, 1);
            // An empty list also shows the shop view. ShowOrigion still runs afterwards in both
            // cases.
            if (baseModelLst.Count == 0)
            {
                ucBookshelf.ShowShowShop();
            }
            ucBookshelf.ShowOrigion();
            pnlContenent.Controls.Add(ucBookshelf);
        }
        /// <summary>
        /// Has an empty body, so choosing the multimedia label clears nothing and leaves the
        /// previous view in place.
        /// </summary>
        private void ShowMyBookMuti()
        {
        }
        private void ShowTeachAss()
        {
            pnlContenent.Controls.Clear();
            List<TeachAssModel> baseCommidityModels = commityService.TeachAssModelList.OrderByDescending(item => DateTime.Parse(item.commidity.download_time)).ToList();
            List<BookModel> baseModelLst = new List<BookModel>();
            foreach (TeachAssModel book in baseCommidityModels)
            {
                baseModelLst.Add(book);
            }
            lanriViaAss.InitialData(baseModelLst, 24);
            if (baseModelLst.Count == 0)
            {
                lanriViaAss.ShowShowShop();
            }
            lanriViaAss.ShowOrigion();
            pnlContenent.Controls.Add(lanriViaAss);
            // The flag is set before loading, so the in-progress teaching-aid downloads (type 24)
            // are added once, after the stored list has been filled.
            if (!_IsFirstOpenTeachAss)
            {
                _IsFirstOpenTeachAss = true;
                ThreadShowDowning(2);
            }
        }
        private void ShowExcResource()
        {
            pnlContenent.Controls.Clear();
            List<ExcResourceModel> baseCommidityModels = commityService.ExcResourceModelList.OrderByDescending(item => DateTime.Parse(item.commidity.download_time)).ToList();
            List<BookModel> baseModelLst = new List<BookModel>();
            foreach (ExcResourceModel book in baseCommidityModels)
            {
                baseModelLst.Add(book);
            }
            ucExcResource.InitialData(baseModelLst, 3);
            if (baseModelLst.Count == 0)
            {
                ucExcResource.ShowShowShop();
            }
            ucExcResource.ShowOrigion();
            pnlContenent.Controls.Add(ucExcResource);
            // Same one-time pattern as ShowTeachAss, for commodity type 3 via argument 3.
            if (!_IsFirstOpenExResource)
            {
                _IsFirstOpenExResource = true;
                ThreadShowDowning(3);
            }
        }
        #region navLable的点击事件
        private void pbxStudynav_Click(object sender, EventArgs e)
        {

        }

        private void lblMakeExcResource_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs the import service to add local books.
        /// </summary>
        private void lblImportLocalBook_Click(object sender, EventArgs e)
        {
            new ImportCommidityService().Excute();
        }

        /// <summary>
        /// Shared click handler for the navigation labels, and also the target of Navgat, which
        /// passes e as null. Layout is suspended while the view is swapped and resumed with a full
        /// layout pass at the end. The previous label goes back to grey (51,51,51) and the clicked
        /// label turns blue (2,159,211). The view is then chosen by the identity of the sender. A
        /// label with no branch, such as lblMyAsk, only changes colour.
        /// </summary>
        private void lblMywwstudy_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            Label label = sender as Label;
            if (label == null)
            {
                return;
            }
            if (LastSelectNavLable != null)
            {
                LastSelectNavLable.ForeColor = Color.FromArgb(51, 51, 51);
            }
            label.ForeColor = Color.FromArgb(2, 159, 211);
            LastSelectNavLable = label;
            if (sender == lblMyBook)
            {
                ShowMyBook();
                ShowSelectbtn(pbxBookshelfnav);
            }
            else if (sender == lblRecentRead)
            {
                ShowRecentRead();
                ShowSelectbtn(pbxBookshelfnav);
            }
            else if (sender == lblMyResource)
            {
                ShowExcResource();
                ShowSelectbtn(pbxStudynav);
            }
                //多媒体书
            else if (sender == lblMyBookMuti)
            {
                ShowMyBookMuti();
                ShowSelectbtn(pbxBookshelfnav);
            }
                //电子教辅
            else if (sender == lblTeachAss)
            {
                ShowTeachAss();
                ShowSelectbtn(pbxBookshelfnav);
            }
            else if (sender == lblHomework)
            {
                ShowHomework();
                ShowSelectbtn(pbxHomeworknav);
            }
            else if (sender == lblHomeworkNeeddo)
            {
                ShowHomeworkNeeddo();
                ShowSelectbtn(pbxHomeworknav);
            }
            else if (sender == lblHomeworkDone)
            {
                ShowHomeworkDone();
                ShowSelectbtn(pbxHomeworknav);
            }
            else if (sender == lblMywwstudy || sender == lblMyAsk || sender == lblMyAnswer || sender == lblMystore)
            {
            }
            this.ResumeLayout(true);
        }

        /// <summary>
        /// Keeps at most one of the four section buttons (ask, bookshelf, homework, study)
        /// selected. pbxLocalBook is not part of this set.
        /// </summary>
        private void ShowSelectbtn(ButtonEx btn)
        {
            if (btn != pbxAsknav && pbxAsknav.Selected)
            {
                pbxAsknav.Selected = false;
            }
            if (btn != pbxBookshelfnav && pbxBookshelfnav.Selected)
            {
                pbxBookshelfnav.Selected = false;
            }
            if (btn != pbxHomeworknav && pbxHomeworknav.Selected)
            {
                pbxHomeworknav.Selected = false;
            }
            if (btn != pbxStudynav && pbxStudynav.Selected)
            {
                pbxStudynav.Selected = false;
            }
            btn.Selected = true;
        }

        /// <summary>
        /// The browser is brought to the front before loading. The same URL is reloaded with
        /// Refresh, and any other URL is loaded with Navigate. new Uri throws on a malformed string
        /// before either call runs.
        /// </summary>
        private void ShowWebbrowser(string url)
        {
            WebBrowser1.BringToFront();
            Uri newUri = new Uri(url);
            if (WebBrowser1.Url != null && WebBrowser1.Url.ToString() == url)
            {
                WebBrowser1.Refresh();
            }
            else
            {
                WebBrowser1.Navigate(newUri);
            }
        }
        /// <summary>
        /// The homework pages re-add the browser, because every other view clears the panel. The
        /// ticks query value changes on each call, so ShowWebbrowser always takes the Navigate
        /// branch for these pages.
        /// </summary>
        private void ShowHomework()
        {
            pnlContenent.Controls.Clear();
            pnlContenent.Controls.Add(WebBrowser1);
            string url = string.Format("{0}homework/staStudentDetail.do?paramNewpage={1}",
                                       WebClient.ValtetroUri.ToString(), DateTime.Now.Ticks);
            ShowWebbrowser(url);
        }
        private void ShowHomeworkNeeddo()
        {
            pnlContenent.Controls.Clear();
            pnlContenent.Controls.Add(WebBrowser1);
            string url = string.Format("{0}homework/myHomeWork.do?paramNewpage={1}",
                                       WebClient.ValtetroUri.ToString(), DateTime.Now.Ticks);
            ShowWebbrowser(url);
        }
        private void ShowHomeworkDone()
        {
            pnlContenent.Controls.Clear();
            pnlContenent.Controls.Add(WebBrowser1);
            string url = string.Format("{0}homework/myComHomeWork.do?paramNewpage={1}",
                                       WebClient.ValtetroUri.ToString(), DateTime.Now.Ticks);
            ShowWebbrowser(url);
        }
        #endregion
        /// <summary>
        /// Draws a dashed border 1 pixel inside the control. For a 128×56 panel the rectangle is
        /// 127×55, so its right and bottom edges stay within the client area.
        /// </summary>
        private void pnlBookshelfnav_Paint(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;
            if (control != null)
            {
                e.Graphics.DrawRectangle(penline, new Rectangle(new Point(0, 0), new Size(control.Size.Width - 1, control.Size.Height - 1)));
            }
        }

        #region IUCLessonCenter 成员
        /// <summary>
        /// Public navigation entry for other modules. It maps a key to the matching label and
        /// reuses the click handler. MyAsk and unknown keys do nothing.
        /// </summary>
        public void Navgat(string param)
        {
            if (param == MyBook)
            {
                lblMywwstudy_Click(lblMyBook, null);
            }
            else if (param == MyAsk)
            {
            }
            else if (param == MyHomeworkNo)
            {
                lblMywwstudy_Click(lblHomeworkNeeddo, null);
            }
            else if (param == MyRecentBook)
            {
                lblMywwstudy_Click(lblRecentRead, null);
            }
        }
        #endregion
        #region 资源释放
        /// <summary>
        /// This is an explicit IDisposable implementation, so calls made through the interface run
        /// this method instead of Component.Dispose, and it ends by calling the base disposal.
        /// </summary>
        void IDisposable.Dispose()
        {
            // Unhooks the Disposed handler along with the service events, so the this.Dispose()
            // call at the end does not run RemoveEvent a second time.
            this.RemoveEvent();
            // These are the static helper images, so any other code still holding them sees
            // disposed bitmaps after this.
            this.DisposeImage();
            this.DisposeObject(penline);
            this.DisposeObject(ucBookshelf);
            this.DisposeObject(dorlaToMulti);
            this.DisposeObject(lanriViaAss);
            this.DisposeObject(ucExcResource);
            // LastSelectNavLable refers to one of the designer labels, so this disposes that label
            // control.
            this.DisposeObject(LastSelectNavLable);
            this.DisposeObject(WebBrowser1);
            this.ServercommidityVersion = null;
            penline = null;
            ShowDownloadSusseceHandler = null;
            this.ServercommidityVersion = null;
            _iBookTaskManager = null;
            // The base disposal runs last, after the custom resources are released.
            this.Dispose();
        }
        /// <summary>
        /// Setting d to null clears only the parameter copy. Callers clear their own fields
        /// separately, as done for penline.
        /// </summary>
        private void DisposeObject(IDisposable d)
        {
            if (d != null) d.Dispose();
            d = null;
        }

        /// <summary>
        /// Disposes each cut strip, the whole source image and the content panel's background, then
        /// clears the references. The buttons and panels are then given null images so they no
        /// longer point at released bitmaps.
        /// </summary>
        private void DisposeImage()
        {
            if (BackgroundImageHelper.LeftImage != null)
                BackgroundImageHelper.LeftImage.Dispose();
            if (BackgroundImageHelper.MiddleImage != null)
                BackgroundImageHelper.MiddleImage.Dispose();
            if (BackgroundImageHelper.TopImage != null)
                BackgroundImageHelper.TopImage.Dispose();
            if (BackgroundImageHelper.RightTotalImage != null)
                BackgroundImageHelper.RightTotalImage.Dispose();
            if (BackgroundImageHelper.ButtomImage != null)
                BackgroundImageHelper.ButtomImage.Dispose();
            if (BackgroundImageHelper.TotalImage != null)
                BackgroundImageHelper.TotalImage.Dispose();
            if (pnlContenent.LogonImage != null) pnlContenent.LogonImage.Dispose();

            BackgroundImageHelper.LeftImage = null;
            BackgroundImageHelper.MiddleImage = null;
            BackgroundImageHelper.TopImage = null;
            BackgroundImageHelper.RightTotalImage = null;
            BackgroundImageHelper.ButtomImage = null;
            BackgroundImageHelper.TotalImage = null;
            pnlContenent.LogonImage = null;

            pnlSpliter.SetImage(t => t.BackgroundImage, null);
            pnlbuttom.SetImage(t => t.BackgroundImage, null);
            pnlSelectShow.SetImage(t => t.BackgroundImage, null);
            //问答
            pbxAsknav.SetImage(t => t.HoverImage, null);
            pbxAsknav.SetImage(t => t.SelectedImage, null);
            pbxAsknav.SetImage(t => t.DownImage, null);
            pbxAsknav.SetImage(t => t.NormalImage, null);
            //我的课本
            pbxBookshelfnav.SetImage(t => t.HoverImage, null);
            pbxBookshelfnav.SetImage(t => t.SelectedImage, null);
            pbxBookshelfnav.SetImage(t => t.DownImage, null);
            pbxBookshelfnav.SetImage(t => t.NormalImage, null);
            //我的作业
            pbxHomeworknav.SetImage(t => t.HoverImage, null);
            pbxHomeworknav.SetImage(t => t.SelectedImage, null);
            pbxHomeworknav.SetImage(t => t.DownImage, null);
            pbxHomeworknav.SetImage(t => t.NormalImage, null);
            //素材库
            pbxStudynav.SetImage(t => t.HoverImage, null);
            pbxStudynav.SetImage(t => t.SelectedImage, null);
            pbxStudynav.SetImage(t => t.DownImage, null);
            pbxStudynav.SetImage(t => t.NormalImage, null);
            //本地书籍
            pbxLocalBook.SetImage(t => t.HoverImage, null);
            pbxLocalBook.SetImage(t => t.SelectedImage, null);
            pbxLocalBook.SetImage(t => t.DownImage, null);
            pbxLocalBook.SetImage(t => t.NormalImage, null);
        }
        /// <summary>
        /// Unsubscribing with new delegate instances works because delegate equality compares the
        /// target and the method. Removing a handler that was never added does nothing, so this
        /// method is harmless to call twice. Reading _IBookTaskManager resolves the manager again
        /// if the cached field has already been cleared.
        /// </summary>
        private void RemoveEvent()
        {
            if (this.commityService != null)
            {
                this.commityService.AddCommityHandler -= new EventHandler<DorlaTo.ModelService.ServiceEventArgs.CommityEventArgs>(commityService_AddCommityHandler);
                this.commityService.OpenCommityHandler -= new EventHandler<ModelService.ServiceEventArgs.CommityEventArgs>(commityService_OpenCommityHandler);
                this.commityService.DeletedCommityHandler -= new EventHandler<DorlaTo.ModelService.ServiceEventArgs.CommityEventArgs>(commityService_DeletedCommityHandler);
            }
            if (_IBookTaskManager != null)
                this._IBookTaskManager.BookTaskStarted -= new EventHandler<BookTaskEventArgs>(_iBookTaskManager_BookTaskStarted);
            this.Disposed -= new EventHandler(UCLessonCenter_Disposed);
        }
        #endregion
    }
}
