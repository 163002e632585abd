/*
 * Shows courseware pages in a borderless preview window, with the navigation control at the bottom
 * and each page's container stacked in pnlContent. Prev/next clicks go to
 * Controller.InvokePageChanging and come back as PageChanging events with the Preview action.
 * Those events end in ChangePage, which updates PageNumber/PageTotal, the buttons, the paint
 * overlay and the message filter's current page. ShowCourse must run after construction: it shows
 * the form, creates the paint panel and installs the global mouse hook, whose callbacks show or
 * hide a control's preview tool window and run its app on click. On closing the form unhooks the
 * mouse, detaches its events and clears its references.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DorlaTo.Book.CustomControl;
using DorlaTo.Common.Controls.CustomPanle;
using DorlaTo.Common.ICore;
using DorlaTo.Common.Res;
using DorlaTo.ICore.ITeach;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Teach.Controls;
using DorlaTo.Teach.Paint;
using DorlaTo.Teach.VModel;
using DorlaTo.LearningTools.UC;

using DorlaTo.Common;
using SharpFormEditorDemo;
#region 授课中心 预演

namespace DorlaTo.Teach.View
{
    public partial class FrmCourse : ToolViewDesgin, IPager, IListenerWindow, ICoursewareView
    {
        /// <summary>
        /// Preview tool window, created in InitiaizeForms with this form as its owner and cleared
        /// in DisposedReference.
        /// </summary>
        UcPreviewToolWindow _toolWindow = null;
        /// <summary>
        /// Set only by GetPreviewPages; when true, FormClosing skips telling the view model that
        /// the preview is ending.
        /// </summary>
        bool _isClosing = false;
        /// <summary>
        /// Control whose preview tool window is currently shown by ToolViewShowHide; null when none
        /// is shown.
        /// </summary>
        ITeachControl selectedControl;
        /// <summary>
        /// Set together with selectedControl when a tool window is entered, and reset with it when
        /// the pointer leaves that control's extended bound.
        /// </summary>
        bool _enter = false;
        internal FrmCourse(TeachViewModel viewModel)
            : base(viewModel, false)
        {
            // InitializeComponent must come first, because the calls after it use ucNavigate1's
            // buttons and page controller.
            InitializeComponent();
            RecordRegister();
            InitiaizeForms();
            RegisterEvents();

            // Gives the navigation control a reference back to this form.
            this.ucNavigate1.FrmCourseValue = this;
        }

        /// <summary>
        /// Must be set before the prev/next buttons are used, since OnPageChaging calls through it.
        /// </summary>
        public IFlowController Controller { get; set; }

        //添加事件
        private void RegisterEvents()
        {
            // Page changes requested through the controller arrive here;
            // FlowController_PageChanging acts only on the Preview action.
            this.ucNavigate1.PageController.PageChanging += new Action<int, int, NodeActionType>(FlowController_PageChanging);

            this.Resize += new EventHandler(FrmCourse_Resize);
            this.Load += new EventHandler(FrmZenmeVexHome_Load);
            this.ucNavigate1.btnPrev.Click += new System.EventHandler(this.btnLeft_Click);
            this.ucNavigate1.btnNext.Click += new System.EventHandler(this.btnright_Click);
            this.pnlContent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlContent_MouseMove);
            this.FormClosing += new FormClosingEventHandler(FrmZenmeVexHome_FormClosing);
            this.Activated += new EventHandler(FrmCourse_Activated);
        }


        /// <summary>
        /// Mirrors RegisterEvents handler for handler; removing a new delegate works because
        /// delegates compare equal by target and method.
        /// </summary>
        private void UnRegisterEvents()
        {
            this.ucNavigate1.PageController.PageChanging -= new Action<int, int, NodeActionType>(FlowController_PageChanging);

            this.Resize -= new EventHandler(FrmCourse_Resize);
            this.Load -= new EventHandler(FrmZenmeVexHome_Load);
            this.ucNavigate1.btnPrev.Click -= new System.EventHandler(this.btnLeft_Click);
            this.ucNavigate1.btnNext.Click -= new System.EventHandler(this.btnright_Click);
            this.pnlContent.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.pnlContent_MouseMove);
            this.FormClosing -= new FormClosingEventHandler(FrmZenmeVexHome_FormClosing);
            this.Activated -= new EventHandler(FrmCourse_Activated);
        }

        private void InitiaizeForms()
        {
            // The navigation control is bound to the view model before this form is added as a
            // page view, so its page controller can call back ChangePage.
            ucNavigate1.LoadControl(ViewModel);
            ucNavigate1.PageController.AddPageViews(this);
            _toolWindow = new UcPreviewToolWindow(this);
            // Registers this form with the shared message filter as the active preview;
            // FormClosing clears it again.
            SharpFormEditorDemo.MessageFilter.msgFilter.TeachPreview = this;
            this.Icon = Icon.FromHandle(ImageResource.core_setup_logo.GetHicon());
        }

        void FrmZenmeVexHome_Load(object sender, EventArgs e)
        {
            // The active node of the teach context supplies the thumbnails and the page total; the
            // preview starts at page 1.
            DorlaTo.Model.TeachModel.NodeModel activeModel = FacadeExtension.BusLayer(MyApp.Facade).TeachBus.TeachContext.ActivieNode;

            ucNavigate1.PageController.BindingThumbList(activeModel.PageImpl.ThumbsModelList);
            ucNavigate1.PageController.ChangePage(this, 1, activeModel.PageTotal);
            this.ucNavigate1.RemoveBtnClassRoom();
        }

        void FrmZenmeVexHome_FormClosing(object sender, FormClosingEventArgs e)
        {
            //关闭预演界面向环境发送预演结束消息
            if (!this._isClosing)
            {
                // Reached whenever GetPreviewPages has not run, so the view model learns the
                // preview is ending.
                this.ViewModel.CourseDesginerClosing();
            }

            // Unhooking comes first, so the hook callbacks stop reaching this form before
            // DisposedReference nulls its fields.
            InterceptMouseUnRegister();
            this.UnRegisterEvents();
            ucNavigate1.Dispose();
            // Both message filter references are cleared so the filter stops pointing at this form
            // and its pages.
            SharpFormEditorDemo.MessageFilter.msgFilter.TeachPreview = null;
            SharpFormEditorDemo.MessageFilter.msgFilter.CurrentPreviewPage = null;
            DisposeImage();
            DisposedReference();
        }
        /// <summary>
        /// 当预演窗口激活时，刷新视图，解决在教师空间中，预演窗口会遮挡层叠视图的问题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FrmCourse_Activated(object sender, EventArgs e)
        {
            this.Refresh();
        }

        // 修改页跳转逻辑：不需要重新填充图片，直接重新设置选择标和修改当前页的AutoScroll属性
        void FlowController_PageChanging(int pageNumber, int pageTotal, NodeActionType action)
        {
            switch (action)
            {
                // Other action types fall through and change nothing.
                case NodeActionType.Preview:
                    ucNavigate1.PageController.ChangePage(this,pageNumber,pageTotal);
                    break;
            }
        }

        void FrmCourse_Resize(object sender, EventArgs e)
        {
            // In the NoPlayer state a resize leaves StandardSize and the scale untouched.
            if (FacadeExtension.BusLayer(MyApp.Facade).TeachBus.TeachContext.State == CoursewareState.NoPlayer)
                return;
            // Records the whole form size; TurnPage later replaces it with the content panel's
            // size through SetStandardSize.
            ViewModel.StandardSize = this.Size;
            AdjustScale();
        }

        private void pnlContent_MouseMove(object sender, MouseEventArgs e)
        {
            pnlContent.PointToClient(e.Location);
            // Movement over the content panel goes through the same show/hide logic as the hook's
            // mouse-move callback.
            ToolViewShowHide(e.Location);
        }

        // 页数按钮的激活和冻结
        private void SetButtonEnable()
        {
            // Both buttons are enabled first and then disabled at the ends; with a single page (1
            // of 1) both end up disabled.
            this.ucNavigate1.btnPrev.Enabled = true;
            this.ucNavigate1.btnNext.Enabled = true;
            if (PageNumber == PageTotal)
            {
                this.ucNavigate1.btnNext.Enabled = false;
            }
            if (PageNumber == 1)
            {
                this.ucNavigate1.btnPrev.Enabled = false;
            }
        }

        protected override string GetID()
        {
            return "bkHomeView";
        }

        #region IPager 成员



        public void ChangePage(int pageNumber, int pageTotal)
        {
            // Captured before the turn, so a paint panel that was visible stays in drawing mode;
            // otherwise the drawing mode is reset to None after the turn.
            bool painting = _paintPanel != null && _paintPanel.Visible;
            if (_paintPanel != null)
            {
                // Called before PageNumber is overwritten, so it receives the old page and the new
                // one.
                _paintPanel.ChangingPageRefresh(this.PageNumber, pageNumber);
            }
            this.PageTotal = pageTotal;
            this.PageNumber = pageNumber;
            SetButtonEnable();
            // Broadcasts the new page and total to other listeners through the command service.
            MyApp.CommandService.GlobalInvoke(StandardCommands.EditorPage.Selected, new PageChangedEventArgs(pageNumber, PageTotal));
            // Brings the current page's container to the front; the returned container is stored
            // in the message filter at the end.
            ControlContainer p1 = TurnPage();

            if (!painting)
            {
                this.SetPaintState(dModes.None);
            }
            if (_paintPanel != null)
            {
                // Repaints the overlay and then the whole form so drawings match the new page.
                _paintPanel.InvalidateEx();
                this.Refresh();
            }
            SharpFormEditorDemo.MessageFilter.msgFilter.CurrentPreviewPage = p1;
        }

        /// <summary>
        /// 根据页码找到所有引用了该页的控件
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <returns></returns>
        public SharpFormEditorDemo.ControlContainer FindControlByPageNumber(int pageNumber)
        {
            // Returns the first container in the panel whose page number matches, or null;
            // children that are not containers are skipped.
            foreach (Control c in pnlContent.Controls)
            {
                SharpFormEditorDemo.ControlContainer cc = c as SharpFormEditorDemo.ControlContainer;
                if (cc != null)
                {
                    if (c != null && cc.PageNumber == pageNumber)
                    {
                        return cc;
                    }
                }
            }
            return null;
        }

        #endregion

        #region MutiContainer成员

        public void ShowPage()
        {
        }

        public void HidePage()
        {
        }

        public void ClosePage()
        {
        }
        #endregion

        #region ToolBar事件
        private void btnright_Click(object sender, EventArgs e)
        {
            // Ignored with no pages or on the last page; otherwise requests the next page, e.g. 3
            // of 5 asks for 4, which returns through PageChanging into ChangePage.
            if (PageTotal == 0)
            {
                return;
            }
            if (PageNumber == this.PageTotal)
            {
                return;
            }
            OnPageChaging(PageNumber + 1);
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            // Ignored with no pages or on page 1; otherwise requests the previous page, e.g. 3 of
            // 5 asks for 2.
            if (PageTotal == 0)
            {
                return;
            }
            if (PageNumber == 1)
            {
                return;
            }
            OnPageChaging(PageNumber - 1);
        }




        private void OnPageChaging(int pageNumber)
        {
            // Always uses the Preview action, the only one FlowController_PageChanging handles.
            Controller.InvokePageChanging(pageNumber, PageTotal, NodeActionType.Preview);
        }
        #endregion

        #region ICourseView Members

        public Control OwnerControl { get; set; }

        public Form OwnerForm { get; set; }

        #endregion

        #region IPager 成员


        /// <summary>
        /// One-based: the buttons and SetButtonEnable treat 1 as the first page and PageTotal as
        /// the last.
        /// </summary>
        public int PageNumber { get; set; }

        public int PageTotal { get; set; }

        #endregion

        #region ICoursewareView Members

        public void ShowCourse(int pageNumber)
        {
            // The order matters: the form is shown, the paint panel is created so ChangePage can
            // use it, and the hook is installed. The first panel child becomes the current page,
            // and then the requested page is shown with the existing PageTotal.
            base.Show();
            AddPaintControl();
            InterceptMouseRegsiter();
            SharpFormEditorDemo.MessageFilter.msgFilter.CurrentPreviewPage = pnlContent.Controls[0] as SharpFormEditorDemo.ControlContainer;
            ChangePage(pageNumber, PageTotal);
        }

        /// <summary>
        /// 显示页面（处理所有与动态效果有关的处理）
        /// </summary>
        SharpFormEditorDemo.ControlContainer TurnPage()
        {
            SetStandardSize();
            // The designer manager supplies the current page; its page number is used to find an
            // already added container.
            FrmPage frmPage = ViewModel.DesginerManager.GetCurrentFrmPage();
            int pn = frmPage.Model.PageNumber;
            int count = this.ViewModel.TeachBus.TeachContext.ActivieNode.PageImpl.Count;
            SharpFormEditorDemo.ControlContainer con = frmPage.GetPreviewControl();
            // A container returned by GetPreviewControl is added to the panel and shown on top;
            // when none is returned, the existing container with the same page number is brought
            // to the front.
            if(con != null){
                pnlContent.Controls.Add(con);
                ShowTop(con);
            }else{
                foreach(var c in pnlContent.Controls){
                    con = c as ControlContainer;
                    if (con.PageNumber == pn)
                    {
                        con.BringToFront();
                        break;
                    }
                }
            }
            return con;
        }

        public PreviewData[] GetPreviewPages()
        {
            // Snapshots every page container in the panel with its page number. It then sets
            // _isClosing and removes the paint panel, so closing afterwards does not notify the
            // view model.
            List<PreviewData> list = new List<PreviewData>();
            foreach (var c in pnlContent.Controls)
            {
                ControlContainer con = c as ControlContainer;
                if (con != null)
                {
                    list.Add(new PreviewData { Page = con, PageNumber = con.PageNumber });
                }
            }
            PreviewData[] pdArray = list.ToArray();
            this._isClosing = true;
            ClosePaintControl();
            return pdArray;
        }

        #endregion

        public void CloseForm()
        {
            // Cancels the preview through a global command instead of closing the form directly.
            MyApp.CommandService.GlobalInvoke(StandardCommands.EditorPage.PagePreviewCancel, null);
        }

        #region 鼠标拦截
        void InterceptMouseRegsiter()
        {
            // The hook is installed before this window registers as a listener;
            // InterceptMouseUnRegister undoes the two steps in reverse order.
            InterceptMouse.Instance.InstallHook();
            InterceptMouse.Instance.RegsiterListeneWindow(this);
        }

        void InterceptMouseUnRegister()
        {
            InterceptMouse.Instance.UnRegsiterListeneWindow(this);
            InterceptMouse.Instance.UnInstallHook();
        }

        void SetInterceptMouseEnable(bool enable)
        {
            // Toggled by SetPaintState(bool) so the hook is off while drawing and on otherwise.
            InterceptMouse.Instance.EnableHook = enable;
        }

        UcCourseOverlay _overLay = null;
        /// <summary>
        /// True only while ToolViewShowHide is running.
        /// </summary>
        public bool IsMoved = false;
        /// <summary>
        /// in order to enhance the performance,add a overlay form
        /// when all control set into preview page
        /// </summary>
        void AddOverlay()
        {
            _overLay = new UcCourseOverlay();
            _overLay.Dock = DockStyle.Fill;
            _overLay.MouseMove += new MouseEventHandler(_overLay_MouseMove);
            this.Controls.Add(_overLay);
            _overLay.BringToFront();
        }

        void CloseOverlay()
        {
            this.Controls.Remove(_overLay);
            _overLay.MouseMove -= new MouseEventHandler(_overLay_MouseMove);
        }

        void _overLay_MouseMove(object sender, MouseEventArgs e)
        {
            // Overlay coordinates are converted to screen coordinates, which ToolViewShowHide
            // expects.
            Point p = _overLay.PointToScreen(e.Location);
            ToolViewShowHide(p);
        }

        /// <summary>
        /// 显示、隐藏放大工具
        /// </summary>
        /// <param name="screenPoint"></param>
        void ToolViewShowHide(Point screenPoint)
        {
            // Works in two states. With nothing selected, the control under the point is looked up
            // and, if it has a preview tool window, it becomes selected and its window is shown.
            // With a selection, the window is hidden and the selection cleared once the point
            // leaves the control's extended bound.
            IsMoved = true;
            if (selectedControl == null)
            {
                ITeachControl control = GetActiveTeachControl(screenPoint);
                if (control == null || control.ControlType.PreviewToolWindow == null)
                    return;
                control.View.PointToClient(screenPoint);
                if (!_enter)
                {
                    selectedControl = control;

                    // Path.GetExtension keeps the dot and the comparison is case-sensitive, so
                    // only lowercase .mpg and .mpeg skip the window; the control is still
                    // selected.
                    if (Path.GetExtension(selectedControl.Model.ResourceFileName) != ".mpg" && Path.GetExtension(selectedControl.Model.ResourceFileName) != ".mpeg") 
                        control.ControlType.PreviewToolWindow.Show(control);
                    _enter = true;
                }
            }
            else
            {
                // ShowPreviewToolBound is relative to the control. If its top lies inside the
                // control it is offset by the control's screen origin. Otherwise the region starts
                // at the control's top and grows by the control's height. Example: Y 120, height
                // 30, control height 100, origin (200,300) gives Y 300 and height 130.
                Rectangle region = selectedControl.ShowPreviewToolBound;
                Point pt = selectedControl.View.PointToScreen(new Point(0, 0));
                Rectangle bigRegion = new Rectangle(region.Location, region.Size);

                if (region.Y < selectedControl.View.Height)
                {
                    bigRegion.X += pt.X;
                    bigRegion.Y += pt.Y;
                }
                else
                {
                    bigRegion.X += pt.X;
                    bigRegion.Y = pt.Y;
                    bigRegion.Height += selectedControl.View.Height;
                }
                if (!bigRegion.Contains(screenPoint) && _enter)
                {
                    selectedControl.ControlType.PreviewToolWindow.Hide(selectedControl);
                    selectedControl = null;
                    _enter = false;
                }
            }
            IsMoved = false;
        }
        /// <summary>
        /// 当点击采集对象时，如果该对象含有自定义应用程序，运行应用程序
        /// </summary>
        /// <param name="screenPoint"></param>
        void RunApp(Point screenPoint)
        {
            // Clicks that land on no teach control do nothing.
            ITeachControl control = GetActiveTeachControl(screenPoint);
            if (control == null)
                return;
            control.ControlType.RunApp(control);
        }

        ITeachControl GetActiveTeachControl(Point screenPoint)
        {
            // Only direct children of the current page's container are hit-tested, since
            // GetChildAtPoint does not search deeper.
            Control pageControl = FindControlByPageNumber(PageNumber);
            if (pageControl == null)
                return null;
            Point pt = pageControl.PointToClient(screenPoint);
            return pageControl.GetChildAtPoint(pt) as ITeachControl;
        }

        public Control GetActiveControl(Point screenPoint)
        {
            ITeachControl control = GetActiveTeachControl(screenPoint);
            if (control == null)
                return null;
            return control.View;
        }

        #region IListenerWindow Members
        #region 使用HOOK
        public IntPtr HookCallback_MouseMove(int nCode, IntPtr wParam, IntPtr lParam)
        {
            // Hook callbacks use the static screen cursor position and always return IntPtr.Zero.
            ToolViewShowHide(MousePosition);
            return IntPtr.Zero;
        }

        public IntPtr HookCallback_LButtonDown(int nCode, IntPtr wParam, IntPtr lParam)
        {
            RunApp(MousePosition);
            return IntPtr.Zero;
        }

        /// <summary>
        /// 请不要更改该段代码
        /// </summary>
        public IntPtr IntPtr
        {
            get { return this.Handle; }
        }
        #endregion

        public IntPtr ForegroundWindowHandler
        {
            get { return this.Handle; }
        }
        #endregion
        #endregion

        #region 绘制
        void AddPaintControl()
        {
            // The paint panel exactly covers the content panel, sits on top and starts hidden;
            // SetPaintState(bool) shows it.
            _paintPanel = new TransPanel();
            _paintPanel.Location = pnlContent.Location;
            _paintPanel.Size = pnlContent.Size;
            this.Controls.Add(_paintPanel);
            _paintPanel.BringToFront();
            _paintPanel.Visible = false;
        }

        void SetDoubleBuffer(Control control)
        {
            // DoubleBuffered is a protected property of Control, so it is set through reflection.
            typeof(Control).GetProperty("DoubleBuffered",
                        BindingFlags.Instance | BindingFlags.NonPublic)
                        .SetValue(control, true, null);
        }

        void ClosePaintControl()
        {
            this.Controls.Remove(_paintPanel);
        }

        public void SetPaintState(dModes modes)
        {
            // Returns quietly without a panel or draw object. Brush and Eraser show the panel and
            // disable the hook, None hides it and re-enables the hook, and other modes change
            // nothing.
            if (this._paintPanel == null || _paintPanel.DrawObj == null)
                return;
            switch (modes)
            {
                case dModes.Brush:
                    _paintPanel.DrawObj.dmode = dModes.Brush;
                    SetPaintState(true);
                    break;
                case dModes.Eraser:
                    _paintPanel.DrawObj.dmode = dModes.Eraser;
                    SetPaintState(true);
                    break;
                case dModes.None:
                    _paintPanel.DrawObj.dmode = dModes.None;
                    SetPaintState(false); 
                    break;
            }
        }

        public void SetPaintState(Shape shape)
        {
            if (this._paintPanel == null || _paintPanel.DrawObj == null)
                return;
            // Picks the mode from the shape but leaves panel visibility and the hook unchanged.
            if (shape.IsEraser)
            {
                _paintPanel.DrawObj.dmode = dModes.Eraser;
            }
            else
            {
                _paintPanel.DrawObj.dmode = dModes.Brush;
            }
            _paintPanel.DrawObj.CurrentShape = shape;
        }

        public void SetPaintState(bool state)
        {
            // Requires the paint panel, which exists only after ShowCourse.
            _paintPanel.IsPaint = state;
            _paintPanel.Visible = state;
            //禁用鼠标拦截
            this.SetInterceptMouseEnable(!state);
        }

        public bool IsPaintControl(Control ctrl)
        {
            return ctrl == _paintPanel;
        }
        /// <summary>
        /// 返回当前绘制模式
        /// </summary>
        public dModes DrawMode
        {
            // Requires the paint panel and its draw object to exist.
            get { return _paintPanel.DrawObj.dmode; }
        }

        /// <summary>
        /// 是否在进行绘制
        /// </summary>
        public bool IsDrawing
        {
            get
            {
                if (this.DrawMode == dModes.None)
                    return false;
                else
                    return true;
            }
        }


        public TransPanel PaintPanel
        {
            get { return _paintPanel; }
        }

        /// <summary>
        /// 绘制图片相关
        /// </summary>
        /// <returns></returns>
        TransPanel _paintPanel = null;
        #endregion

        #region 缩放
        bool _isZooming = false;
        void AdjustScale()
        {
            // ShowTop sets this while adjusting AutoScroll, so AdjustScale does not re-enter
            // ShowTop during that change.
            if (_isZooming)
                return;
            // Index 0 is the front-most child, because BringToFront moves a control to index 0 of
            // its parent's collection.
            ControlContainer con = GetActiveControl();
            ShowTop(con);
        }

        public void SetStandardSize()
        {
            ViewModel.StandardSize = pnlContent.Size;
        }

        public void ShowTop(Control control)
        {
            ControlContainer con = control as ControlContainer;
            if (con == null)
                return;
            con.BringToFront();
            _isZooming = true;
            // A scale factor above 1 turns form scrolling on, 1 or below turns it off; the
            // container then rescales itself.
            if (ViewModel.GetScaleFactorCallback() > 1f)
            {
                this.AutoScroll = true;
            }
            else
            {
                this.AutoScroll = false;
            }
            _isZooming = false;
            con.ScaleCore();
        }

        public ControlContainer GetActiveControl()
        {
            if (pnlContent.Controls.Count == 0)
                return null;
            return pnlContent.Controls[0] as ControlContainer;
        }
        #endregion

        #region 本科直播添加，用于用户保护

        private void RecordRegister()
        {
            // Registers the form's life record and the two navigation buttons' time records under
            // fixed names.
            this.FormLifeRecord("FrmCourse");
            this.ucNavigate1.btnPrev.RegisterTimeRecord("btnCourseLeft");
            this.ucNavigate1.btnNext.RegisterTimeRecord("btnCourseRight");
        }
        #endregion

        /// <summary>
        /// 窗体关闭时，资源回收
        /// </summary>
        void DisposeImage()
        {
            
        }

        void DisposedReference()
        {
            this.ucNavigate1.Dispose();
            // The paint panel is hidden before the references are dropped.
            this._paintPanel.Visible = false;

            this.OwnerControl = null;
            this.OwnerForm = null;
            this.Controller = null;
            this.selectedControl = null;

            this._toolWindow = null;
            this._overLay = null;
            this._paintPanel = null;
            this.ucNavigate1 = null;
            this.pnlContent = null;
            this.ucNavigate1 = null;

        }
    }
}
#endregion
