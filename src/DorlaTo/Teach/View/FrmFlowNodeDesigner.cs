/*
 * A borderless form that hosts flow-node pages in pnlContent, framed by eight border pictures,
 * with previous/next arrows, a navigation control, scrollbars and minimise/close buttons. The
 * constructor binds the view model to ucNavigate1 and registers this form as a pager with its
 * PageController, which then reports page state through ChangePage; the arrows change PageNumber
 * and call Controller.InvokePageChanging, and PageChanging events are forwarded as global
 * editor-page commands. Pages are added and removed through ShowPage, ClosePage and ClearFlowNode,
 * which also toggle the teach-page commands. When the view is zoomed, the scrollbars mirror the
 * active page's scroll range and push their positions back through DesginerManager. On dispose,
 * pages are closed, handlers removed, images dropped and fields nulled, in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using DorlaTo.Common;
using DorlaTo.Common.Global;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Extension;
using DorlaTo.Common.ICore;
using DorlaTo.Common.Util;
using DorlaTo.Common.CharHelper;
using DorlaTo.Model.TeachModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Teach.VModel;
using DorlaTo.Teach.Manager;
using DorlaTo.Teach.Service;
using DorlaTo.Book.CustomControl;
using System.Drawing;

namespace DorlaTo.Teach.View
{    
    public partial class FrmFlowNodeDesigner : ToolViewDesgin, IPager
    {
        /// <summary>
        /// Sizes saved by btnMin1_Click so that the Resize after a minimise restores them rather
        /// than recomputing them.
        /// </summary>
        int panel1width = 0;
        int panel1height = 0;
        int panelcontentwidth = 0;
        int panelcontentheight = 0;
        /// <summary>
        /// The designer-mode check comes after InitializeComponent so the designer still gets its
        /// controls but runs none of the view-model setup that follows.
        /// </summary>
        public FrmFlowNodeDesigner(TeachViewModel viewModel)
            : base(viewModel, false)
        {            
            InitializeComponent();
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) { return; }
            InitiaizeForms();
            RegisterEvents();
            // The colour method is chosen by name through InvokeBranchMethod; this class never
            // calls any SetWorkItemProperty method directly.
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "SetWorkItemProperty");
            //记录管理
            ViewModel.RecordManager.AddListener(RecordRegister);
        }

        private void SetWorkItemProperty()
        {
            // Matches the colour that InitializeComponent gives the form and panel1.
            var color = Color.FromArgb(151, 176, 173);
            SetBackColor(color);
        }
        private void SetWorkItemProperty_brarilio()
        {
            var color = ColorTranslator.FromHtml("#EBEBEB");
            SetBackColor(color);
        }
        private void SetWorkItemProperty_common2x()
        {
            var color = ColorTranslator.FromHtml("#EBEBEB");
            SetBackColor(color);
        }
        private void SetWorkItemProperty_melbelia()
        {
            var color = ColorTranslator.FromHtml("#EBEBEB");
            SetBackColor(color);
        }
        private void SetWorkItemProperty_gardetro2x()
        {
            var color = ColorTranslator.FromHtml("#EBEBEB");
            SetBackColor(color);
        }

        private void SetWorkItemProperty_peldara()
        {
            var color = ColorTranslator.FromHtml("#EBEBEB");
            SetBackColor(color);
        }

        private void SetWorkItemProperty_zaldara()
        {
            var color = ColorTranslator.FromHtml("#EBEBEB");
            SetBackColor(color);
        }
        private void SetWorkItemProperty_selbevex()
        {
            var color = ColorTranslator.FromHtml("#EBEBEB");
            SetBackColor(color);
        }
        /// <summary>
        /// Only direct PictureBox children of panel1, which are the eight border pieces, are
        /// recoloured; pnlContent is a PanelEx and keeps its own colours.
        /// </summary>
        private void SetBackColor(Color color)
        {
            this.BackColor = color;
            panel1.BackColor = color;
            foreach (var c in panel1.Controls)
            {
                var picboxcontrol = c as PictureBox;
                if (picboxcontrol != null)
                {
                    picboxcontrol.BackColor = color;
                }
            }
        }
        private void RegisterEvents()
        {
            ucNavigate1.PageController.PageChanging += FlowController_PageChanging;
            // When TeachUI is null, the image handler is never hooked, so the border and button
            // images are not set by this form.
            if (MyApp.Facade.UILayer().TeachUI != null)
            {
                MyApp.Facade.UILayer().TeachUI.ImageLoadCompleteEvent += TeachUI_ImageLoadCompleteEvent;
            }
            this.Resize += FrmZenmeVex_Resize;
            this.Load += FrmZenmeVexHome_Load;
            this.btnLeft.Click += btnLeft_Click;
            this.btnRight.Click += btnright_Click;
            this.Disposed += FrmFlowNodeDesigner_Disposed;
            this.pnlContent.SizeChanged += pnlContent_SizeChanged;
            this.btnMin1.Click += btnMin1_Click;
            this.btnClose1.Click += btnClose1_Click;
        }

        /// <summary>
        /// The image-load handler is not removed here because it removes itself after running once.
        /// </summary>
        private void UnRegisterEvents()
        {
            // PageController is checked for null before unhooking from it.
            if (ucNavigate1.PageController != null)
            {
                ucNavigate1.PageController.PageChanging -= FlowController_PageChanging;
            }
            this.Resize -= FrmZenmeVex_Resize;
            this.Load -= FrmZenmeVexHome_Load;
            this.btnLeft.Click -= btnLeft_Click;
            this.btnRight.Click -= btnright_Click;
            this.Disposed += FrmFlowNodeDesigner_Disposed;
            this.pnlContent.SizeChanged -= pnlContent_SizeChanged;
            this.btnMin1.Click -= btnMin1_Click;
            this.btnClose1.Click -= btnClose1_Click;
        }

        /// <summary>
        /// pnlContent is the container that every flow-node page is added to and removed from.
        /// </summary>
        public Control GetNodeContentControl()
        {
            return pnlContent;
        }

        public IFlowController FlowController
        {
            get
            {

                // Returns null once DisposedReference has cleared ucNavigate1.
                if (ucNavigate1 == null) { return null; }
                return ucNavigate1.PageController;
            }
        }

        void InitiaizeForms()
        {
            // ViewModel is assigned before PageController is used, and AddPageViews registers this
            // form as the IPager that ChangePage is called on.
            ucNavigate1.ViewModel = ViewModel;
            //绑定IPager
            ucNavigate1.PageController.AddPageViews(this);


            ViewModel.ScaleDefault = ucNavigate1.ScaleDefault;
        }

        void FrmZenmeVexHome_Load(object sender, EventArgs e)
        {
            SetButtonEnable();
        }

        void FrmFlowNodeDesigner_Disposed(object sender, EventArgs e)
        {
            // Order matters: the first three steps still use pnlContent, the buttons and the
            // navigation control, which DisposedReference disposes or sets to null.
            ClearFlowNode();
            UnRegisterEvents();
            DisposeImage();
            DisposedReference();
        }

        void TeachUI_ImageLoadCompleteEvent()
        {
            // From the designer layout, pct1 to pct8 run clockwise from the top-left corner: pct1,
            // pct3, pct5 and pct7 are the 14x13 corners, and the others are stretched edges.
            this.pct1.SetImage(t => t.BackgroundImage, ViewModel.ImageManager.Get("teach_715_shadow_1"));
            this.pct2.SetImage(t => t.BackgroundImage, ViewModel.ImageManager.Get("teach_715_shadow_2"));
            this.pct3.SetImage(t => t.BackgroundImage, ViewModel.ImageManager.Get("teach_715_shadow_3"));
            this.pct4.SetImage(t => t.BackgroundImage, ViewModel.ImageManager.Get("teach_715_shadow_4"));
            this.pct5.SetImage(t => t.BackgroundImage, ViewModel.ImageManager.Get("teach_715_shadow_5"));
            this.pct6.SetImage(t => t.BackgroundImage, ViewModel.ImageManager.Get("teach_715_shadow_6"));
            this.pct7.SetImage(t => t.BackgroundImage, ViewModel.ImageManager.Get("teach_715_shadow_7"));
            this.pct8.SetImage(t => t.BackgroundImage, ViewModel.ImageManager.Get("teach_715_shadow_8"));

            this.btnMin1.SetImage(t => t.NormalImage, ViewModel.ImageManager.Get("teach_715_min_up"));
            this.btnMin1.SetImage(t => t.SelectImage, ViewModel.ImageManager.Get("teach_715_min_up"));
            this.btnMin1.SetImage(t => t.HoverImage, ViewModel.ImageManager.Get("teach_715_min_over"));
            this.btnMin1.SetImage(t => t.DownImage, ViewModel.ImageManager.Get("teach_715_min_down"));

            this.btnClose1.SetImage(t => t.NormalImage, ViewModel.ImageManager.Get("teach_715_close_up"));
            this.btnClose1.SetImage(t => t.SelectImage, ViewModel.ImageManager.Get("teach_715_close_up"));
            this.btnClose1.SetImage(t => t.HoverImage, ViewModel.ImageManager.Get("teach_715_close_over"));
            this.btnClose1.SetImage(t => t.DownImage, ViewModel.ImageManager.Get("teach_715_close_down"));

            this.btnLeft.SetImage(t => t.NormalImage, ViewModel.ImageManager.Get("teach_715_prev_up"));
            this.btnLeft.SetImage(t => t.DisabledImage, ViewModel.ImageManager.Get("teach_715_prev_disable"));
            this.btnLeft.SetImage(t => t.HoverImage, ViewModel.ImageManager.Get("teach_715_prev_over"));
            this.btnLeft.SetImage(t => t.PushedImage, ViewModel.ImageManager.Get("teach_715_prev_down"));
            this.btnLeft.SetImage(t => t.SelectedImage, ViewModel.ImageManager.Get("teach_715_prev_up"));

            this.btnRight.SetImage(t => t.NormalImage, ViewModel.ImageManager.Get("teach_715_next_up"));
            this.btnRight.SetImage(t => t.DisabledImage, ViewModel.ImageManager.Get("teach_715_next_disable"));
            this.btnRight.SetImage(t => t.HoverImage, ViewModel.ImageManager.Get("teach_715_next_over"));
            this.btnRight.SetImage(t => t.PushedImage, ViewModel.ImageManager.Get("teach_715_next_down"));
            this.btnRight.SetImage(t => t.SelectedImage, ViewModel.ImageManager.Get("teach_715_next_up"));

            // Unsubscribing here makes the handler run at most once per form.
            MyApp.Facade.UILayer().TeachUI.ImageLoadCompleteEvent -= TeachUI_ImageLoadCompleteEvent;
        }

        void DisposeImage()
        {
            // Drops, key for key, every image reference set by TeachUI_ImageLoadCompleteEvent.
            this.pct1.BackgroundImage = null;
            this.pct2.BackgroundImage = null;
            this.pct3.BackgroundImage = null;
            this.pct4.BackgroundImage = null;
            this.pct5.BackgroundImage = null;
            this.pct6.BackgroundImage = null;
            this.pct7.BackgroundImage = null;
            this.pct8.BackgroundImage = null;

            this.btnMin1.NormalImage = null;
            this.btnMin1.SelectImage = null;
            this.btnMin1.HoverImage = null;
            this.btnMin1.DownImage = null;

            this.btnClose1.NormalImage = null;
            this.btnClose1.SelectImage = null;
            this.btnClose1.HoverImage = null;
            this.btnClose1.DownImage = null;

            this.btnLeft.NormalImage = null;
            this.btnLeft.DisabledImage = null;
            this.btnLeft.HoverImage = null;
            this.btnLeft.PushedImage = null;
            this.btnLeft.SelectedImage = null;

            this.btnRight.NormalImage = null;
            this.btnRight.DisabledImage = null;
            this.btnRight.HoverImage = null;
            this.btnRight.PushedImage = null;
            this.btnRight.SelectedImage = null;
        }

        /// <summary>
        /// The event args carry this pager's PageTotal, as last set by ChangePage, not the
        /// pageTotal argument. The thumbnails' Add, Remove and Selected and the pager arrows'
        /// Selected mean the same as this form's NewNode, CloseNode and ChangeNode.
        /// </summary>
        void FlowController_PageChanging(int pageNumber, int pageTotal, NodeActionType action)
        {
            // An action value not listed below matches no case and raises no command.
            switch (action)
            {
                case NodeActionType.Add:
                case NodeActionType.NewNode: //创建新结点
                    MyApp.CommandService.GlobalInvoke(StandardCommands.EditorPage.New, new PageChangedEventArgs(pageNumber, this.PageTotal));
                    break;
                case NodeActionType.Remove:
                case NodeActionType.CloseNode://结点关闭
                    MyApp.CommandService.GlobalInvoke(StandardCommands.EditorPage.Closed, new PageChangedEventArgs(pageNumber, this.PageTotal));
                    break;
                case NodeActionType.Selected:
                case NodeActionType.ChangeNode://结点切换
                    MyApp.CommandService.GlobalInvoke(StandardCommands.EditorPage.Selected, new PageChangedEventArgs(pageNumber, this.PageTotal));
                    break;
            }
        }

        /// <summary>
        /// Example with pnlCenter at 1000x684: btnLeft goes to (15, 302) and btnRight to (905,
        /// 302), panel1 becomes 756x599 and pnlContent 728x573. The 28 and 26 leave room for the
        /// 14-pixel-wide and 13-pixel-high border pictures on both sides.
        /// </summary>
        void FrmZenmeVex_Resize(object sender, EventArgs e)
        {
            btnLeft.Location = new Point(15, (pnlCenter.Height - btnLeft.Height) / 2);
            btnRight.Location = new Point(pnlCenter.Width - 15 - btnRight.Width, (pnlCenter.Height - btnRight.Height) / 2);
            AdjustPagerLocation();
            // IsMinBnt is set only by btnMin1_Click, so just the first Resize after that click
            // restores the saved sizes, then clears the flag.
            if (IsMinBnt)
            {
                panel1.Width = panel1width;
                panel1.Height = panel1height;
                this.pnlContent.Width = panelcontentwidth;
                this.pnlContent.Height = panelcontentheight;
                IsMinBnt = false;
            }
            else
            {
                panel1.Width = pnlCenter.Width - 2 * 122;
                panel1.Height = pnlCenter.Height - 45 - 40;
                this.pnlContent.Width = panel1.Width - 28;
                this.pnlContent.Height = panel1.Height - 26;   
            }
        }
        /// <summary>
        /// 根据页数判断按钮是否调取
        /// </summary>
        void SetButtonEnable()
        {
            // Both arrows are re-enabled first so that each call starts from a clean state. With
            // PageNumber and PageTotal both 1, both arrows end up disabled. With both 0, only the
            // right arrow is disabled, but the click handlers ignore a total of 0.
            this.btnLeft.Enabled = true;
            this.btnRight.Enabled = true;
            //如果是最后一页右按钮灰掉
            if (this.PageNumber == PageTotal)
            {
                this.btnRight.Enabled = false;
            }
            if (this.PageNumber == 1)
            {
                this.btnLeft.Enabled = false;
            }
        }

        /// <summary>
        /// Centres the navigation control in the bottom panel, one pixel lower. With pnlBottom at
        /// 1024x63 and the control at 562x61 this gives (231, 2).
        /// </summary>
        void AdjustPagerLocation()
        {
            int x = (pnlBottom.Width - ucNavigate1.Width) / 2;
            int y = (pnlBottom.Height - ucNavigate1.Height) / 2 + 1;
            ucNavigate1.Location = new Point(x, y);
        }

        protected override string GetID()
        {
            return "bkHomeView";
        }

        #region IPage 成员
        /// <summary>
        /// Must be assigned from outside before an arrow is clicked, since OnPageChaging calls it.
        /// </summary>
        public IFlowController Controller { get; set; }

        /// <summary>
        /// This is how the page controller pushes page state in; the arrow states are recomputed
        /// from the new values every time.
        /// </summary>
        public void ChangePage(int pageNumber, int pageTotal)
        {
            this.PageTotal = pageTotal;
            this.PageNumber = pageNumber;
            //设置按钮是否显示
            SetButtonEnable();
        }

        /// <summary>
        /// These three IPager members do nothing in this form.
        /// </summary>
        public void ShowPage()
        {
        }

        public void HidePage()
        {
        }

        public void ClosePage()
        {
        }


        public Control OwnerControl { get; set; }

        public Form OwnerForm { get; set; }



        /// <summary>
        /// One-based, as the checks against 1 in SetButtonEnable and btnLeft_Click show.
        /// </summary>
        public int PageNumber { get; set; }

        public int PageTotal { get; set; }

        public ToolTip Ttip { get; set; }
        #endregion


        /// <summary>
        /// PageNumber is moved locally before the controller is told, so OnPageChaging reports the
        /// target page, not the current one.
        /// </summary>
        private void btnright_Click(object sender, EventArgs e)
        {
            if (PageTotal == 0)
                return;
            //点击右按钮,如果是最后一页就不响应
            if (this.PageNumber == this.PageTotal)
                return;
            this.PageNumber += 1;
            OnPageChaging();
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            if (PageTotal == 0)
                return;
            //点击左按钮,如果是第一页就不响应
            if (this.PageNumber == 1)
                return;
            this.PageNumber -= 1;
            OnPageChaging();
        }
        /// <summary>
        /// Arrow moves are always reported as ChangeNode, which FlowController_PageChanging turns
        /// into the Selected editor-page command.
        /// </summary>
        void OnPageChaging()
        {
            Controller.InvokePageChanging(this.PageNumber, PageTotal, NodeActionType.ChangeNode);
        }

        #region
        /// <summary>
        /// A control that is not a FrmPage is ignored. A page is added, bound and enables the
        /// teach-page commands only on its first showing, but it is brought to the top on every
        /// call.
        /// </summary>
        public void ShowPage(NodeModel flowNode, Control page)//添加进页面容器
        {
            var pageFrm = page as FrmPage;
            if (pageFrm == null) { return; }
            if (!this.pnlContent.Controls.Contains(page))
            {
                pnlContent.Controls.Add(pageFrm);
                pageFrm.DataBinding(this);
                ViewModel.TeachDesginer.SetTeachPageCommandEnable(true);
            }
            pageFrm.ShowTop();
        }

        public void ClosePage(NodeModel flowNode, Control page)
        {
            // Closing a page that is not in pnlContent throws rather than being ignored.
            if (!this.pnlContent.Controls.Contains(page)) { throw new Exception("页面不在流程结点中"); }
            RemoveTeachControl(page);
        }

        public void ClearFlowNode()//清空容器
        {
            // The controls are copied into a list first because removing them while indexing
            // pnlContent.Controls would shift the indices and skip every other control.
            var toRemoved = new List<Control>();
            for (int i = 0; i < pnlContent.Controls.Count; i++)
            {
                toRemoved.Add(pnlContent.Controls[i]);
            }
            foreach (var c in toRemoved)
            {
                RemoveTeachControl(c);
            }
        }

        /// <summary>
        /// A page that is a Form is closed before it is removed. Removing the last page disables
        /// the teach-page commands again.
        /// </summary>
        private void RemoveTeachControl(Control page)
        {
            var f = page as Form;
            if (f != null) { f.Close(); }
            pnlContent.Controls.Remove(page);//Control标题子控件包含在pnlcontent中
            if (pnlContent.Controls.Count == 0)
            {
                ViewModel.TeachDesginer.SetTeachPageCommandEnable(false);
            }
        }

        /// <summary>
        /// Assumes every child of pnlContent is a FrmPage.
        /// </summary>
        public IEnumerable<FrmPage> FindAllPages()
        {
            return pnlContent.Controls.Cast<FrmPage>();
        }
        #endregion

        #region 预览
        /// <summary>
        /// Each preview goes to the first page whose model has the same page number; the break
        /// stops the search there, and a preview with no matching page is dropped.
        /// </summary>
        public void FillPreviewPages(PreviewData[] controls)
        {            
            foreach (var data in controls)
            {
                for (int i = 0; i < pnlContent.Controls.Count; i++)
                {
                    var page = pnlContent.Controls[i] as FrmPage;
                    if (page.Model.PageNumber == data.PageNumber) { page.AddPreviewControl(data.Page); break; }
                }
            }
        }
        #endregion

        /// <summary>
        /// 标准模式试用
        /// </summary>
        public void SetStandardSize()
        {
            // Records the current content area size as the view model's standard size.
            ViewModel.StandardSize = pnlContent.Size;
        }

        void RecordRegister()
        {
            // The arrows are registered under fixed keys, as listeners of RecordManager, from the
            // constructor.
            btnLeft.RegisterTimeRecord("btnFlowNodeLeft");
            btnRight.RegisterTimeRecord("btnFlowNodeRight");
        }

        #region 滚动条
        /// <summary>
        /// scrollbar滚动同时frmpage也要移动
        /// </summary>
        public void ScrollBarChanging(FrmPage frmPage)
        {
            // When zoomed in, the form's scrollbars take the page's own scroll range. Value is set
            // after the range because ScrollBar rejects a Value outside Minimum to Maximum: for a
            // new range of 0 to 500 and value 400, setting Value while Maximum is still 100 would
            // throw.
            if (ViewModel.GetScaleFactorCallback() > 1)
            {
                hScrollBar1.Maximum = frmPage.HorizontalScroll.Maximum;
                hScrollBar1.Minimum = frmPage.HorizontalScroll.Minimum;
                hScrollBar1.LargeChange = frmPage.HorizontalScroll.LargeChange;
                hScrollBar1.SmallChange = frmPage.HorizontalScroll.SmallChange;
                //值要在后面设置
                hScrollBar1.Value = frmPage.HorizontalScroll.Value;

                vScrollBar1.Maximum = frmPage.VerticalScroll.Maximum;
                vScrollBar1.Minimum = frmPage.VerticalScroll.Minimum;
                vScrollBar1.LargeChange = frmPage.VerticalScroll.LargeChange;
                vScrollBar1.SmallChange = frmPage.VerticalScroll.SmallChange;
                vScrollBar1.Value = frmPage.VerticalScroll.Value;
                FrmPageScaleSize = frmPage.Size;
            }
            else
            {
                // When not zoomed, the bars are reset to a neutral range of 0 to 100 at position
                // 0, and the page's own AutoScroll is switched on.
                this.hScrollBar1.Maximum = 100;
                this.hScrollBar1.Minimum = 0;
                this.hScrollBar1.LargeChange = 10;
                this.hScrollBar1.SmallChange = 1;
                //值要在后面设置
                this.hScrollBar1.Value = 0;

                this.vScrollBar1.Maximum = 100;
                this.vScrollBar1.Minimum = 0;
                this.vScrollBar1.LargeChange = 10;
                this.vScrollBar1.SmallChange = 1;
                this.vScrollBar1.Value = 0;
                FrmPageScaleSize = frmPage.Size;
                //缩小frmpage的size，如果小于页面不出放大镜
                frmPage.AutoScroll = true;
            }
        }

        /// <summary>
        /// scrolbar滚动frmpage滚动条同步
        /// </summary>
        /// <param name="page"></param>
        public void ScrollChange(FrmPage page)
        {
            // Only the ranges are copied back to the page, not the positions; positions travel
            // through FrmPageScrollToValue.
            page.HorizontalScroll.Maximum = hScrollBar1.Maximum;
            page.HorizontalScroll.Minimum = hScrollBar1.Minimum;
            page.HorizontalScroll.LargeChange = hScrollBar1.LargeChange;
            page.HorizontalScroll.SmallChange = hScrollBar1.SmallChange;
            page.VerticalScroll.Maximum = vScrollBar1.Maximum;
            page.VerticalScroll.Minimum = vScrollBar1.Minimum;
            page.VerticalScroll.LargeChange = vScrollBar1.LargeChange;
            page.VerticalScroll.SmallChange = vScrollBar1.SmallChange;
        }

        /// <summary>
        /// frmpage的当前大小
        /// </summary>
        public Size FrmPageScaleSize { get; set; }

        /// <summary>
        /// 设置滚动条的值(中心放大缩小时会用到)
        /// </summary>
        public void SetScrollHValue(int h)
        {
            // Clamps into the bar's range, since an out-of-range Value throws. With a range of 0
            // to 100, -5 becomes 0 and 150 becomes 100. Setting Value in code does not raise
            // Scroll, so the page does not move until ScrollToValue or FrmPageScrollToValue is
            // called.
            if (h < hScrollBar1.Minimum)
            {
                h = hScrollBar1.Minimum;
            }
            if (h > hScrollBar1.Maximum)
            {
                h = hScrollBar1.Maximum;
            }
            hScrollBar1.Value = h;
        }
        /// <summary>
        /// Same clamping as SetScrollHValue, for the vertical bar.
        /// </summary>
        public void SetScrollVValue(int v)
        {
            if (v < vScrollBar1.Minimum)
            {
                v = vScrollBar1.Minimum;
            }
            if (v > vScrollBar1.Maximum)
            {
                v = vScrollBar1.Maximum;
            }
            vScrollBar1.Value = v;
        }

        /// <summary>
        /// 获取滚动条的值，缩小时，将frmflownodedesigner的滚动条值保存起来
        /// </summary>
        /// <returns></returns>
        public Point GetScrollValue()
        {
            // Horizontal value as X, vertical value as Y.
            return new Point(hScrollBar1.Value, vScrollBar1.Value);
        }

        /// <summary>
        /// 设置是否显示滚动条
        /// </summary>
        /// <param name="b"></param>
        public void SetScrollVisible(bool b)
        {
            // Layout of pnlCenter is suspended while both of its dimensions change. With the form
            // at 1024x764 and pnlBottom 63 high, hidden bars give pnlCenter 1024x701, and the
            // 17-pixel bars give 1007x684.
            this.hScrollBar1.Visible = b;
            this.vScrollBar1.Visible = b;
            this.pnlCenter.SuspendLayout();
            if (!b)
            {
                ////滚动条置顶
                this.SetScrollHValue(0);
                this.SetScrollVValue(0);
                //显示区拉伸大小调整
                pnlCenter.Width = this.Width;
                pnlCenter.Height = this.Height - pnlBottom.Height;
            }
            else
            {
                pnlCenter.Width = this.Width - this.vScrollBar1.Width;
                pnlCenter.Height = this.Height - pnlBottom.Height - this.hScrollBar1.Height;
            }
            this.pnlCenter.ResumeLayout(false);
        }

        /// <summary>
        /// With pnlContent at 752x594 this returns 772x614.
        /// </summary>
        public Size GetPageFormSrcollSize()
        {
            return GetPageFormSize() + GetScrollSize();
        }

        public Size GetScrollSize()
        {
            // A fixed margin, a little larger than the 17-pixel scrollbars.
            return new Size(20, 20);
        }

        public Size GetPageFormSize()
        {
            return this.pnlContent.Size;
        }

        /// <summary>
        /// frmpge的大小在改变，程序直接改大小，这段代码就执行了，所以要知道frmpage的真实大小，要根据pnlcontent的大小来判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlContent_SizeChanged(object sender, EventArgs e)
        {
            // This fires on every pnlContent resize, including the sizes set in FrmZenmeVex_Resize
            // and the restore after minimising, so each one re-zooms the page.
            ViewModel.DesginerManager.PageZoom();
        }

        /// <summary>
        /// When Scroll is raised, the moving bar's Value has not yet been updated, so its NewValue
        /// is used together with the other bar's current Value.
        /// </summary>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            FrmPageScrollToValue(e.NewValue, vScrollBar1.Value);
        }

        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            FrmPageScrollToValue(hScrollBar1.Value, e.NewValue);
        }

        /// <summary>
        /// Moves the page to wherever the bars currently sit, for example after SetScrollHValue or
        /// SetScrollVValue, which move the bars without moving the page.
        /// </summary>
        public void ScrollToValue()
        {
            FrmPageScrollToValue(hScrollBar1.Value, vScrollBar1.Value);
        }
        public void FrmPageScrollToValue(int hValue, int vValue)
        {
            ViewModel.DesginerManager.SetAutoScrollPosition(new Point(hValue, vValue));
        }
        #endregion

        void DisposedReference()
        {
            // The arrows are disposed before their fields are cleared; every field nulled here
            // leaves later handlers that use it without a control.
            if (btnLeft != null) { btnLeft.Dispose(); }
            if (btnRight != null) { btnRight.Dispose(); }

            this.Controller = null;
            this.OwnerControl = null;
            this.OwnerForm = null;
            this.Ttip = null;
            this.pnlBottom = null;
            this.pnlCenter = null;
            this.pnlContent = null;
            this.btnRight = null;
            this.btnLeft = null;
            this.ucNavigate1 = null;
            this.hScrollBar1 = null;
            this.vScrollBar1 = null;
        }

        private void btnClose1_Click(object sender, EventArgs e)
        {
            // Opens the courseware list through a global command and logs how long that call took
            // from begin.
            var begin = DateTime.Now;
            //关闭课程
            MyApp.CommandService.GlobalInvoke(StandardCommands.EditorPage.CoursewareList, null);
            DebugHelper.PerformanceCounter("性能测试-关闭课件耗时", begin);

        }

        /// <summary>
        /// Minimises the top-level form, not this one, and only if that top-level control is a
        /// Form; the sizes are saved first for the Resize that follows.
        /// </summary>
        private void btnMin1_Click(object sender, EventArgs e)
        {
            //获取解决方案界面
            var form = this.TopLevelControl as Form;
            if (form != null)
            {
                panel1width = panel1.Width;
                panel1height = panel1.Height;
                panelcontentheight = pnlContent.Height;
                panelcontentwidth = pnlContent.Width;
                //最小化按钮
                IsMinBnt = true;
                form.WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// Set by btnMin1_Click, then read and cleared by FrmZenmeVex_Resize.
        /// </summary>
        private bool IsMinBnt = false;

        /// <summary>
        /// Restores the four sizes saved by btnMin1_Click, without touching IsMinBnt.
        /// </summary>
        private void frm_Activated(object sender, EventArgs e)
        {
            var parent = (Form)sender;
            panel1.Width = panel1width;
            panel1.Height = panel1height;
            this.pnlContent.Height = panelcontentheight;
            this.pnlContent.Width = panelcontentwidth;
        }

        /// <summary>
        /// Repaints the form after the base class raises Activated.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            Refresh();
        }
    }
}
