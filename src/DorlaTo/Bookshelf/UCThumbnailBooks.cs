/*
 * Keeps a scrollable shelf of book tiles (UcShowBook) inside a flow panel and keeps them in step
 * with the download service. InitialData fills the shelf, AddControl sends each book to either a
 * finished tile or a downloading tile, and AddData, DeletBook and SearchSort then update, remove,
 * filter or reorder tiles in place. The shelf-wide COMMIDITY_TYPE field is set by InitialData and
 * can be overwritten by AddControlDown, and it decides tile size, title display and textbook
 * parent handling. Transfer events from the shared ITransferHelper find tiles by transfer ID and
 * are marshalled to the UI thread before a tile is changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model;
using Unity;
using DorlaTo.Common;
using System.Reflection;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform;
using System.Drawing;
using System.ComponentModel;

namespace DorlaTo.Bookshelf
{
    /// <summary>
    /// 书架_资源展示列表UC
    /// </summary>
    public class UCThumbnailBooks : UserControl
    {
        /// <summary>
        /// 指定教材类型
        /// </summary>
        int COMMIDITY_TYPE = -100;

        /// <summary>
        /// Value of COMMIDITY_TYPE under which a multimedia item with a Father refreshes its
        /// parent's tile, in AddData and DeletBook, instead of getting or losing a tile of its own.
        /// </summary>
        const int TEXTBOOK_TYPE = 1;

        /// <summary>
        /// 下载模块
        /// </summary>
        ITransferHelper TransferHelper
        {
            get
            {
                // The helper is resolved lazily from the Unity container under the name
                // "TransferHelper" and then cached until the Disposed handler clears it.
                if (null == _iTransferHelper)
                {
                    _iTransferHelper = MyApp.ServiceLocator
                        .GetInstance<IUnityContainer>().Resolve<ITransferHelper>("TransferHelper");
                }

                return _iTransferHelper;
            }
        }
        ITransferHelper _iTransferHelper = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public UCThumbnailBooks()
        {
            InitializeComponent();
            this.DoubleBuffered = true;  //设置本窗体 

            // DoubleBuffered is a protected property of Control, so reflection with NonPublic
            // binding is the only way to turn on double buffering for the child panel from here.
            Type t = flpBooks.GetType();

            PropertyInfo p = t.GetProperty("DoubleBuffered",
                BindingFlags.Instance | BindingFlags.NonPublic);

            p.SetValue(flpBooks, true, null);

            flpBooks.LogonImage = BackgroundImageHelper.RightTotalImage;                        //设置背景图片
            flpBooks.DrawLineImage = SpliterEmageHelper.SpHorizontalGrayImg;                //设置分割线的图片
            flpBooks.FixedBackground = true;                                                //设置是否支持背景图固定
            flpBooks.splitBookcase = true;
            // Both transfer events are wired once per instance here, and UCThumbnailBooks_Disposed
            // removes them again.
            this.Disposed += new EventHandler(UCThumbnailBooks_Disposed);
            TransferHelper.TransferTaskCompeleted += new EventHandler<TransferTaskEventArgs>(TransferHelper_TransferTaskCompeleted);
            TransferHelper.TransferTaskDeleted += new EventHandler<TransferTaskEventArgs>(TransferHelper_TransferTaskDeleted);
        }

        /// <summary>
        /// Unhooks from the transfer helper's events so they no longer reference this control after
        /// disposal. The unsubscribes must run before _iTransferHelper is cleared, otherwise the
        /// getter would resolve the helper anew instead of using the instance that holds the
        /// handlers.
        /// </summary>
        private void UCThumbnailBooks_Disposed(object sender, EventArgs e)
        {
            TransferHelper.TransferTaskCompeleted -= new EventHandler<TransferTaskEventArgs>(TransferHelper_TransferTaskCompeleted);
            TransferHelper.TransferTaskDeleted -= new EventHandler<TransferTaskEventArgs>(TransferHelper_TransferTaskDeleted);
            this.Disposed -= new EventHandler(UCThumbnailBooks_Disposed);
            _iTransferHelper = null;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="bookList"></param>
        public void InitialData(List<BookModel> bookList, int _COMMIDITY_TYPE)
        {
            // Remembered for later calls, because AddControl, AddData and DeletBook all branch on
            // this value.
            COMMIDITY_TYPE = _COMMIDITY_TYPE;
            // The old tiles are removed but not disposed here, and each book in the list then goes
            // through AddControl's filtering.
            flpBooks.Controls.Clear();

            foreach (BookModel item in bookList)
            {
                AddControl(item);
            }
        }

        /// <summary>
        /// 界面书箱总书籍数目
        /// </summary>
        public int BookCount
        {
            // Counts every child of the panel, including tiles that SearchSort has hidden and any
            // add button.
            get { return flpBooks.Controls.Count; }
        }

        /// <summary>
        /// 增加列表中元素到容器
        /// </summary>
        /// <param name="item"></param>
        private void AddControl(BookModel item)
        {
            // Multimedia items are shown only in their Old state; any other multimedia item is
            // skipped and gets no tile.
            if (item is MultimediaBookModel && item.BookState != BookState.Old)
            {
                return;
            }
            UcShowBook booki = null;

            if (null == booki)
            {
                //已下载完成的图书
                if (null == item.BookFileTaskInf)
                {
                    booki = new UcShowBook();
                    booki.pnldownpage.Visible = false;
                    booki.InitialData(item);
                    // Ebook and Audio tiles show a title at 105x145, and the
                    // teacher-recommendation mode shows a title at 140x125. Any other type keeps
                    // the tile's default size and shows no title.
                    switch (COMMIDITY_TYPE)
                    {
                        case (int)CommodityType.Ebook:
                            {
                                booki.ShowTitle();
                                booki.Size = new Size(105, 145);
                            }
                            break;
                        case (int)RefreshMenu.RecommendBooksForTeacher:
                            {
                                booki.ShowTitle();

                                booki.Size = new Size(140, 125);
                            }
                            break;
                        case (int)CommodityType.Audio:
                            {
                                booki.ShowTitle();
                                booki.Size = new Size(105, 145);
                            }
                            break;
                    }
                    // This margin also appears in AddControlDown and the add button, so all kinds
                    // of tile keep the same spacing.
                    booki.Margin = new Padding(65, 40, 0, 30);
                    toolTipBook.SetToolTip(booki, item.commidity.com_name);
                    flpBooks.Controls.Add(booki);
                }
                else
                {
                    // Books that still have a transfer task get a progress tile instead.
                    booki = AddControlDown(item);
                }
            }
        }

        /// <summary>
        /// 添加教材
        /// </summary>
        /// <param name="book">被添加的教材</param>
        internal void AddData(BookModel book)
        {
            // In textbook mode a multimedia child only refreshes its parent's existing tile,
            // matched by commidity id. No new tile is added, and nothing happens if the parent has
            // no tile.
            if (COMMIDITY_TYPE == TEXTBOOK_TYPE && book is MultimediaBookModel)
            {
                MultimediaBookModel mm = book as MultimediaBookModel;
                if (mm != null && mm.Father != null)
                {
                    foreach (Control item in flpBooks.Controls)
                    {
                        var bookItem = item as UcShowBook;
                        if (bookItem != null)
                        {
                            if (bookItem.Book.commidity.id == mm.Father.commidity.id)
                            {
                                bookItem.pnldownpage.Visible = false;
                                bookItem.InitialData(mm.Father);
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // Otherwise an existing tile with the same commidity id is reused: it is
                // re-initialised, made visible again and moved to index 0 so it shows first. For
                // example, a finished download whose tile was hidden by a search comes back at the
                // front.
                foreach (Control item in flpBooks.Controls)
                {
                    var bookItem = item as UcShowBook;
                    if (bookItem != null)
                    {
                        if (bookItem.Book.commidity.id == book.commidity.id)
                        {
                            bookItem.pnldownpage.Visible = false;
                            bookItem.InitialData(book);
                            bookItem.Visible = true;
                            flpBooks.Controls.SetChildIndex(bookItem, 0);
                            return;
                        }
                    }
                }
                // With no matching tile the book goes through AddControl, so a non-Old multimedia
                // book is still skipped here.
                AddControl(book);
            }
        }
        /// <summary>
        /// 条件组合排序(高级排序)
        /// </summary>
        /// <param name="key">输入的关键字</param>
        /// <param name="Subject">选择的学科</param>
        /// <param name="GreadLeve">选择的年级</param>
        /// <param name="Sortkey">选择的排序</param>
        public void SearchSort(string key, string Subject, string GreadLeve, string Sortkey)
        {
            // The panel is hidden during the rebuild, and every tile is hidden too, so only the
            // tiles that pass the filters become visible again.
            flpBooks.Visible = false;
            List<UcShowBook> books = new List<UcShowBook>();
            foreach (Control item in flpBooks.Controls)
            {
                var bookItem = item as UcShowBook;
                if (bookItem != null)
                {
                    books.Add(bookItem);
                    bookItem.Visible = false;
                }
            }
            IEnumerable<UcShowBook> query = books;
            // The placeholder texts "学科", "年级" and "请输入关键字" mean no filter. Each filter is also
            // skipped on null or empty input, so SearchSort("", "", "", "") keeps every tile.
            if (!(Subject == "学科" && GreadLeve == "年级" && key == "请输入关键字"))
            {
                if (!string.IsNullOrEmpty(Subject) && Subject != "学科")
                {
                    query = query.Where(item => item.Book.commidity.subject == Subject);
                }

                if (!string.IsNullOrEmpty(GreadLeve) && GreadLeve != "年级")
                {
                    query = query.Where(item => item.Book.commidity.grade_level == GreadLeve);
                }

                if (!string.IsNullOrEmpty(key) && key != "请输入关键字")
                {
                    // Contains is an ordinal, case-sensitive substring match on com_name.
                    query = query.Where(item => item.Book.commidity.com_name.Contains(key));
                }
            }
            // "名称" sorts ascending by TitleFirstWord and "大小" sorts descending by size. Any other
            // key, including empty, sorts newest first by download_time, which then has to parse
            // as a date, because DateTime.Parse throws when it cannot.
            if (Sortkey == "名称")
            {
                query = query.OrderBy(item => item.Book.TitleFirstWord);
            }
            else if (Sortkey == "大小")
            {
                query = query.OrderByDescending(item => item.Book.commidity.size);
            }
            else
            {
                query = query.OrderByDescending(item => DateTime.Parse(item.Book.commidity.download_time));
            }
            // Matching tiles take child indexes 0 to n-1 in sorted order. For example, sizes 3, 10
            // and 5 under "大小" end at indexes 0, 1 and 2 as 10, 5 and 3. Filtered-out tiles stay
            // in the panel, hidden, after them.
            List<UcShowBook> bookItems = query.ToList<UcShowBook>();
            int searchCount = bookItems.Count();
            for (int i = 0; i < searchCount; i++)
            {
                bookItems[i].Visible = true;
                flpBooks.Controls.SetChildIndex(bookItems[i], i);
            }
            flpBooks.Visible = true;
        }
        /// <summary>
        ///显示删除按钮
        /// </summary>
        /// <param name="param"></param>
        public void ShowDelet(bool param)
        {
            // Only UcShowBook children are touched, so an add button keeps its state.
            foreach (Control item in flpBooks.Controls)
            {
                var bookItem = item as UcShowBook;
                if (bookItem != null)
                {
                    bookItem.ShowDelet = param;
                }
            }
        }

        /// <summary>
        /// 删除教材(video)
        /// </summary>
        /// <param name="book">被删除的教材</param>
        public void DeletBook(BookModel book)
        {
            // In textbook mode, deleting a multimedia child re-initialises its parent's tile and
            // returns without removing any tile.
            if (COMMIDITY_TYPE == TEXTBOOK_TYPE)
            {
                MultimediaBookModel mm = book as MultimediaBookModel;
                if (mm != null && mm.Father != null)
                {
                    foreach (Control item in flpBooks.Controls)
                    {
                        var bookItem = item as UcShowBook;
                        if (bookItem != null)
                        {
                            if (bookItem.Book.commidity.id == mm.Father.commidity.id)
                            {
                                bookItem.InitialData(mm.Father);
                                break;
                            }
                        }
                    }
                    return;
                }
            }

            // Only the first tile whose commidity id matches is removed and disposed; if none
            // matches, nothing changes.
            UcShowBook ucshowbook = null;
            foreach (Control item in flpBooks.Controls)
            {
                var bookItem = item as UcShowBook;
                if (bookItem != null)
                {
                    if (bookItem.Book.commidity.id == book.commidity.id)
                    {
                        ucshowbook = bookItem;
                        break;
                    }
                }
            }
            if (ucshowbook != null)
            {
                flpBooks.Controls.Remove(ucshowbook);
                ucshowbook.Dispose();
            }
        }

        private void flpBooks_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// 滚动条滚动，焦点设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flpBooks_Scroll(object sender, ScrollEventArgs e)
        {
            // The sender is the panel that scrolled, and it takes focus so that later wheel input
            // goes to it.
            Control contr = sender as Control;
            contr.Focus();
        }

        private void flpBooks_SizeChanged(object sender, EventArgs e)
        {
            // Turning AutoScroll off and on around a refresh, then setting the horizontal value to
            // 0, leaves the horizontal scroll position at the start after every resize.
            flpBooks.AutoScroll = false;
            flpBooks.HorizontalScroll.Value = 1;
            flpBooks.Refresh();
            flpBooks.AutoScroll = true;
            flpBooks.HorizontalScroll.Value = 0;
        }

        /// <summary>
        /// 增加添加书籍的按钮到FlowLayoutPanel容器中
        /// </summary>
        private void AddControl()
        {
            // Builds the add tile with the same margin as the book tiles, at 99x140 and with the
            // tooltip text "添加".
            Control bookpEx = GetAddBookControl();
            string bookName = "添加";
            bookpEx.Size = new Size(99, 140);
            bookpEx.Margin = new Padding(65, 40, 0, 30);
            toolTipBook.SetToolTip(bookpEx, bookName);
            flpBooks.Controls.Add(bookpEx);
        }

        /// <summary>
        /// 显示下载完成的教材
        /// </summary>
        /// <param name="Commidity"></param>
        public void ShowDownLoadSussece(object Commidity)
        {
            // The argument is typed object and is cast to BookModel. Only a book with a non-null
            // commidity reaches AddData.
            BookModel book = Commidity as BookModel;
            commidity _commid = book.commidity;
            if (null != _commid)
            {
                AddData(book);
            }
        }

        /// <summary>
        /// 获取添加教材的控件
        /// </summary>
        /// <returns></returns>
        private Control GetAddBookControl()
        {
            ButtonEx btnAddBook = new ButtonEx();
            // The button's Click goes to addbook_Click, which has an empty body.
            btnAddBook.HandleEvent = true;
            btnAddBook.BackColor = System.Drawing.Color.White;
            btnAddBook.Click += addbook_Click;
            return btnAddBook;
        }

        private void addbook_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 下载完成隐藏下载界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TransferHelper_TransferTaskCompeleted(object sender, TransferTaskEventArgs e)
        {
            // Finds the tile whose transfer ID equals the finished task's ID. On completion the
            // tile stays in place and only loses its download delete icon, through
            // DeletnbtnShowBook.
            UcShowBook dorlaTo = null;
            foreach (Control item in flpBooks.Controls)
            {
                var bookItem = item as UcShowBook;
                if (bookItem.FileTransferInf != null)
                {
                    if (bookItem.FileTransferInf.ID == e.FileTransferInf.ID)
                    {
                        dorlaTo = bookItem;
                        break;
                    }
                }
            }
            if (dorlaTo != null)
            {
                DeletnbtnShowBook(dorlaTo);

            }
        }

        void TransferHelper_TransferTaskDeleted(object sender, TransferTaskEventArgs e)
        {
            // Uses the same ID lookup as the completion handler, but here the matching tile is
            // taken out of the panel by DeletDowningBook.
            UcShowBook dorlaTo = null;
            foreach (Control item in flpBooks.Controls)
            {
                var bookItem = item as UcShowBook;
                if (bookItem.FileTransferInf != null)
                {
                    if (bookItem.FileTransferInf.ID == e.FileTransferInf.ID)
                    {
                        dorlaTo = bookItem;
                        break;
                    }
                }
            }
            if (dorlaTo != null)
            {
                DeletDowningBook(dorlaTo);
            }
        }

        /// <summary>
        /// 添加下载列表元素到控件的方法扩展
        /// </summary>
        /// <param name="item"></param>
        private UcShowBook AddControlDown(BookModel item)
        {
            //添加是下载的书籍
            switch (item.commidity.com_type)
            {
                // A downloading Ebook or Audio item overwrites the shelf-wide COMMIDITY_TYPE. This
                // also changes sizing and textbook checks for every later AddControl, AddData and
                // DeletBook call until InitialData sets it again.
                case (int)CommodityType.Ebook:
                    COMMIDITY_TYPE = (int)CommodityType.Ebook;
                    break;
                case (int)CommodityType.Audio:
                    COMMIDITY_TYPE = (int)CommodityType.Audio;
                    break;

            }
            // The task is cast to BookFileTaskInf, and its transfer ID goes into the tile's Tag
            // and the delete icon's Tag. The ID is how the transfer handlers and
            // pboxBookDDel_Click find this tile or task.
            BookFileTaskInf bookTask = (BookFileTaskInf)item.BookFileTaskInf;
            UcShowBook ucController = new UcShowBook();
            ucController.Tag = bookTask.FileTransferInf.ID;
            ucController.InitialData(bookTask.FileTransferInf, item);

            //下载删除按钮
            ucController.pboxBookDDel.Click += new EventHandler(pboxBookDDel_Click);
            ucController.pboxBookDDel.Tag = bookTask.FileTransferInf.ID;
            // Ebook and Audio progress tiles get a title, a 105x145 size and a bold 11-pixel 宋体
            // progress label.
            switch (COMMIDITY_TYPE)
            {
                case (int)CommodityType.Ebook:
                case (int)CommodityType.Audio:
                    {
                        ucController.ShowTitle();
                        ucController.Size = new Size(105, 145);
                        //Location
                        ucController.pboxBookDDel.Location = new Point(ucController.pboxBookDDel.Location.X, ucController.pboxBookDDel.Location.Y);
                        ucController.lblbookDProcess.Location = new Point(ucController.lblbookDProcess.Location.X, ucController.lblbookDProcess.Location.Y);
                        ucController.lblbookDProcess.Font = new Font("宋体", 11, FontStyle.Bold, GraphicsUnit.Pixel);
                        ucController.fileTransfersBar1.Location = new Point(ucController.fileTransfersBar1.Location.X, ucController.fileTransfersBar1.Location.Y);
                        ucController.fileTransfersBar1.Size = new Size(ucController.fileTransfersBar1.Width, ucController.fileTransfersBar1.Height);
                    }
                    break;
            }
            ucController.Margin = new Padding(65, 40, 0, 30);

            commidity comm = (commidity)bookTask.commidity;
            // The name and class labels of a downloading tile are filled from the task's commidity
            // (subject, then grade_level followed by fascicule), not from the book's title.
            ucController.lblBookName.Text = comm.subject;
            ucController.lblBookClass.Text = comm.grade_level + comm.fascicule;
            toolTipBook.SetToolTip(ucController.panel1, bookTask.FileTransferInf.Title);
            toolTipBook.SetToolTip(ucController, bookTask.FileTransferInf.Title);
            // The cover panel is drawn into a bitmap of its own size, and that bitmap becomes the
            // panel's background image.
            Bitmap destImage = new Bitmap(ucController.pnlpbxBookimag.Width, ucController.pnlpbxBookimag.Height);

            ucController.pnlpbxBookimag.DrawToBitmap(destImage, new Rectangle(0, 0,
                        ucController.pnlpbxBookimag.Width, ucController.pnlpbxBookimag.Height));
            ucController.pnlpbxBookimag.BackgroundImage = destImage;
            ucController.pnldownpage.Visible = true;

            flpBooks.Controls.Add(ucController);
            // After each added download the whole shelf is re-sorted with empty arguments: no
            // filters, newest download_time first, and every tile made visible again.
            SearchSort("", "", "", "");
            return ucController;
        }

        /// <summary>
        /// 下载图片模式删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pboxBookDDel_Click(object sender, EventArgs e)
        {
            // The icon's Tag holds the transfer ID set in AddControlDown, and the ID is handed to
            // the helper as a string.
            PictureBox pboxBookDDel = (PictureBox)sender;
            TransferHelper.DeleResByLoading(pboxBookDDel.Tag.ToString());
        }

        /// <summary>
        /// 删除更新后的实现方法
        /// </summary>
        /// <param name="obj">要删除界面上的一个对象</param>
        private void DeletDowningBook(object obj)
        {
            // Transfer events can arrive off the UI thread. Invoke runs this same method
            // synchronously on the control's thread, where the InvokeRequired check then fails and
            // the tile is removed.
            if (this.InvokeRequired)
            {
                DeletDowningBookDelegate deldb = new DeletDowningBookDelegate(DeletDowningBook);
                this.Invoke(deldb, obj);
            }
            else
            {
                UcShowBook ucshowbook = (UcShowBook)obj;
                flpBooks.Controls.Remove(ucshowbook);
            }
        }

        /// <summary>
        /// 覆盖下载控件删除图标
        /// </summary>
        /// <param name="obj"></param>
        private void DeletnbtnShowBook(object obj)
        {
            // Uses the same marshalling as DeletDowningBook, but here only the delete icon is
            // hidden so the finished tile stays on the shelf.
            if (this.InvokeRequired)
            {
                DeletnbtnShowDelegate deldb = new DeletnbtnShowDelegate(DeletnbtnShowBook);
                this.Invoke(deldb, obj);
            }
            else
            {
                UcShowBook ucshowbook = (UcShowBook)obj;
                ucshowbook.pboxBookDDel.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns toolTipBook, so disposing it also releases the
            // tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: the flow panel fills the control with auto scroll on, and its Scroll,
        /// SizeChanged and Paint events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flpBooks = new DorlaTo.Bookshelf.FixedBackgroundFlowLayoutPanel();
            this.toolTipBook = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // flpBooks
            // 
            this.flpBooks.AutoScroll = true;
            this.flpBooks.AutoScrollMinSize = new System.Drawing.Size(100, 120);
            this.flpBooks.BackColor = System.Drawing.Color.White;
            this.flpBooks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpBooks.Location = new System.Drawing.Point(0, 0);
            this.flpBooks.Name = "flpBooks";
            this.flpBooks.Size = new System.Drawing.Size(372, 185);
            this.flpBooks.TabIndex = 0;
            this.flpBooks.Scroll += new System.Windows.Forms.ScrollEventHandler(this.flpBooks_Scroll);
            this.flpBooks.SizeChanged += new System.EventHandler(this.flpBooks_SizeChanged);
            this.flpBooks.Paint += new System.Windows.Forms.PaintEventHandler(this.flpBooks_Paint);
            // 
            // UCThumbnailBooks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flpBooks);
            this.Name = "UCThumbnailBooks";
            this.Size = new System.Drawing.Size(372, 185);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolTip toolTipBook;
        /// <summary>
        /// Every tile, and any add button, lives in this panel's Controls collection, and every
        /// search, update and delete walks that collection.
        /// </summary>
        private FixedBackgroundFlowLayoutPanel flpBooks;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Delegate types used with Invoke so that the two tile-changing methods can call
        /// themselves on the UI thread.
        /// </summary>
        private delegate void DeletDowningBookDelegate(object obj);
        private delegate void DeletnbtnShowDelegate(object obj);
    }
}
