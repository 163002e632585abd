/*
 * Shows a semi-transparent, borderless strip of page thumbnails directly above an owner control,
 * through which the user picks, adds, removes and reorders pages via a PagerController. ChangePage
 * sets the horizontal scroll bar so that Minimum is 1, Maximum is the page total plus one and
 * Value is the current page. UpdateThumbsList then maps a window of page numbers starting at
 * _beginShowPageNumber onto the fixed set of thumb controls built by CreateThumbPages. User input
 * flows back the other way: thumb actions, scrolling, wheel messages, drag and drop and the close
 * button all end in calls on _pageController. Each move or resize of the owner form rebuilds every
 * thumb.
 */
using DorlaTo.Common;using DorlaTo.Common.ICore ;
using DorlaTo.Common.CharHelper;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Security.Permissions;

using DorlaTo.CustomControl.Controls.CustomPanle;
using DorlaTo.Common.Controls;

namespace DorlaTo.Common.Controls
{
    public partial class FrmPageThumbs : Form, IPager
    {
        #region 成员

        private ILog _logger = LogManager.GetLogger("CustomControl");

        /// <summary>
        /// Number of thumb controls that fit across pnlThumbs; set by CreateThumbPages and used as
        /// the width of the visible page window.
        /// </summary>
        private int _showPageCount;
        /// <summary>
        /// First page number shown in the leftmost thumb. It is 0 when there are no pages and 1
        /// when every page fits.
        /// </summary>
        private int _beginShowPageNumber;

        /// <summary>
        /// When true, thumbs are built with CloseDisabled set and no close button panel is created.
        /// </summary>
        private bool _closeDisabled = false;
        private PagerController  _pageController;

        private UcPageThumb _selectedPageThumb;
        /// <summary>
        /// True only while ChangePage runs; scrollBarEx1_Scroll returns early while it is set, so
        /// scrolling caused by ChangePage is not reported back to the controller as a user page
        /// change.
        /// </summary>
        private bool _pageChanged = false;

        #region 系统消息

        private const int WM_ACTIVATEAPP = 0x001C;
        private const int WM_NCACTIVATE = 0x86;


        //滑轮滚动消息
        private const int WM_MOUSEWHEEL = 0x20a;
        private const int WM_MOUSEHWHEEL = 0x20E;

        #endregion
       
        /// <summary>
        /// Thumb under a left mouse press that may become a drag source; cleared on mouse up or
        /// after a drop.
        /// </summary>
        private UcPageThumb _downThumb;

        private TransparentPictureBox _closePanel;
        /// <summary>
        /// Thumb the close button acts on. It is the first thumb after a rebuild, then whichever
        /// thumb the pointer last left.
        /// </summary>
        private UcPageThumb _lastPage;
        #endregion

        public FrmPageThumbs(PagerController pageController, bool disabled = false)
        {
            // Controls must exist before the scroll handler is attached below.
            InitializeComponent();

            _closeDisabled = disabled; 
            _pageController = pageController;

            scrollBarEx1.Scroll += scrollBarEx1_Scroll;
            Deactivate += FrmComboxPage_Deactivate;
            Load += FrmPage_Load;
            Disposed += FrmPage_Disposed;
        }

        void FrmPage_Disposed(object sender, EventArgs e)
        {
            // Undo the subscriptions made in FrmPage_Load so the owner form no longer holds this
            // form through its events.
            if (OwnerForm != null)
            {
                OwnerForm.SizeChanged -= new EventHandler(Owner_SizeChanged);
                OwnerForm.LocationChanged -= new EventHandler(Owner_LocationChanged);
            }

            // Thumb images were loaded by SetThumbImage and are released here explicitly.
            foreach (var c in this.pnlThumbs.Controls)
            {
                var thumb = c as UcPageThumb;
                if (thumb != null && thumb.BackgroundImage != null)
                {
                    thumb.BackgroundImage.Dispose();
                    thumb.BackgroundImage = null;
                }
            }

            scrollBarEx1.Scroll -= scrollBarEx1_Scroll;
            Deactivate -= FrmComboxPage_Deactivate;
            Load -= FrmPage_Load;
            Disposed -= FrmPage_Disposed;
            // Dropping the owner references lets the owner control and form be collected
            // independently of this form.
            OwnerControl = null;
            OwnerForm = null;
        }

        void FrmPage_Load(object sender, EventArgs e)
        {
            if (OwnerForm != null)
            {
                OwnerForm.SizeChanged += new EventHandler(Owner_SizeChanged);
                OwnerForm.LocationChanged += new EventHandler(Owner_LocationChanged);
            }

            // The order matters: the width is fixed first, the thumb count is derived from that
            // width, and the pages are then filled into those thumbs.
            AdjustLocation();

            CreateThumbPages();

            UpdateThumbsList(this.scrollBarEx1.Value, this.scrollBarEx1.Maximum);
        }

        /// <summary>
        /// 释放
        /// </summary>
        void page_Disposed(object sender, EventArgs e)
        {
            // Removes the action, mouse-button and drag handlers that CreateThumbPages attached,
            // so a disposed thumb no longer reaches this form.
            UcPageThumb thumb = (UcPageThumb)sender;
            thumb.ActionEvent -= page_ActionEvent;
            thumb.MouseDown -= page_MouseDown;
            thumb.MouseMove -= page_MouseMove;
            thumb.MouseUp -= page_MouseUp;

            thumb.DragEnter -= page_DragEnter;
            thumb.DragDrop -= page_DragDrop;

            thumb.Disposed -= page_Disposed;
        }

        /// <summary>
        /// Moving the owner re-anchors the strip and rebuilds and refills the thumbs for the new
        /// width.
        /// </summary>
        void Owner_LocationChanged(object sender, EventArgs e)
        {
            AdjustLocation();

            CreateThumbPages();

            UpdateThumbsList(this.scrollBarEx1.Value, this.scrollBarEx1.Maximum);
        }

        void Owner_SizeChanged(object sender, EventArgs e)
        {
            AdjustLocation();

            CreateThumbPages();

            UpdateThumbsList(this.scrollBarEx1.Value, this.scrollBarEx1.Maximum);
        }

        void page_ActionEvent(UcPageThumb pageThumb, NodeActionType actionType)
        {
            // The scroll bar Maximum is page total plus one, so Maximum - 1 is the real page count
            // handed to the controller.
            int newpage = pageThumb.PageNumber;
            int pageTotal = scrollBarEx1.Maximum - 1;
            switch (actionType)
            {
                case NodeActionType.Add:
                    {
                        // Adding passes page 0, the same number the add-button thumb carries.
                        _pageController.InvokePageChanging(0, pageTotal, actionType);
                    }
                    break;
                case NodeActionType.Selected:
                    {
                        _pageController.InvokePageChanging(newpage, pageTotal, actionType);
                    }
                    break;
                case NodeActionType.Remove:
                    {
                        _pageController.InvokePageChanging(pageThumb.PageNumber, (scrollBarEx1.Maximum - 1), actionType);
                    }
                    break;
            }
        }

        void FrmComboxPage_Deactivate(object sender, EventArgs e)
        {            
            // Controller must be assigned before the form is deactivated, because it is read
            // without a null check here and in WndProc.
            if (Controller.AutoHide)
                HidePage();
        }

        void scrollBarEx1_Scroll(object sender, ScrollEventArgs e)
        {
            // Ignore scroll changes made by ChangePage itself.
            if (_pageChanged)
                return;

            ThumbsRefresh();

            // Value equal to Maximum lies one past the last page, the add-button slot, so no page
            // is selected for it.
            if (scrollBarEx1.Value == scrollBarEx1.Maximum)
                return;

            _pageController.InvokePageChanging(scrollBarEx1.Value, scrollBarEx1.Maximum - 1, NodeActionType.Selected);

            foreach (Control control in this.pnlThumbs.Controls)
            {
                var pageThumb = control as UcPageThumb;
                if (pageThumb == null)
                    continue;

                // If the add thumb is still marked selected after the page change, refilling the
                // list moves the selection to the thumb of the current scroll value.
                if (pageThumb.IsAddStated && pageThumb.IsSelectStated)
                {
                    UpdateThumbsList(this.scrollBarEx1.Value, this.scrollBarEx1.Maximum);
                    break;
                }
            }
        }

        void ThumbsRefresh()
        {
            this.pnlThumbs.Invalidate();

            // Child thumbs are drawn separately, so each is invalidated in addition to the panel.
            for (int i = pnlThumbs.Controls.Count - 1; i >= 0; i--)
            {
                pnlThumbs.Controls[i].Invalidate();
            }
        }

        #region 功能

        /// <summary>
        /// 调整位置
        /// </summary>
        private void AdjustLocation()
        {
            // Returns without moving until both this form and the owner control have window
            // handles, because PointToScreen needs a handle.
            var control = OwnerControl;

            if (control == null) 
                return;
            if (!this.IsHandleCreated) 
                return;
            if (!control.IsHandleCreated) 
                return;

            SuspendLayout();

            ResumeLayout(false);

            // The strip takes the owner control's width and sits with its bottom edge on the
            // owner's top edge. For example, an owner at screen (100, 500) and a form height of
            // 100 give a location of (100, 400).
            Width =  OwnerControl.Width ;
            Point loction;
            loction = new Point();
            loction = control.PointToScreen(new Point(0, 0));
            loction.Y -= Height;

            Location = loction;

            PerformLayout();
        }

        /// <summary>
        /// 创建缩略图
        /// </summary>
        private void CreateThumbPages()
        {
            // Every existing child is disposed, including the close panel. Each thumb owns its own
            // Font and background image, so both are disposed here as well.
            for (int i = pnlThumbs.Controls.Count - 1; i >= 0; i--)
            {
                var oldControl = pnlThumbs.Controls[i];
                var oldThumb = oldControl as UcPageThumb;
                Font oldFont = null;
                if (oldThumb != null)
                {
                    if (oldThumb.BackgroundImage != null)
                    {
                        oldThumb.BackgroundImage.Dispose();
                        oldThumb.BackgroundImage = null;
                    }
                    oldFont = oldThumb.Font;
                }
                oldControl.Dispose();
                if (oldFont != null)
                    oldFont.Dispose();
            }
            // References to the old thumbs are cleared so nothing keeps pointing at disposed
            // controls.
            _lastPage = null;
            _selectedPageThumb = null;
            pnlThumbs.Controls.Clear();

            int interval = 5;
            int thumbWidth = 92;
            int thumbHeight = 69;

            // The leftover width is split evenly on both sides. With the designer's 600-pixel
            // panel, (600-5)/97 gives 6 thumbs and (600-5)%97 = 13 gives an offset of 6, so the
            // first thumb sits at x = 11. Vertically, (85-69)/2 puts it at y = 8.
            int controlOffset = (pnlThumbs.Width - interval) % (thumbWidth + interval) / 2;
            _showPageCount = (pnlThumbs.Width - interval) / (thumbWidth + interval);

            int x = interval + controlOffset;
            int y = (pnlThumbs.Height - thumbHeight) / 2;

            this.pnlThumbs.SuspendLayout();

            for (int i = 0; i < _showPageCount; i++)
            {
                var page = new UcPageThumb();
                page.BackColor = pnlThumbs.BackColor;
                page.CircleColor = ColorTranslator.FromHtml("#747474");
                page.CircleSize = new Size(18, 18);
                page.MouseEnter += new EventHandler(page_MouseEnter);
                page.MouseLeave += new EventHandler(page_MouseLeave);
                page.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
                page.ForeColor = ColorTranslator.FromHtml("#ffffff");
                page.Margin = new Padding(0);
                page.Size = new Size(thumbWidth, thumbHeight);
                page.Opacity = 150;
                page.Location = new Point(x, y);

                x += (thumbWidth + interval);
                pnlThumbs.Controls.Add(page);

                // New thumbs start as empty slots (-1) until UpdateThumbsList assigns page
                // numbers.
                page.PageNumber = -1;
                page.AllowDrop = true;
                page.CloseDisabled = _closeDisabled;
                page.BorderWidth = 2;
                page.DefaultBorderWidth = 2;
                page.SelectedBorderWidth = 2;
                page.BorderColor = ColorTranslator.FromHtml("#747474");
                page.DefaultBorderColor = ColorTranslator.FromHtml("#747474");
                page.SelectedBorderColor = ColorTranslator.FromHtml("#ffdb00");

                page.ActionEvent += page_ActionEvent;
                page.MouseDown += new MouseEventHandler(page_MouseDown);
                page.MouseMove += new MouseEventHandler(page_MouseMove);
                page.MouseUp += new MouseEventHandler(page_MouseUp);

                page.DragEnter += new DragEventHandler(page_DragEnter);
                page.DragDrop += new DragEventHandler(page_DragDrop);

                page.Disposed += page_Disposed ;
                // The first thumb created becomes the close button's default target.
                if (_lastPage == null)
                    _lastPage = page;
            }

            // The close panel is added after the thumbs and moved to the front of the z-order; it
            // is not a UcPageThumb, so the page loops skip it.
            AddClosedButtonPanel();
            this.pnlThumbs.ResumeLayout(false);
            this.pnlThumbs.PerformLayout();
        }
        /// <summary>
        /// 设置滚动条的LargeChange属性
        /// </summary>
        private void SetScrollBarLargeChange()
        {
            // LargeChange is the step ScrollLargeWheel jumps by, and SmallChange the step of one
            // wheel notch.
            scrollBarEx1.LargeChange = 10;
            scrollBarEx1.SmallChange = 1;
        }
        /// <summary>
        /// 设置当前缩略图的图像
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pageIndex"></param>
        private void SetThumbImage(UcPageThumb page, int pageIndex)
        {
            try
            {
                // Page numbers are 1-based, so page n reads ThumbList[n - 1].
                if (_pageController.ThumbList.Count == 0) return;
                var thumbpath = _pageController.ThumbList[pageIndex - 1].ImagePath ;
                // A missing file or a load failure is only logged, and the thumb keeps no image.
                if (File.Exists(thumbpath))               
                    page.BackgroundImage =  ImageHelper.FromFile(thumbpath) as Image;                                                 
                else
                    _logger.ErrorFormat("图片没有找到：{0}", thumbpath);
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("图片没有找到：{0}－{1}", _pageController.ThumbList[pageIndex-1].ImagePath,ex.Message);
            }
        }
        /// <summary>
        /// 左右滑动页面
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageTotal"></param>
        private void UpdateThumbsList(int pageNumber, int pageTotal)
        {
            // When the page lies outside the visible window (a jump or an added page), the window
            // restarts at that page. For example, with 6 thumbs, a window starting at 1 and page
            // 9, the thumbs show pages 9 to 14.
            if (!InRange(pageNumber)) //当跳页或新增时
            {
                _beginShowPageNumber = pageNumber;
            }

            // Leaves the empty-state start of 0 once a real page exists.
            if (_beginShowPageNumber == 0 && pageNumber > 0)
            {
                _beginShowPageNumber = 1;
            }

            // pageTotal here is the scroll bar Maximum, page count plus one, so a value of 1 or
            // less means there are no pages.
            if (PageTotalIsEmpty(pageTotal))
                return;

            if (ShowOnePage(pageNumber, pageTotal))
                return;

            if (!InRange(pageNumber)) //当跳页或新增时
            {
                _beginShowPageNumber = pageNumber;
            }

            // Pages below pageTotal get real numbers. The slot equal to pageTotal becomes the add
            // button (0) when the controller allows adding, and any slot beyond it is an empty -1
            // thumb.
            int pageNumberPointer = _beginShowPageNumber;
            int pageTotalPointer = pageTotal;

            foreach (Control control in pnlThumbs.Controls)
            {
                var pageThumb = control as UcPageThumb;
                if (pageThumb == null)
                    continue;

                if (pageNumberPointer < pageTotalPointer)
                {
                    pageThumb.PageNumber = pageNumberPointer;
                    SetThumbImage(pageThumb, pageNumberPointer);
                }
                else if (_pageController.UseAddButton && pageNumberPointer == pageTotalPointer)//添加按钮
                {
                    pageThumb.PageNumber = 0;
                }
                else
                {
                    pageThumb.PageNumber = -1;
                }

                // Only the thumb showing the requested page is selected; empty slots are never
                // selected.
                if (pageThumb.PageNumber != -1 && pageNumberPointer == pageNumber)
                    PageThumbSelecting(pageThumb);

                pageNumberPointer++;
            }
        }

        /// <summary>
        /// Handles the case where every page plus the add slot fits without scrolling. For example,
        /// with 4 pages (Maximum 5) and 6 thumbs, the thumbs show 1 to 4, thumb 5 is the add button
        /// and thumb 6 is empty, and the window start is pinned to 1.
        /// </summary>
        private bool ShowOnePage(int pageNumber, int pageTotal)
        {
            int pageNumberPointer = 1;

            if (pageTotal > _showPageCount)
                return false;

            int pageTotalPointer = pageTotal;

            foreach (Control control in pnlThumbs.Controls)
            {
                var pageThumb = control as UcPageThumb;
                if (pageThumb == null)
                    continue;

                if (pageNumberPointer < pageTotalPointer)
                {
                    pageThumb.PageNumber = pageNumberPointer;
                    SetThumbImage(pageThumb, pageNumberPointer);
                }
                else if (_pageController.UseAddButton && pageNumberPointer == pageTotalPointer)//添加按钮
                {
                    pageThumb.PageNumber = 0;
                }
                else
                {
                    pageThumb.PageNumber = -1;
                }

                if (pageThumb.PageNumber != -1 && pageNumberPointer == pageNumber)
                    PageThumbSelecting(pageThumb);

                pageNumberPointer++;
            }
            _beginShowPageNumber = 1;
            return true;
        }

        /// <summary>
        /// With no pages, the first thumb becomes the add button, the rest are empty and the window
        /// start resets to 0.
        /// </summary>
        private bool PageTotalIsEmpty(int pageTotal)
        {
            if (pageTotal > 1)
                return false;
            int index = 0;
            foreach (Control control in pnlThumbs.Controls)
            {
                var pageThumb = control as UcPageThumb;
                if (pageThumb == null)
                    continue;

                if (index++ == 0)
                    pageThumb.PageNumber = 0;
                else
                    pageThumb.PageNumber = -1;
            }
            _beginShowPageNumber = 0;
            return true;
        }
        /// <summary>
        /// 判断页码是否在范围内
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <returns></returns>
        private bool InRange(int pageNumber)
        {
            // Half-open range: with a start of 3 and 6 thumbs, pages 3 to 8 are in range and page
            // 9 is not.
            return pageNumber >= _beginShowPageNumber && pageNumber < _beginShowPageNumber + _showPageCount;
        }
        /// <summary>
        /// 设置选中页
        /// </summary>
        /// <param name="page"></param>
        private void PageThumbSelecting(UcPageThumb page)
        {
            // Keeps at most one thumb in the selected state.
            if (_selectedPageThumb != null)
                _selectedPageThumb.IsSelectStated = false;

            page.IsSelectStated = true;
            _selectedPageThumb = page;

        }
        #endregion

        #region IPager 成员

        public void ShowThumbs(bool visible)
        {
            if (visible)
                ShowPage();
            else
                HidePage();

        }

        public IFlowController Controller
        {
            get;
            set;
        }

        public void ChangePage(int pageNumber, int pageTotal)
        {
            _pageChanged = true;

            // The extra scroll position past the last page is the add-button slot. For example,
            // pageTotal 10 with pageNumber 0 gives Maximum 11 and Value 1.
            this.scrollBarEx1.Maximum = pageTotal + 1;
            SetScrollBarLargeChange();
            this.scrollBarEx1.Value = pageNumber == 0 ? 1 : pageNumber;

            UpdateThumbsList(this.scrollBarEx1.Value, this.scrollBarEx1.Maximum);

            _pageChanged = false;
        }

        public void ShowPage()
        {
            // Kept topmost only while shown so the strip stays above its owner.
            TopMost = true;
            base.Show();
        }

        public void HidePage()
        {
            TopMost = false;
            base.Hide();
        }

        public void ClosePage()
        {
            base.Close();
        }

        public Control OwnerControl
        {
            get ;
            set ;
        }

        public Form OwnerForm
        {
            get;
            set ;
        }           

        #endregion

        #region 消息处理

        [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]//消息允许其的权限级别
        protected override void WndProc(ref Message m)
        {
            // Activation and wheel messages are intercepted only when auto-hide is on; every
            // message still reaches base.WndProc.
            if (Controller.AutoHide)
            {
                switch (m.Msg)
                {
                    case WM_ACTIVATEAPP:
                        // A zero wParam means the application or this window is losing activation,
                        // which raises Deactivate and hides the strip through
                        // FrmComboxPage_Deactivate.
                        bool activeApp = (int)m.WParam != 0;
                        if (!activeApp)
                        {
                            this.OnDeactivate(EventArgs.Empty);
                        }
                        this.Invalidate();
                        break;
                    case WM_NCACTIVATE:
                        bool active = (int)m.WParam != 0;
                        if (!active)
                        {
                            this.OnDeactivate(EventArgs.Empty);
                        }
                        this.Invalidate();
                        break;
                    case WM_MOUSEWHEEL:
                        // The wheel delta is the signed high word of wParam, and a positive delta
                        // (wheel pushed away) moves one page back.
                        ScrollSmallWheel(unchecked((short)((m.WParam.ToInt64() >> 16) & 0xFFFF)) > 0);

                        break;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Steps the scroll value by SmallChange, and a value already at a bound is set to that
        /// bound.
        /// </summary>
        private void ScrollSmallWheel(bool up)
        {
            if (up)
            {
                if (scrollBarEx1.Value > scrollBarEx1.Minimum)
                    scrollBarEx1.Value -= scrollBarEx1.SmallChange;
                else
                    scrollBarEx1.Value = scrollBarEx1.Minimum;
            }
            else
            {
                if (scrollBarEx1.Value < scrollBarEx1.Maximum)
                    scrollBarEx1.Value += scrollBarEx1.SmallChange;
                else
                    scrollBarEx1.Value = scrollBarEx1.Maximum;
            }
        }

        /// <summary>
        /// Advances by LargeChange and wraps to the first page when the jump would pass Maximum.
        /// For example, with Maximum 16, value 8 wraps to 1 and value 5 becomes 15.
        /// </summary>
        private void ScrollLargeWheel()
        {
            if (scrollBarEx1.Value + scrollBarEx1.LargeChange > scrollBarEx1.Maximum)
                scrollBarEx1.Value = scrollBarEx1.Minimum;
            else
                scrollBarEx1.Value += scrollBarEx1.LargeChange;
        }

        #endregion

        #region 拖拽

        void page_DragDrop(object sender, DragEventArgs e)
        {
            // Dropping onto the thumb being dragged does nothing.
            if (sender == _downThumb)
                return;

            UcPageThumb target = (UcPageThumb)sender;

            // The add thumb and empty slots are not valid move targets.
            if (target.IsAddStated || target.PageNumber < 0)
                return;

            // The drag data is the source page number placed by page_MouseMove.
            int source = (int)e.Data.GetData(typeof(System.Int32));
            _pageController.MoveThumb(source, target.PageNumber);

            // The scroll position follows the moved page to its new place.
            scrollBarEx1.Value = target.PageNumber;

            _downThumb = null;
        }

        void page_DragEnter(object sender, DragEventArgs e)
        {
            if (sender == _downThumb)
                return;

            UcPageThumb target = (UcPageThumb)sender;

            if (target.IsAddStated)
                return;

            // Move is allowed only for page-number data from a different page, and the effect
            // stays unset otherwise.
            if (e.Data.GetDataPresent(typeof(System.Int32)))
            {
                int pageNumber = (int)e.Data.GetData(typeof(System.Int32));
                if (pageNumber == target.PageNumber)
                    return;

                e.Effect = DragDropEffects.Move;
            }
        }

        void page_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                UcPageThumb page = (UcPageThumb)sender;
                // The add thumb cannot be dragged.
                if (page.IsAddStated)
                    return;
                else
                    _downThumb = page;
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // A right click while a thumb is held jumps forward by LargeChange.
                if (_downThumb != null)
                    ScrollLargeWheel();
            }
        }

        void page_MouseMove(object sender, MouseEventArgs e)
        {
            if (_downThumb != sender)
                return;

            // A drag begins only after the pointer leaves the thumb's content area while the left
            // button is still down.
            if (!_downThumb.ContentBound.Contains(e.Location))
            {
                _downThumb.DoDragDrop(_downThumb.PageNumber, DragDropEffects.Move);
            }
        }

        void page_MouseUp(object sender, MouseEventArgs e)
        {
            if (_downThumb != sender)
                return;

            _downThumb = null;
        }

        #endregion

        private void AddClosedButtonPanel()
        {
            // No close button exists when closing is disabled, and the enter and leave handlers
            // check for the null panel.
            if (_closeDisabled)
                return;

            _closePanel = new TransparentPictureBox();
            _closePanel.BackColor = System.Drawing.Color.Transparent;
            _closePanel.Image = DorlaTo.Common.Res.ImageResource.core_tool_close_up;
            _closePanel.Size = new Size(16, 16);
            _closePanel.Click += new EventHandler(closePanel_Click);
            _closePanel.Visible = false;
            this.pnlThumbs.Controls.Add(_closePanel);
            this.pnlThumbs.Controls.SetChildIndex(_closePanel, 0);
        }

        private void closePanel_Click(object sender, EventArgs e)
        {
            // Removes the thumb the pointer last left, which is the thumb under the close button
            // when it is clicked.
            if (_lastPage != null)
                page_ActionEvent(_lastPage, NodeActionType.Remove);
        }

        private void page_MouseLeave(object sender, EventArgs e)
        {
            _lastPage = sender as UcPageThumb;

            if (_lastPage == null || _closePanel == null)
                return;

            if (_lastPage.CloseDisabled)
                return;

            // Leaving a thumb onto the overlapping close button keeps the button shown. Leaving to
            // anywhere outside the thumb's bounds hides it.
            Point point = this.PointToClient(Control.MousePosition);

            if (_lastPage.Bounds.Contains(point))
            {
                if (_lastPage != null)
                    this.Invalidate(_lastPage.Bounds, true);
            }
            else
            {
                _closePanel.Visible = false;
                if (_lastPage != null)
                    this.Invalidate(_lastPage.Bounds, true);
            }

            if (_selectedPageThumb != null)
                Invalidate(_selectedPageThumb.Bounds, true);
        }

        private void page_MouseEnter(object sender, EventArgs e)
        {
            UcPageThumb pageThumb = sender as UcPageThumb;

            if (pageThumb == null || _closePanel == null)
                return;

            if (pageThumb.CloseDisabled)
            {
                _closePanel.Visible = false;
                if (_lastPage != null)
                    Invalidate(_lastPage.Bounds, true);
                return;
            }

            if (!this.Visible)
                return;

            // The close button is offered only when more than one thumb image exists.
            if(_pageController.ThumbList.Count>1 )
            {
                SetClosedLocation(pageThumb);
                _closePanel.Visible = true;
            }
        }

        private void SetClosedLocation(UcPageThumb page)
        {
            if (_closePanel == null)
                return;

            // Places the 16-pixel button over the thumb's top-right corner. For a thumb at (11, 8)
            // with width 92, the button sits at (91, 5).
            int x = page.Location.X + page.Width - 12;
            int y = page.Location.Y - 3;
            _closePanel.Location = new Point(x, y);
        }
    }
}
