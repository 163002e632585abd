/*
 * Keeps a vertical list of DorlaToDetailInList rows, one per book, inside flpBookDetail, with
 * horizontal scrolling suppressed. InitialData records the resource type, disposes every existing
 * row and builds new rows from the given list. AddData and DeletBook then update single rows,
 * matched by commidity.id. SearchSort hides all rows, filters and orders them, reorders the
 * panel's children and shows only the matches. When the type is 1, a multimedia book that has a
 * Father refreshes the parent's row instead of getting or losing a row of its own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Model;
using DorlaTo.Model.CommidityModel;

namespace DorlaTo.Bookshelf
{
    public partial class UCListBooks : UserControl
    {
        /// <summary>
        /// 资源类型 0教材；1多媒体；4-自备资源
        /// </summary>
        int COMMIDITY_TYPE = -100;

        public UCListBooks()
        {
            InitializeComponent();
            flpBookDetail.LogonImage = BackgroundImageHelper.RightTotalImage;
            flpBookDetail.DrawLineImage = SpliterEmageHelper.SpHorizontalGrayImg;
            flpBookDetail.FixedBackground = true;
            flpBookDetail.showShadow = true;
            // Each layout pass turns AutoScroll off, zeroes the horizontal maximum and turns
            // AutoScroll back on. This keeps only vertical scrolling after rows are added or
            // resized.
            flpBookDetail.Layout += (o, e) =>
            {
                flpBookDetail.AutoScroll = false;
                flpBookDetail.HorizontalScroll.Maximum = 0;
                flpBookDetail.AutoScroll = true;
            };
            flpBookDetail.HorizontalScroll.Enabled = false;
        }

        private void flpBookDetail_Paint(object sender, PaintEventArgs e)
        {
        }
        #region 操作页面数据
        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="book"></param>
        internal void AddData(BookModel book)
        {
            // With type 1 and a multimedia book, only the Father's row is refreshed. If there is
            // no Father or no matching row, nothing is added.
            if (COMMIDITY_TYPE == 1 && book is MultimediaBookModel)
            {
                MultimediaBookModel multimedia = book as MultimediaBookModel;
                if (multimedia != null && multimedia.Father != null)
                {
                    foreach (Control item in flpBookDetail.Controls)
                    {
                        DorlaToDetailInList detail = item as DorlaToDetailInList;
                        if (detail != null)
                        {
                            if (detail.Book.commidity.id == multimedia.Father.commidity.id)
                            {
                                detail.InitiaData(multimedia.Father);
                                break;
                            }
                        }
                    }
                }

            }
            else
            {
                foreach (Control item in flpBookDetail.Controls)
                {
                    DorlaToDetailInList detail = item as DorlaToDetailInList;
                    if (detail != null)
                    {
                        if (detail.Book.commidity.id == book.commidity.id)
                        {
                            detail.InitiaData(book);
                            detail.Visible = true;
                            // Moves the refreshed row to child index 0, which puts it at the top
                            // of the flow.
                            flpBookDetail.Controls.SetChildIndex(detail, 0);
                            return;
                        }
                    }
                }
                // No row with this id exists, so a new one is appended, subject to the filter in
                // AddControl.
                AddControl(book);
            }
        }
        public void InitialData(List<BookModel> bookList, int _COMMIDITY_TYPE)
        {
            COMMIDITY_TYPE = _COMMIDITY_TYPE;
            // The children are copied into a list first, because disposing a control can remove it
            // from the collection being enumerated.
            foreach (Control item in flpBookDetail.Controls.Cast<Control>().ToList())
            {
                item.Dispose();
            }
            flpBookDetail.Controls.Clear();
            foreach (BookModel item in bookList)
            {
                AddControl(item);
            }
        }
        /// <summary>
        /// 添加控件
        /// </summary>
        /// <param name="item"></param>
        private void AddControl(BookModel item)
        {
            // Multimedia books whose BookState is not the zero value get no row; every other book
            // gets one.
            if (item is MultimediaBookModel && item.BookState != (BookState)0)
            { }
            else
            {
                DorlaToDetailInList detail = new DorlaToDetailInList();
                detail.BackColor = Color.Transparent;
                // The row is parented to this control and its handle is created before InitiaData
                // fills it. Controls.Add then moves it into the panel.
                detail.Parent = this;
                detail.CreateControl();
                detail.InitiaData(item);
                flpBookDetail.Controls.Add(detail);
            }
        }
        /// <summary>
        /// 查询排序
        /// </summary>
        /// <param name="key"></param>
        /// <param name="Subject"></param>
        /// <param name="GreadLeve"></param>
        /// <param name="Sortkey"></param>
        public void SearchSort(string key, string Subject, string GreadLeve, string Sortkey)
        {
            // The panel stays hidden while rows are hidden, reordered and shown, so it is not
            // redrawn at each step.
            flpBookDetail.Visible = false;
            List<DorlaToDetailInList> l = new List<DorlaToDetailInList>();
            foreach (Control item in flpBookDetail.Controls)
            {
                DorlaToDetailInList detail = item as DorlaToDetailInList;
                if (detail != null)
                {
                    l.Add(detail);
                    detail.Visible = false;
                }
            }
            var q = l as IEnumerable<DorlaToDetailInList>;
            // A filter applies only when its value is non-empty and differs from its literal
            // prompt text. For example, Subject "X" with the other two at their prompts keeps only
            // rows whose subject equals "X".
            if (Subject != "学科" || GreadLeve != "年级" || key != "请输入关键字")
            {
                if (!string.IsNullOrEmpty(Subject) && Subject != "学科")
                {
                    q = q.Where(item => item.Book.commidity.subject == Subject);
                }
                if (!string.IsNullOrEmpty(GreadLeve) && GreadLeve != "年级")
                {
                    q = q.Where(item => item.Book.commidity.grade_level == GreadLeve);
                }
                if (!string.IsNullOrEmpty(key) && key != "请输入关键字")
                {
                    q = q.Where(item => item.Book.commidity.com_name.Contains(key));
                }
            }
            if (Sortkey == "名称")
                q = q.OrderBy(item => item.Book.TitleFirstWord);
            else if (Sortkey == "大小")
            {
                q = q.OrderByDescending(item => item.Book.commidity.size);
            }
            else//默认下载时间
            {
                // The default order is newest download first. Each download_time must parse as a
                // DateTime, or the query throws when ToList runs it.
                q = q.OrderByDescending(item => DateTime.Parse(item.Book.commidity.download_time));
            }
            var list = q.ToList();
            int count = list.Count;
            // The matches take child indices 0 to count-1 in sorted order. Filtered-out rows stay
            // hidden after them.
            for (int i = 0; i < count; i++)
            {
                list[i].Visible = true;
                flpBookDetail.Controls.SetChildIndex(list[i], i);
            }
            flpBookDetail.Visible = true;
        }

        private void flpBookDetail_Scroll(object sender, ScrollEventArgs e)
        {
            Control c = sender as Control;
            c.Focus();
            // Repaints the whole panel after each scroll, not only the newly exposed area.
            flpBookDetail.Refresh();
        }
        #endregion

        #region 删除书籍
        /// <summary>
        /// 删除书籍
        /// </summary>
        public void DeletBook(BookModel book)
        {
            // With type 1, deleting a multimedia book that has a Father only refreshes the
            // Father's row and returns, so the parent row stays.
            if (COMMIDITY_TYPE == 1)
            {
                MultimediaBookModel multimediaBookModel = book as MultimediaBookModel;
                if (multimediaBookModel != null && multimediaBookModel.Father != null)
                {
                    foreach (Control item in flpBookDetail.Controls)
                    {
                        DorlaToDetailInList detail = item as DorlaToDetailInList;
                        if (detail != null)
                        {
                            if (detail.Book.commidity.id == multimediaBookModel.Father.commidity.id)
                            {
                                detail.InitiaData(multimediaBookModel.Father);
                                break;
                            }
                        }
                    }
                    return;
                }
            }
            // Otherwise the first row with the same commidity.id is removed from the panel and
            // disposed; if no row matches, nothing happens.
            DorlaToDetailInList bok = null;
            foreach (Control item in flpBookDetail.Controls)
            {
                DorlaToDetailInList detail = item as DorlaToDetailInList;
                if (detail != null)
                {
                    if (detail.Book.commidity.id == book.commidity.id)
                    {
                        bok = detail;
                        break;
                    }
                }
            }
            if (bok != null)
            {
                flpBookDetail.Controls.Remove(bok);
                bok.Dispose();
            }
        }
        #endregion
    }
}
