/*
 * Shows a shelf of books in two interchangeable views, a thumbnail grid and a list, under a search
 * bar, with a placeholder panel shown when the grid holds no books. InitialData hands the book
 * list to both views and to the search bar once, and AddData later appends single books to all
 * three. Each search, sort change or add runs SearchSort, which sends the same keyword, subject,
 * grade level and sort text to both views so they stay in step. A delete mode flag is shared
 * between the handlers; it is turned on only by the delete button and turned off again whenever
 * the user switches view or ShowOrigion resets the shelf.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Model.CommidityModel;
using DorlaTo.ModelService;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;



namespace DorlaTo.Bookshelf
{
    /// <summary>
    /// The placeholder is shown or hidden by checking the thumbnail view's BookCount, never the
    /// list view's or BookModelList's count.
    /// </summary>
    public class UCBookshelf : UserControl
    {
        private Panel pnlCommand;
        private Panel pnlDetail;
        private UCListBooks ucListBooks;
        private UCThumbnailBooks ucThumbnailBooks;
        private UCSearch UCSearch;
        private UcShowShop UcShowShop;
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// True while the thumbnail view shows its delete markers; it is pushed to the thumbnail
        /// view each time it changes and again after every add.
        /// </summary>
        bool OpenDelete = false;


        private ICommityService commityService
        {
            get { return ModelService.Service.CommityService.Instance; }
        }

     
        /// <summary>
        /// After the first InitialData call this is the caller's own list object, so adds here and
        /// the Clear on dispose also change the caller's list.
        /// </summary>
        List<BookModel> BookModelList = new List<BookModel>();

        /// <summary>
        /// Makes InitialData load books only on its first call; later calls only update the type
        /// and the placeholder.
        /// </summary>
        bool hasInitialData = false;
        /// <summary>
        /// Holds -100 until InitialData supplies a type, which is then passed on to both views.
        /// </summary>
        int COMMIDITY_TYPE = -100;

        /// <summary>
        /// 初始化控件
        /// </summary>
        public UCBookshelf()
        {
            InitializeComponent();
            InitialControl();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlCommand = new System.Windows.Forms.Panel();
            this.pnlDetail = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlCommand
            // 
            this.pnlCommand.BackColor = System.Drawing.Color.White;
            this.pnlCommand.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCommand.Location = new System.Drawing.Point(0, 0);
            this.pnlCommand.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCommand.Name = "pnlCommand";
            this.pnlCommand.Size = new System.Drawing.Size(966, 35);
            this.pnlCommand.TabIndex = 0;
            // 
            // pnlDetail
            // 
            this.pnlDetail.BackColor = System.Drawing.Color.White;
            this.pnlDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetail.Location = new System.Drawing.Point(0, 35);
            this.pnlDetail.Name = "pnlDetail";
            this.pnlDetail.Size = new System.Drawing.Size(966, 570);
            this.pnlDetail.TabIndex = 1;
            // 
            // UCBookshelf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlDetail);
            this.Controls.Add(this.pnlCommand);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "UCBookshelf";
            this.Size = new System.Drawing.Size(966, 605);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 添加新书刊
        /// </summary>
        /// <param name="book"></param>
        public void AddData(BookModel book)
        {
            // Multimedia books whose state is anything but none are ignored and reach neither view
            // nor the search data.
            if (book is MultimediaBookModel && book.BookState != BookState.none)
            {
                return;
            } 
            //如果没有图书
            if (this.UcShowShop.Visible)
            {
                this.UcShowShop.Visible = false;
            }
            //添加图书
            BookModelList.Add(book);
            this.UcShowShop.SendToBack();
            ucThumbnailBooks.AddData(book);
            ucListBooks.AddData(book);
            // The search bar is given the whole list again, new book included, and SearchSort then
            // filters the new book like the rest.
            this.UCSearch.InitialData(BookModelList);
            SearchSort();
            // Delete mode is pushed again so the new thumbnail matches the current mode.
            ucThumbnailBooks.ShowDelet(OpenDelete);

        }
        /// <summary>
        /// 删除一本书
        /// </summary>
        /// <param name="model"></param>
        public void DeletData(BookModel model)
        {
            // Only the two views are told; BookModelList and the search bar's data are left as
            // they are here.
            ucListBooks.DeletBook(model);
            ucThumbnailBooks.DeletBook(model);
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="bookList"></param>
        public void InitialData(List<BookModel> bookList,int _COMMIDITY_TYPE)
        {
            COMMIDITY_TYPE = _COMMIDITY_TYPE;
           
            if (!hasInitialData)
            {
                // The reference is stored as is; nothing is copied.
                this.BookModelList = bookList;
                hasInitialData = true;
                if (bookList.Count > 0)
                {
                    if (this.UcShowShop.Visible)
                    {
                        this.UcShowShop.Visible = false;
                    }
                    this.UcShowShop.SendToBack();
                }
                ucThumbnailBooks.InitialData(bookList,COMMIDITY_TYPE);
                ucListBooks.InitialData(bookList,COMMIDITY_TYPE);
                this.UCSearch.InitialData(BookModelList);
            }


            // This check runs on every call, so a repeat call with an empty shelf still brings the
            // placeholder back.
            if (ucThumbnailBooks.BookCount == 0)
            {
                this.UcShowShop.Visible = true;
                this.UcShowShop.BringToFront();
            }
            else
            {
                if (this.UcShowShop.Visible)
                {
                    this.UcShowShop.Visible = false;
                }
                this.UcShowShop.SendToBack();
            }

        }
        public void ShowShowShop()
        {
            if (ucThumbnailBooks.BookCount > 0)
            {
                this.UcShowShop.SendToBack();
                this.UcShowShop.Visible = false;
            }
            else
            {
                this.UcShowShop.BringToFront();
                this.UcShowShop.Visible = true;
            }
        }
        /// <summary>
        /// The message is set before the visibility check, so it is ready when the placeholder
        /// appears.
        /// </summary>
        public void ShowShowShop(string msg)
        {
            this.UcShowShop.ShowMsg(msg);
            if (ucThumbnailBooks.BookCount == 0)
            {
                this.UcShowShop.Visible = true;
                this.UcShowShop.BringToFront();
            }
            else
            {
                if (this.UcShowShop.Visible)
                {
                    this.UcShowShop.Visible = false;
                }
                this.UcShowShop.SendToBack();
            }
        }
        public void InitialControl()
        {
            //初始化ListBook和缩略图
            ucListBooks = new UCListBooks();
            ucListBooks.Dock = DockStyle.Fill;
            ucListBooks.Visible = false;
            ucThumbnailBooks = new UCThumbnailBooks();
            ucThumbnailBooks.Dock = DockStyle.Fill;
            ucThumbnailBooks.Visible = true;
            pnlDetail.Controls.Add(ucListBooks);
            // Both views fill the same panel; their Visible flags alone decide which one the user
            // sees.
            pnlDetail.Controls.Add(ucThumbnailBooks);

            //初始化当没有图书的时候显示的内容
            this.UcShowShop= new UcShowShop();
            this.UcShowShop.Visible = false;
            // Centres the placeholder using the designer size of the panel, which is 966 by 570 at
            // this point; a 400 by 300 placeholder lands at (283, 135), with integer division
            // dropping any half pixel.
            this.UcShowShop.Location = new Point((pnlDetail.Width - this.UcShowShop.Width) / 2, (pnlDetail.Height - this.UcShowShop.Height) / 2);
            pnlDetail.Controls.Add(this.UcShowShop);
            // Puts the placeholder above both docked views in z-order so it covers them when
            // visible.
            this.UcShowShop.BringToFront();
          
            //初始化搜索部分
            this.UCSearch = new UCSearch();

            // Selecting the first sort entry happens before the handlers are attached below, so it
            // does not run a search yet.
            this.UCSearch.cbxSort.SelectedIndex = 0;
            this.UCSearch.Dock = DockStyle.Fill;
            this.pnlCommand.Controls.Add(this.UCSearch);
            this.UCSearch.pbxListThumb.Selected = true;


            //添加事件
            pnlDetail.SizeChanged += new EventHandler(pnlDetail_SizeChanged);
            this.UCSearch.pbxSearch.Click += new EventHandler(pbxSearch_Click);
            this.UCSearch.cbxSort.SelectedIndexChanged += new EventHandler(cbxSort_SelectedIndexChanged);
            this.UCSearch.pbxListThumb.Click += new EventHandler(pbxListThumb_Click);
            // Both view buttons share one handler, which tells them apart by sender.
            this.UCSearch.pbxList.Click += new EventHandler(pbxListThumb_Click);
            this.UCSearch.pbxOpenDelet.Click += new EventHandler(pbxOpenDelet_Click);


            this.Disposed += new EventHandler(UCBookshelf_Disposed);

        }

        void pnlDetail_SizeChanged(object sender, EventArgs e)
        {
            // Recentres on every resize; if the panel is smaller than the placeholder the offsets
            // go negative.
            this.UcShowShop.Location = new Point((pnlDetail.Width - this.UcShowShop.Width) / 2, (pnlDetail.Height - this.UcShowShop.Height) / 2);
        }
        /// <summary>
        /// 点击缩略图和列表切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pbxListThumb_Click(object sender, EventArgs e)
        {
            // Leaving delete mode first means switching views never keeps the delete markers on.
            if (OpenDelete)
            {
                OpenDelete = false;
                ucThumbnailBooks.ShowDelet(OpenDelete);
            }
            if (UCSearch.pbxList == sender)
            {
                ucThumbnailBooks.Visible = false;
                // Joined again: Mono keeps the window of a view made while hidden out of its panel.
                ucListBooks.Parent = null;
                ucListBooks.Parent = pnlDetail;
                ucListBooks.Visible = true;
            }
            else
            {
                ucThumbnailBooks.Visible = true;
                ucListBooks.Visible = false;
            }
        }
        void cbxSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            SearchSort();
        }

        void pbxSearch_Click(object sender, EventArgs e)
        {
            SearchSort();
        }
        private void SearchSort()
        {
            // Empty text after Trim is still passed on; combo boxes with nothing selected are
            // passed as null.
            string keyWord = this.UCSearch.tbxSearchKey.Text.Trim();

            string subject = null;
            if (this.UCSearch.cbxSubject.SelectedItem != null)
            {
                subject = this.UCSearch.cbxSubject.SelectedItem.ToString();
            }
            string grade_level = null;
            if (this.UCSearch.cbxGrade_level.SelectedItem != null)
            {
                grade_level = this.UCSearch.cbxGrade_level.SelectedItem.ToString();
            }
            string sort = null;
            ComboBox cbxSort = this.UCSearch.cbxSort;
            if (cbxSort.SelectedItem != null)
            {
                sort = cbxSort.SelectedItem.ToString();
            }
            // Both views get identical criteria, so switching view shows the same filtered, sorted
            // set.
            ucThumbnailBooks.SearchSort(keyWord, subject, grade_level, sort);
            ucListBooks.SearchSort(keyWord, subject, grade_level, sort);
        }

        void pbxOpenDelet_Click(object sender, EventArgs e)
        {
            this.OpenDelete = true;
            ucThumbnailBooks.ShowDelet(OpenDelete);
            // Delete mode forces the thumbnail view, since the markers are only set on that view.
            ucThumbnailBooks.Visible = true;
            ucListBooks.Visible = false;
        }
        public void ShowOrigion()
        {
            // The search bar is reset first so SearchSort reads the reset criteria.
            this.UCSearch.ShowOrigion();
            SearchSort();
            ucThumbnailBooks.Visible = true;
            ucListBooks.Visible = false;

            // Delete mode is cleared after the view switch, so a reset always ends in plain
            // thumbnail view.
            if (OpenDelete)
            {
                OpenDelete = false;
                ucThumbnailBooks.ShowDelet(false);
            }

        }

        void UCBookshelf_Disposed(object sender, EventArgs e)
        {
            // Handlers are detached before the child controls they belong to are disposed.
            RemoveEvent();
            DisposeObject(ucListBooks);
            DisposeObject(ucThumbnailBooks);
            DisposeObject(UCSearch);
            DisposeObject(UcShowShop);
            // Clearing this list also empties the list first passed to InitialData, since both
            // names point to the same object.
            if (BookModelList != null) BookModelList.Clear();
            BookModelList = null;
        }

        private void DisposeObject(IDisposable d)
        {
            if (d != null) d.Dispose();
            d = null;
        }

        private void RemoveEvent()
        {
            // Removal with a new delegate works because delegates with the same target and method
            // compare equal.
            pnlDetail.SizeChanged -= new EventHandler(pnlDetail_SizeChanged);
            this.UCSearch.pbxSearch.Click -= new EventHandler(pbxSearch_Click);
            this.UCSearch.cbxSort.SelectedIndexChanged -= new EventHandler(cbxSort_SelectedIndexChanged);
            this.UCSearch.pbxListThumb.Click -= new EventHandler(pbxListThumb_Click);
            this.UCSearch.pbxList.Click -= new EventHandler(pbxListThumb_Click);
            this.UCSearch.pbxOpenDelet.Click -= new EventHandler(pbxOpenDelet_Click);
            this.Disposed -= new EventHandler(UCBookshelf_Disposed);
        }
    }
}
