/*
 * A small pager control. The previous and next buttons step the page by one, and clicking the
 * number label or the list button opens a FrmSpiltPage popup for picking a page directly. Every
 * page change made by the user goes through RefreshData, which updates the label and raises
 * PageChanged with the new and old page numbers. The popup is created on demand, reused while
 * hidden, and forgotten once it reports a choice or is disposed. Button images are loaded at
 * construction and cleared when the control is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Controls.TrunPage;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;

namespace DorlaTo.Common.Controls
{
    /// <summary>
    /// 页码控件
    /// </summary>
    public partial class PageControl : UserControl
    {
        #region Fields

        /// <summary>
        /// Null until the popup is first opened, and reset to null when it reports a choice or is
        /// disposed, so the next click builds a new one.
        /// </summary>
        private FrmSpiltPage page;
        /// <summary>
        /// Pages count from 1, and both values start there.
        /// </summary>
        private int totalPage = 1;
        private int currentPage = 1;
        private IContainer components = null;

        #endregion

        #region Properties

        /// <summary>
        /// 获取或设置总页数
        /// </summary>
        public int Total
        {
            get { return totalPage; }
            set
            {
                // Only changes the bound checked by the next button; it does not update the label,
                // and a popup that already exists keeps the count it was built with.
                totalPage = value;
            }
        }

        /// <summary>
        /// 获取或设置当前所在页
        /// </summary>
        public int CurrentPage
        {
            get { return currentPage; }
            set
            {
                // Unlike RefreshData, this setter raises no PageChanged, so a caller's page
                // handler is not re-entered.
                currentPage = value;
                pageNumLab.Text = currentPage.ToString();
            }
        }

        #endregion

        #region Ctor

        /// <summary>
        /// The parameter hides the inherited DesignMode property; when it is true the button images
        /// are not loaded.
        /// </summary>
        public PageControl(bool DesignMode)
        {
            InitializeComponent();
            // Hooked here so the button images are cleared through SetImage when the control goes
            // away.
            this.Disposed += PageControl_Disposed;
            if (!DesignMode)
            {
                InitialImage();
            }
        }

        #endregion

        #region EventHandle

        public event PageIndexChangeEventHandler PageChanged;

        void PageControl_Disposed(object sender, EventArgs e)
        {
            DisposeImage();
        }

        /// <summary>
        /// 初始化页面列表控件
        /// </summary>
        private void InitalListControl()
        {
            if (page == null)
            {
                // On first opening the popup starts at the current page and reports the user's
                // pick back through EventActionClosePageWin.
                page = new FrmSpiltPage(totalPage);
                page.OwnerContrl = this;
                page.CurrentIndexPage = currentPage;
                page.EventActionClosePageWin += page_EventActionClosePageWin;
                page.Disposed += page_Disposed;
                // The popup is widened by 3 pixels every time it is shown, both here and when a
                // hidden popup is reused.
                page.Width += 3;
                page.Show();
                page.Location = new Point(page.Location.X, page.Location.Y);
            }
            else if (!page.Visible)
            {
                // A hidden popup is resynced to the current page and repositioned before it is
                // shown again; if it is already visible, the click does nothing.
                page.CurrentIndexPage = currentPage;
                page.Visible = true;
                page.AdjustLocation();
                page.Width += 3;
                page.Invalidate();
            }
        }

        void page_EventActionClosePageWin(int obj)
        {
            // RefreshData ignores the chosen page if it equals the current one, and dropping the
            // reference afterwards makes the next click create a fresh popup.
            RefreshData(obj);
            page = null;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="page">页码</param>
        public void RefreshData(int page)
        {
            // Choosing the page already shown raises no event.
            if (currentPage == page) return;
            // The args are built before currentPage changes so that OldIndex holds the previous
            // page: from page 3, RefreshData(5) gives NewIndex 5 and OldIndex 3, and the label
            // then reads "5".
            PageIndexChangeEventArgs args = new PageIndexChangeEventArgs(page, currentPage);
            currentPage = page;
            pageNumLab.Text = currentPage.ToString();
            OnPageChanged(args);
        }

        protected virtual void OnPageChanged(PageIndexChangeEventArgs e)
        {
            // Handlers run synchronously, after the label already shows the new page.
            if (PageChanged != null) PageChanged(this, e);
        }


        void page_Disposed(object sender, EventArgs e)
        {
            // Covers a popup that is disposed without reporting a choice, so InitalListControl
            // builds a new one instead of touching a disposed form.
            page = null;
        }

        private void prePageBtn_Click(object sender, EventArgs e)
        {
            // There is no wrap-around: on page 1 the previous button does nothing.
            if (currentPage == 1) return;
            RefreshData(currentPage - 1);
        }

        private void nextPageBtn_Click(object sender, EventArgs e)
        {
            // With a total of 10, clicking next on page 10 leaves the page unchanged.
            if (currentPage == totalPage) return;
            RefreshData(currentPage + 1);
        }

        private void pageNumLab_MouseDown(object sender, MouseEventArgs e)
        {
            InitalListControl();
        }

        private void listBtn_MouseDown(object sender, MouseEventArgs e)
        {
            InitalListControl();
        }

        #endregion

        #region Extend Methods

        /// <summary>
        /// 初始化图片
        /// </summary>
        private void InitialImage()
        {
            // The pushed and normal slots share the same up image, so the list button looks the
            // same when pressed as when at rest.
            listBtn.SetImage(t => t.PushedImage, ImageResource.read_turnpage_trunpagebg_up);
            listBtn.SetImage(t => t.HoverImage, ImageResource.read_turnpage_trunpagebg_over);
            listBtn.SetImage(t => t.NormalImage, ImageResource.read_turnpage_trunpagebg_up);

            prePageBtn.SetImage(t => t.DownImage, ImageResource.read_turnpage_trunpageleft_down);
            prePageBtn.SetImage(t => t.NormalImage, ImageResource.read_turnpage_trunpageleft_up);
            prePageBtn.SetImage(t => t.HoverImage, ImageResource.read_turnpage_trunpageleft_over);
            prePageBtn.SetImage(t => t.SelectedImage, ImageResource.read_turnpage_trunpageleft_up);

            nextPageBtn.SetImage(t => t.DownImage, ImageResource.read_turnpage_trunpageright_down);
            nextPageBtn.SetImage(t => t.NormalImage, ImageResource.read_turnpage_trunpageright_up);
            nextPageBtn.SetImage(t => t.HoverImage, ImageResource.read_turnpage_trunpageright_over);
            nextPageBtn.SetImage(t => t.SelectedImage, ImageResource.read_turnpage_trunpageright_up);
        }

        /// <summary>
        /// 释放图片
        /// </summary>
        private void DisposeImage()
        {
            // Mirrors InitialImage slot by slot, passing null through SetImage for each.
            listBtn.SetImage(t => t.PushedImage, null);
            listBtn.SetImage(t => t.HoverImage, null);
            listBtn.SetImage(t => t.NormalImage, null);

            prePageBtn.SetImage(t => t.DownImage, null);
            prePageBtn.SetImage(t => t.NormalImage, null);
            prePageBtn.SetImage(t => t.HoverImage, null);
            prePageBtn.SetImage(t => t.SelectedImage, null);

            nextPageBtn.SetImage(t => t.DownImage, null);
            nextPageBtn.SetImage(t => t.NormalImage, null);
            nextPageBtn.SetImage(t => t.HoverImage, null);
            nextPageBtn.SetImage(t => t.SelectedImage, null);
        }

        #endregion


    }

    public class PageIndexChangeEventArgs : EventArgs
    {
        /// <summary>
        /// The -1 defaults are always overwritten, since the only constructor sets both fields.
        /// </summary>
        private int index = -1;
        private int oldIndex = -1;

        public int NewIndex
        {
            get { return index; }
        }

        public int OldIndex
        {
            get { return oldIndex; }
        }


        /// <summary>
        /// The new page comes first and the old page second, matching the order RefreshData passes
        /// them in.
        /// </summary>
        public PageIndexChangeEventArgs(int index, int oldIndex)
        {
            this.index = index;
            this.oldIndex = oldIndex;
        }

    }
}
