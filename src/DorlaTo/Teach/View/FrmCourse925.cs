/*
 * Presents courseware pages: the view model builds one ControlContainer per page inside
 * pnlContent, and the bottom navigator steps through them. The prev and next buttons change
 * PageNumber and ask Controller for a Goto page change; the PageChanging handler passes Goto
 * actions to the navigator's page controller, and ChangePage updates the counters, shows or
 * creates the page view and refreshes the paint layer. Mouse moves from a global hook, the shared
 * message filter and the panel all go to ToolViewShowHide, which shows and hides a teach control's
 * preview tool window. Hooks, filters and handlers set up in the constructor are undone in
 * FormClosing, so the two must stay paired.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SharpFormEditorDemo;
using DorlaTo.Book.CustomControl;
using DorlaTo.Common.ICore;
using DorlaTo.ICore.ITeach;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Teach.Controls;
using DorlaTo.Teach.Paint;
using DorlaTo.Teach.VModel;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// 演示课件
    /// </summary>
    public partial class FrmCourse925 : CoursewareViewDesgin, IPager, IListenerWindow, ICoursewareView
    {
        /// <summary>
        /// One logger shared by every instance; SetParams and ChangingPageView log the errors they
        /// catch through it.
        /// </summary>
        private static ILog _logger = LogManager.GetLogger("moduleTeach");
        /// <summary>
        /// 工具视图
        /// </summary>
        private UcPreviewToolWindow _toolWindow;
        /// <summary>
        /// 最后一个页码对应的控件
        /// </summary>
        private Control _lastControl;
        /// <summary>
        /// 当前显示页面的页码
        /// </summary>
        private int _shownPageNumber;
        /// <summary>
        /// InitializeComponent must run first because each later step uses ucNavigate1 or
        /// pnlContent. EventsRegister runs last, so its handlers attach only after InitiaizeForms
        /// has loaded the navigator with the view model.
        /// </summary>
        public FrmCourse925() : base(new CoursewareViewModel())
        {
            InitializeComponent();
            LoadAllTeachControlTypeMetaData();
            AddMessageFilter();
            InterceptMouseRegsiter();
            RecordRegister();
            InitiaizeForms();
            EventsRegister();
        }

        /// <summary>
        /// Each subscription here is undone in EventsUnRegister; a handler added to only one of the
        /// two stays attached after the form closes.
        /// </summary>
        private void EventsRegister()
        {
            ucNavigate1.PageController.PageChanging += FlowController_PageChanging;
            Resize += FrmCourse_Resize;
            Load += FrmZenmeVexHome_Load;
            ucNavigate1.btnPrev.Click += btnLeft_Click;
            ucNavigate1.btnNext.Click += btnright_Click;
            pnlContent.MouseMove += pnlContent_MouseMove;
            FormClosing += FrmZenmeVexHome_FormClosing;
            Activated += FrmCourse_Activated;
        }
        /// <summary>
        /// Called from the FormClosing handler before DisposedReference sets ucNavigate1 and
        /// pnlContent to null; called after that, these lines would hit null fields.
        /// </summary>
        private void EventsUnRegister()
        {
            ucNavigate1.PageController.PageChanging -= FlowController_PageChanging;
            Resize -= FrmCourse_Resize;
            Load -= FrmZenmeVexHome_Load;
            ucNavigate1.btnPrev.Click -= btnLeft_Click;
            ucNavigate1.btnNext.Click -= btnright_Click;
            pnlContent.MouseMove -= pnlContent_MouseMove;
            FormClosing -= FrmZenmeVexHome_FormClosing;
            Activated -= FrmCourse_Activated;
        }
        /// <summary>
        /// 初始化窗体显示
        /// </summary>
        private void InitiaizeForms()
        {
            //加载工具视图
            _toolWindow = new UcPreviewToolWindow(this);
            //加载底部导航栏
            ucNavigate1.LoadControl(ViewModel);
            // Registers this form as a page view with the navigator's page controller;
            // FrmCourseValue then gives the navigator a reference back to the form.
            ucNavigate1.PageController.AddPageViews(this);
            ucNavigate1.FrmCourseValue = this;
            Icon = System.Drawing.Icon.FromHandle(Common.Res.ImageResource.core_setup_logo.GetHicon());
        }

        /// <summary>
        /// Undoes the constructor's setup. DisposedReference is last because the steps before it
        /// still read ucNavigate1 and pnlContent, which it clears.
        /// </summary>
        private void FrmZenmeVexHome_FormClosing(object sender, FormClosingEventArgs e)
        {
            UnLoadAllTeachControlTypeMetaData();
            RemoveMessageFilter();
            InterceptMouseUnRegister();
            EventsUnRegister();
            DisposedReference();
        }

        private void FrmZenmeVexHome_Load(object sender, EventArgs e)
        {
            ucNavigate1.RemoveBtnClassRoom();
        }

        private void FrmCourse_Activated(object sender, EventArgs e)
        {
            Refresh();
        }
        /// <summary>
        /// Only Goto actions lead to a page change here; every other action type is ignored by this
        /// form.
        /// </summary>
        private void FlowController_PageChanging(int pageNumber, int pageTotal, NodeActionType action)
        {
            if (action == NodeActionType.Goto) ucNavigate1.PageController.ChangePage(this, pageNumber, pageTotal);
        }
        /// <summary>
        /// Keeps the view model's standard size equal to pnlContent, then fits the paint layer and
        /// the front page to the new size.
        /// </summary>
        private void FrmCourse_Resize(object sender, EventArgs e)
        {
            ViewModel.StandardSize = pnlContent.Size;
            SetPaintBounds();
            AdjustScale();
        }

        private void pnlContent_MouseMove(object sender, MouseEventArgs e)
        {
            // Turns panel coordinates into screen coordinates, the space the hook callback also
            // uses, so ToolViewShowHide gets one kind of point from every source.
            Point screenPoint = pnlContent.PointToScreen(e.Location);
            ToolViewShowHide(screenPoint);
        }
        #region ICoursewareView 成员

        /// <summary>
        /// Both buttons are enabled first and then disabled at the ends; with one page (PageNumber
        /// and PageTotal both 1) both end up disabled.
        /// </summary>
        private void SetButtonEnable()
        {
            ucNavigate1.btnPrev.Enabled = true;
            ucNavigate1.btnNext.Enabled = true;

            if (PageNumber == this.PageTotal)
            {
                this.ucNavigate1.btnNext.Enabled = false;
            }

            if (PageNumber == 1)
            {
                this.ucNavigate1.btnPrev.Enabled = false;
            }
        }
        public IFlowController Controller { get; set; }

        public void ChangePage(int pageNumber, int pageTotal)
        {
            // Read before anything changes, so the paint mode is reset below only when the layer
            // was hidden; a visible layer keeps its brush or eraser across pages.
            bool paintLayerShown = _paintPanel != null && _paintPanel.Visible;
            if (_paintPanel != null)
            {
                // Called with the page last shown, so the paint layer receives both the page being
                // left and the page being entered.
                _paintPanel.ChangingPageRefresh(_shownPageNumber, pageNumber);
            }

            PageTotal = pageTotal;
            PageNumber = pageNumber;
            // _shownPageNumber holds the page being left for the next call; going from page 3 to 4
            // passes (3, 4) to ChangingPageRefresh. It starts at 0 before the first change.
            _shownPageNumber = pageNumber;

            SetButtonEnable();
            // Page numbers start at 1 and view indexes at 0, so page 4 maps to index 3.
            ChangingPageView(PageNumber - 1);

            // SetPaintState(dModes) creates the paint layer on first use, so after this line
            // _paintPanel exists even if it was null above.
            if (!paintLayerShown) SetPaintState(dModes.None);

            if (_paintPanel != null)
            {
                _paintPanel.InvalidateEx();
                Refresh();
            }

        }

        /// <summary>
        /// 根据页码返回控件
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <returns></returns>
        public ControlContainer FindControlByPageNumber(int pageNumber)
        {
            // Scans the direct children of pnlContent and returns the first ControlContainer whose
            // PageNumber matches; other child types are skipped, and null comes back when none
            // matches.
            foreach (var item in pnlContent.Controls)
            {
                ControlContainer con = item as ControlContainer;
                if (con != null && item != null && con.PageNumber == pageNumber)
                {
                    return con;
                }
            }
            return null;
        }

        public void ShowPage()
        {
        }

        public void HidePage()
        {
        }

        public void ClosePage()
        {
        }
        public override void CloseForm()
        {
        }
        public Control OwnerControl { get; set; }
        public Form OwnerForm { get; set; }
        public int PageNumber { get; set; }
        public int PageTotal { get; set; }

        #endregion

        #region 按钮事件

        private void btnright_Click(object sender, EventArgs e)
        {
            // Returns when there are no pages or the last page is shown. Only PageNumber changes
            // here; the view switches when the Goto request comes back through PageChanging.
            if (PageTotal == 0) return;

            if (PageNumber == this.PageTotal) return;
            PageNumber++;
            OnPageChaging();
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            // Mirror of the next button: no pages, or already on page 1, leaves everything
            // unchanged.
            if (PageTotal == 0) return;
            if (PageNumber == 1) return;
            PageNumber--;
            OnPageChaging();
        }

        private void OnPageChaging()
        {
            // Controller is not assigned anywhere in this class, so it must be set by the host
            // before a button is clicked.
            Controller.InvokePageChanging(PageNumber, PageTotal, NodeActionType.Goto);
        }
        #endregion

        #region 鼠标拦截
        private void InterceptMouseRegsiter()
        {
            // The hook is installed before this form is registered as a listener, and
            // InterceptMouseUnRegister removes them in the reverse order.
            InterceptMouse.Instance.InstallHook();
            InterceptMouse.Instance.RegsiterListeneWindow(this);
        }

        private void InterceptMouseUnRegister()
        {
            InterceptMouse.Instance.UnRegsiterListeneWindow(this);
            InterceptMouse.Instance.UnInstallHook();
        }
        private void SetInterceptMouseEnable(bool enable)
        {
            // SetPaintState(bool) turns the hook off while the paint layer is active and back on
            // when it is hidden.
            InterceptMouse.Instance.EnableHook = enable;
        }
        #endregion
        /// <summary>
        /// True only while ToolViewShowHide is running; it is set at its start and cleared at its
        /// end.
        /// </summary>
        public bool IsMoved;
        /// <summary>
        /// 发送消息过滤器
        /// </summary>
        private void AddMessageFilter()
        {
            // msgFilter is one shared instance; TeachPreview points it at this form, and
            // ChangingPageView later updates its CurrentPreviewPage.
            Application.AddMessageFilter(SharpFormEditorDemo.MessageFilter.msgFilter);
            SharpFormEditorDemo.MessageFilter.msgFilter.TeachPreview = this;
        }
        /// <summary>
        /// 发送消息过滤器
        /// </summary>
        private void RemoveMessageFilter()
        {
            // The shared filter is disposed and then removed from the application's filter list.
            SharpFormEditorDemo.MessageFilter.msgFilter.Dispose();
            Application.RemoveMessageFilter(SharpFormEditorDemo.MessageFilter.msgFilter);
        }
        #region 加载和卸载所有的教学控件
        /// <summary>
        /// 加载所有的教学控件类型
        /// </summary>
        private void LoadAllTeachControlTypeMetaData()
        {
            MyApp.Facade.BusLayer().TeachBus.TeachControlTypeFactory.LoadAllTeachControlTypeMetaData();
        }
        /// <summary>
        /// 卸载所有的教学控件类型
        /// </summary>
        private void UnLoadAllTeachControlTypeMetaData()
        {
            MyApp.Facade.BusLayer().TeachBus.TeachControlTypeFactory.UnLoadAllTeachControlTypeMetaData();
        }
        #endregion


        /// <summary>
        /// Full-size layer placed above all other controls; its mouse moves feed ToolViewShowHide
        /// just like the content panel's.
        /// </summary>
        UcCourseOverlay _overLay;
        /// <summary>
        /// 增加预处理层
        /// </summary>
        private void AddOverlay()
        {
            _overLay = new UcCourseOverlay();
            _overLay.Dock = DockStyle.Fill;
            _overLay.MouseMove += _overLay_MouseMove;
            Controls.Add(_overLay);
            _overLay.BringToFront();
        }
        /// <summary>
        /// 关闭预处理层
        /// </summary>
        private void CloseOverlay()
        {
            // Removes the layer and unhooks its handler, but the field keeps the instance until
            // DisposedReference clears it.
            Controls.Remove(_overLay);
            _overLay.MouseMove -= _overLay_MouseMove;
        }
        private void _overLay_MouseMove(object sender, MouseEventArgs e)
        {
            Point screenPoint = _overLay.PointToScreen(e.Location);
            ToolViewShowHide(screenPoint);
        }

        /// <summary>
        /// Hover state shared by the show and hide branches: a null selectedControl means no tool
        /// window is shown, and _enter makes sure Show runs once per hover.
        /// </summary>
        ITeachControl selectedControl;
        bool _enter;
        /// <summary>
        /// 显示隐藏工具视图
        /// </summary>
        private void ToolViewShowHide(Point screenPoint)
        {
            IsMoved = true;
            #region 显示
            if (selectedControl == null)
            {
                ITeachControl activeControl = GetActiveTeachControl(screenPoint);
                // Nothing happens when the cursor is not over a teach control or that control's
                // type has no preview tool window.
                if (activeControl == null || activeControl.ControlType.PreviewToolWindow == null) return;
                Point pt = activeControl.View.PointToClient(screenPoint);

                //显示一次
                if (!_enter)
                {
                    selectedControl = activeControl;
                    //已经移动上去的状态
                    activeControl.ControlType.PreviewToolWindow.Show(activeControl);
                    _enter = true;
                }
            }
            #endregion
            #region 隐藏
            else
            {
                // ShowPreviewToolBound is relative to the control's View, so it is moved into
                // screen coordinates before it is tested against the screen point.
                Rectangle ShowPreviewBounds = selectedControl.ShowPreviewToolBound;
                Point fatherPoint = selectedControl.View.PointToScreen(new Point(0, 0));
                Rectangle activeRect = new Rectangle(ShowPreviewBounds.Location, ShowPreviewBounds.Size);

                // When the bound starts inside the view's height it is just offset by the view's
                // screen origin. For a view at screen (100,200) and bound (10,20,80,40), the
                // rectangle becomes (110,220,80,40).
                if (ShowPreviewBounds.Y < selectedControl.View.Height)
                {
                    activeRect.X += fatherPoint.X;
                    activeRect.Y += fatherPoint.Y;
                }
                else
                {
                    // When the bound starts below the view, the rectangle is moved up to the
                    // view's top and made taller by the view's height. For a view at (100,200) 300
                    // high and bound (0,320,80,40), it becomes (100,200,80,340), spanning screen y
                    // 200 to 540.
                    activeRect.X += fatherPoint.X;
                    activeRect.Y = fatherPoint.Y;
                    activeRect.Height += selectedControl.View.Height;
                }

                // The tool window is hidden and the hover state reset only once the cursor leaves
                // that rectangle, so the next move can pick a new control.
                if (!activeRect.Contains(screenPoint) && _enter)
                {
                    selectedControl.ControlType.PreviewToolWindow.Hide(selectedControl);
                    selectedControl = null;
                    _enter = false;
                }
            }
            #endregion
            IsMoved = false;
        }

        /// <summary>
        /// 得到活动的教学控件，主要是UI
        /// </summary>
        /// <returns></returns>
        private ITeachControl GetActiveTeachControl(Point screenPoint)
        {
            // Only the current page's container is searched, and GetChildAtPoint returns its
            // direct child, so only children that implement ITeachControl are found.
            Control ctrl = FindControlByPageNumber(PageNumber);
            if (ctrl == null) return null;
            Point localPoint = ctrl.PointToClient(screenPoint);
            return ctrl.GetChildAtPoint(localPoint) as ITeachControl;
        }

        /// <summary>
        /// 获取鼠标活动的UI控件
        /// </summary>
        /// <param name="screenPoint"></param>
        /// <returns></returns>
        public Control GetActiveControl(Point screenPoint)
        {
            ITeachControl teachCtrl = GetActiveTeachControl(screenPoint);
            if (teachCtrl == null) return null;
            return teachCtrl.View;
        }

        #region IListenerWindow 成员


        public IntPtr HookCallback_MouseMove(int nCode, IntPtr wParam, IntPtr lParam)
        {
            // Uses the current cursor position in screen coordinates rather than reading lParam.
            ToolViewShowHide(Control.MousePosition);
            return IntPtr.Zero;
        }
        public IntPtr HookCallback_LButtonDown(int nCode, IntPtr wParam, IntPtr lParam)
        {
            return IntPtr.Zero;
        }

        public IntPtr IntPtr
        {
            get { return this.Handle; }
        }

        public IntPtr ForegroundWindowHandler
        {
            // Reads the parent's handle, so the form needs a parent control when this is read.
            get { return this.Parent.Handle; }
        }

        #endregion

        #region 绘图工具
        /// <summary>
        /// 增加涂鸦层
        /// </summary>
        TransPanel _paintPanel;
        private void AddPaintControl()
        {
            // The layer is created once; later calls return here. It starts hidden, on top of all
            // controls and laid over pnlContent.
            if (_paintPanel != null) return;
            _paintPanel = new TransPanel();
            SetPaintBounds();
            Controls.Add(_paintPanel);
            _paintPanel.BringToFront();
            _paintPanel.Visible = false;
        }
        private void SetPaintBounds()
        {
            // Does nothing before the paint layer exists; after that it keeps the layer aligned
            // with pnlContent on each resize.
            if (_paintPanel == null) return;
            _paintPanel.Location = pnlContent.Location;
            _paintPanel.Size = pnlContent.Size;
        }
        /// <summary>
        /// 开启继承control类的私有属性双缓冲
        /// </summary>
        /// <param name="control"></param>
        private void SetDoubleBuffer(Control control)
        {
            // DoubleBuffered is a protected property of Control, so it is set through reflection
            // with NonPublic binding flags.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(control, true, null);
        }
        /// <summary>
        /// 关闭涂鸦层
        /// </summary>
        private void ClosePaintControl()
        {
            Controls.Remove(_paintPanel);
        }
        /// <summary>
        /// 通过模式设置涂鸦状态
        /// </summary>
        /// <param name="modes"></param>
        public void SetPaintState(dModes modes)
        {
            // Creates the layer if needed. Brush and Eraser show it and turn painting on; None
            // hides it. Any other mode only creates the layer, and nothing happens when DrawObj is
            // null.
            AddPaintControl();
            if (_paintPanel == null || _paintPanel.DrawObj == null) return;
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
        /// <summary>
        /// 设置涂鸦状态
        /// </summary>
        /// <param name="shape"></param>
        public void SetPaintState(Shape shape)
        {
            // Sets the mode from the shape's IsEraser flag and stores the shape, but leaves
            // visibility and IsPaint unchanged; SetPaintState(true) or a dModes call is needed to
            // show the layer.
            AddPaintControl();
            if (_paintPanel == null || _paintPanel.DrawObj == null) return;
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
        /// <summary>
        /// 设置涂鸦状态
        /// </summary>
        /// <param name="state"></param>
        public void SetPaintState(bool state)
        {
            // Visibility, the paint flag and the mouse hook change together: true shows the layer,
            // turns painting on and turns the hook off. There is no null check, so the layer must
            // already exist.
            _paintPanel.IsPaint = state;
            _paintPanel.Visible = state;
            SetInterceptMouseEnable(!state);
        }
        /// <summary>
        /// 判断控件是否是涂鸦层
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        public bool IsPaintControl(Control ctrl)
        {
            return ctrl == _paintPanel;
        }
        /// <summary>
        /// 得到绘图的模式
        /// </summary>
        public dModes DrawMode
        {
            get
            {
                // Reads through the paint layer without a null check, so the layer must exist;
                // IsDrawing is true for Brush or Eraser.
                return _paintPanel.DrawObj.dmode;
            }
        }
        /// <summary>
        /// 是否为绘制状态
        /// </summary>
        public bool IsDrawing
        {
            get { return DrawMode != dModes.None; }
        }
        /// <summary>
        /// 得到绘图的布
        /// </summary>
        public TransPanel PaintPanel
        {
            get
            {
                return _paintPanel;
            }
        }


        #endregion
        /// <summary>
        /// Set while ShowTop switches AutoScroll, so a Resize that arrives in that window returns
        /// early from AdjustScale instead of running ShowTop again.
        /// </summary>
        bool _isZooming;
        private void AdjustScale()
        {
            if (_isZooming) return;
            // BringToFront moves a control to index 0 of its parent's Controls, so
            // GetActiveControl returns the page shown on top.
            ControlContainer activeControl = GetActiveControl();
            ShowTop(activeControl);
        }

        /// <summary>
        /// 在方法中，设置页面的标准大小只有一个地方读写，如果大小有变化，就会影响判断
        /// 这是因为教师端在填充空间之后，要求设置的尺寸，为了保持原始尺寸不变，所以增加方法设置
        /// </summary>
        public void SetStandardSize()
        {
            ViewModel.StandardSize = pnlContent.Size;
        }
        /// <summary>
        /// 设置某个页面置顶
        /// </summary>
        /// <param name="control"></param>
        public void ShowTop(Control control)
        {
            ControlContainer ctrContainer = control as ControlContainer;
            if (ctrContainer == null) return;
            ctrContainer.BringToFront();
            _isZooming = true;
            // AutoScroll is on only when the scale factor is above 1; a factor of 1.5 turns it on
            // and 1.0 turns it off.
            if (ViewModel.GetScaleFactorCallback() > 1) AutoScroll = true;
            else AutoScroll = false;
            _isZooming = false;

            // The page is always sized and placed to fill pnlContent, whatever the scroll setting.
            SizePageControlSize(ctrContainer);
        }

        /// <summary>
        /// 获取当前显示的控件
        /// </summary>
        /// <returns></returns>
        public ControlContainer GetActiveControl()
        {
            if (pnlContent.Controls.Count == 0) return null;
            return pnlContent.Controls[0] as ControlContainer;
        }

        /// <summary>
        /// 每个按钮都需要注册登记
        /// </summary>
        private void RecordRegister()
        {
            // Records the form under the name "FrmCourse" and the two navigator buttons under
            // their own names.
            ButtonExtension.FormLifeRecord(this, "FrmCourse");
            ButtonExtension.RegisterTimeRecord(ucNavigate1.btnPrev, "btnCourseLeft");
            ButtonExtension.RegisterTimeRecord(ucNavigate1.btnNext, "btnCourseRight");
        }

        /// <summary>
        /// 销毁全部引用
        /// </summary>
        private void DisposedReference()
        {
            // The navigator is disposed before its field is set to null; after this, any handler
            // that reads ucNavigate1 or pnlContent finds null.
            if (ucNavigate1 != null) ucNavigate1.Dispose();
            OwnerControl = null;
            OwnerForm = null;
            Controller = null;
            selectedControl = null;
            _lastControl = null;
            this._toolWindow = null;
            _overLay = null;
            _paintPanel = null;
            this.ucNavigate1 = null;
            pnlContent = null;
        }
        #region 加载

        public override void SetParams(object param)
        {
            // A non-string parameter gives a null arg. An exception from either call is logged
            // with arg, message and stack and not rethrown, and SetPager is skipped when
            // SetProjectModel throws.
            string arg = param as string;
            try
            {
                ViewModel.SetProjectModel(arg);
                SetPager();
            }
            catch (Exception e)
            {
                _logger.ErrorFormat("演示课件错误【{0}】 {1}-{2}", arg, e.Message, e.StackTrace);
            }
        }

        #endregion
        #region 加载页面方法

        /// <summary>
        /// 设置页码
        /// </summary>
        private void SetPager()
        {
            DorlaTo.Model.TeachModel.NodeModel node = this.ViewModel.TeachBus.TeachContext.ActivieNode;
            // Binds the thumbnails of the active node's pages to the navigator's page controller.
            this.ucNavigate1.PageController.BindingThumbList(node.PageImpl.ThumbsModelList);
        }

        /// <summary>
        /// 设置页面尺寸
        /// </summary>
        /// <param name="teachPage"></param>
        private void SizePageControlSize(ControlContainer teachPage)
        {
            teachPage.Location = this.pnlContent.Location;
            teachPage.Size = this.pnlContent.Size;
        }

        /// <summary>
        /// 改变题目窗口
        /// </summary>
        /// <param name="index"></param>
        private void ChangingPageView(int index)
        {
            // index starts at 0, while the view lookup uses the 1-based PageNumber. Any exception
            // is logged with index + 1, the page number.
            try
            {
                ViewModel.SetPageViewModel(index);

                // A page view is created only when no view exists yet for the requested page.
                if (FindControlByPageNumber(PageNumber) == null)
                {
                    var control = ViewModel.CreatePageView();
                    pnlContent.Controls.Add(control);
                }
                ControlContainer aControl = FindControlByPageNumber(PageNumber);

                if (aControl == null) return;

                if (_lastControl != null)
                {
                    // Hides the page shown before, so only one page view is visible at a time.
                    _lastControl.Visible = false;
                }
                aControl.Visible = true;
                // The number and count given to Controller come from the teach context, not from
                // PageNumber and PageTotal.
                int pageNumber = ViewModel.TeachBus.TeachContext.AcitivePage.PageNumber;
                Controller.ChangePage(this, pageNumber, ViewModel.TeachBus.TeachContext.ActivieNode.PageImpl.Count);
                ShowTop(aControl);
                // Points the shared message filter at the page now shown.
                SharpFormEditorDemo.MessageFilter.msgFilter.CurrentPreviewPage = aControl;
                _lastControl = aControl;
                Refresh();
            }
            catch (Exception e)
            {
                _logger.ErrorFormat("演示课件打开页面错误【{0}】 {1}-{2}", index + 1, e.Message, e.StackTrace);
            }
        }
        #endregion

    }
}
