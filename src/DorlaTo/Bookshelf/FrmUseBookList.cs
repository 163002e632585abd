/*
 * Lets the user pick a book present on the shelf, five per page. On Load, books whose BookState is
 * Exist go to InitialData, which sorts them, keeps them in BookList and shows page 1 of
 * CurrentShowBookList. A search rebuilds CurrentShowBookList from BookList, and each page change
 * refills the five DorlaToDetailInList slots through ShowBook. Clicking a filled slot stores its
 * book and, if CommityService can open it, opens it, logs the click and ends the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DorlaTo.Common.Controls;
using DorlaTo.Common.Util;
using DorlaTo.Common;
using DorlaTo.Common.Extension;

using DorlaTo.Platform.Core.App;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Model;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Bookshelf.Properties;
using DorlaTo.Common.Controls.ViewPager;
using DorlaTo.Common.Controls.TrunPage;

using System.Data.OleDb;
using System.Data;

namespace DorlaTo.Bookshelf
{
    public partial class FrmUseBookList : FrmBaseBigMsgDlg
    {

        private UCSearch UCSearch { get; set; }
        /// <summary>
        /// Set by a click on any filled slot, even when the book then cannot be opened.
        /// </summary>
        public BookModel SelectedBookModel { get; set; }
        public FrmUseBookList()
        {
            InitializeComponent();
            // The search bar is created in code and hosted in pnlCommand; its sort box starts on
            // the first entry.
            this.UCSearch = new UCSearch();
            this.UCSearch.cbxSort.SelectedIndex = 0;
            this.UCSearch.Location = new System.Drawing.Point(0, 0);

            this.UCSearch.pbxSearch.Click += new System.EventHandler(this.pbxSearch_Click);
            this.pnlCommand.Controls.Add(this.UCSearch);
            this.dorlaToDetailInList1.Click += new EventHandler(this.dorlaToDetailInList_Click);
            this.dorlaToDetailInList2.Click += new EventHandler(this.dorlaToDetailInList_Click);
            this.dorlaToDetailInList3.Click += new EventHandler(this.dorlaToDetailInList_Click);
            this.dorlaToDetailInList4.Click += new EventHandler(this.dorlaToDetailInList_Click);
            this.dorlaToDetailInList5.Click += new EventHandler(this.dorlaToDetailInList_Click);
            // ShowBook fills slots by index, so this order matches top to bottom: slot 1 docks at
            // y = 0, slot 5 at y = 408.
            this.DorlaToDetailInList.Add(dorlaToDetailInList1);
            this.DorlaToDetailInList.Add(dorlaToDetailInList2);
            this.DorlaToDetailInList.Add(dorlaToDetailInList3);
            this.DorlaToDetailInList.Add(dorlaToDetailInList4);
            this.DorlaToDetailInList.Add(dorlaToDetailInList5);

            this.customPaging1.PageChanged += new PageChangedEventHandler(customPaging1_PageChanged);
            this.ucShowShop1.btnGotoShop.Click += new System.EventHandler(this.btnGotoShop_Click);
        }

        void btnGotoShop_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        void customPaging1_PageChanged(object sender, EventArgs e)
        {
            ShowBook(this.customPaging1.CurrentPage);
        }
        private void pbxSearch_Click(object sender, EventArgs e)
        {
            string key = this.UCSearch.tbxSearchKey.Text.Trim();
            string Subject = null;
            if (this.UCSearch.cbxSubject.SelectedItem != null)
            {
                Subject = this.UCSearch.cbxSubject.SelectedItem.ToString();
            }
            string GreadLeve = null;
            if (this.UCSearch.cbxGrade_level.SelectedItem != null)
            {
                GreadLeve = this.UCSearch.cbxGrade_level.SelectedItem.ToString();
            }

            // Filtering always starts from the full BookList, so a new search replaces the
            // previous one rather than narrowing it. The captions 学科 and 年级 and the prompt 请输入关键字
            // mean no filter, as do a null selection or an empty key; when all three are at their
            // captions the whole list is shown.
            IEnumerable<BookModel> list = BookList;
            if (Subject != "学科" || GreadLeve != "年级" || key != "请输入关键字")
            {
                if (!string.IsNullOrEmpty(Subject) && Subject != "学科")
                {
                    list = list.Where(item => item.commidity.subject == Subject);
                }
                if (!string.IsNullOrEmpty(GreadLeve) && GreadLeve != "年级")
                {
                    list = list.Where(item => item.commidity.grade_level == GreadLeve);
                }
                if (!string.IsNullOrEmpty(key) && key != "请输入关键字")
                {
                    // A case-sensitive substring match on the name only.
                    list = list.Where(item => item.commidity.com_name.Contains(key));
                }
            }
            CurrentShowBookList = list.ToList();
            // Paging restarts at page 1 with five rows per page over the new result.
            this.customPaging1.InitPageInfo(CurrentShowBookList.Count, 5);
            this.customPaging1.CurrentPage = 1;
            ShowBook(1);
        }
        /// <summary>
        /// 选中书本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dorlaToDetailInList_Click(object sender, EventArgs e)
        {
            DorlaToDetailInList dorlaTo = sender as DorlaToDetailInList;
            // Clicks on an empty slot are ignored.
            if(dorlaTo.Book==null)
                return;
            this.SelectedBookModel = dorlaTo.Book;
            // The book is opened, the choice logged and the dialog closed with OK only when
            // CanOpenCommity succeeds. Otherwise a message shows and the dialog stays open.
            if (!CommityService.Instance.CanOpenCommity(SelectedBookModel))
            {
                using (MessageBoxDlg msgDlg = new MessageBoxDlg())
                {
                    msgDlg.InitialData("该文件无法打开，请稍后再试！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                    msgDlg.ShowDialog();
                }
            }
            else
            {
                CommityService.Instance.OpenCommity(SelectedBookModel);
                MyApp.Facade.BusLayer().UserAction.AddUserAction("shelf_refbeike", System.DateTime.Now, "ClickTime", new ValueKeyPair[] {
                                new ValueKeyPair("platform_id", this.SelectedBookModel.commidity.platform_id),
                                new ValueKeyPair("com_name", this.SelectedBookModel.commidity.com_name),
                                new ValueKeyPair("publisher", this.SelectedBookModel.commidity.publisher),
                                new ValueKeyPair("grade_level", this.SelectedBookModel.commidity.grade_level),});
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
           
        }

        private List<BookModel> BookList = null;
        private List<BookModel> CurrentShowBookList = null;
        private List<DorlaToDetailInList> DorlaToDetailInList = new List<DorlaToDetailInList>();

        public void InitialData(List<BookModel> bookList)
        {
            if (bookList.Count == 0)
            {
                // The panel lies above ucShowShop1 in the z-order, so hiding it reveals that
                // control instead; paging still starts with zero records.
                this.pnlBooKList.Visible = false;
            }
            this.UCSearch.InitialData(bookList);
            // Newest download first; every item's download_time must be parseable by
            // DateTime.Parse.
            BookList = bookList.OrderByDescending(item => DateTime.Parse(item.commidity.download_time)).ToList();
            CurrentShowBookList = BookList;
            this.customPaging1.InitPageInfo(CurrentShowBookList.Count, 5);
            this.customPaging1.CurrentPage = 1;
            ShowBook(1);
        }
        private void ShowBook(int page)
        {
            // Page is 1-based. All slots are cleared first so a short page leaves the rest hidden:
            // with 12 books, page 3 skips 10, fills slots 1 and 2 and leaves 3 to 5 empty. Take(5)
            // keeps i within the five slots.
            var queryBooklist = CurrentShowBookList.Skip((page - 1) * 5).Take(5);
            foreach (var item in this.DorlaToDetailInList)
            {
                item.InitiaData(null);
            }
            int i = 0;
            foreach (var item in queryBooklist)
            {
                this.DorlaToDetailInList[i].InitiaData(item);
                i++;
            }
        }

        private void FrmUseBookList_Load(object sender, EventArgs e)
        {
            // This local list shadows the field; the field is set inside InitialData, so data
            // passed to it before Load is replaced here.
            List<BookModel> BookList = new List<BookModel>();
            foreach (TeachMatlModel tm in CommityService.Instance.TeachMatlModelList)
            {
                if (tm.BookState == BookState.Exist)
                {
                    BookList.Add(tm);
                }
            }
            InitialData(BookList);
        }

    }

}
