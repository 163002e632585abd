/*
 * A course-navigation toolbar user control that wires image buttons to a course form's paint modes
 * and to a view model, and that owns a page controller for the pager views. The constructor
 * initializes the control, registers time records, images, the pager controller and event
 * handlers. At design time it stops right after InitializeComponent. LoadControl must supply the
 * view model, and FrmCourseValue must be set, before the cancel, blackboard, select, pen or eraser
 * handlers run, since they dereference these without checks. On Disposed the control clears
 * images, detaches handlers, closes the page views and releases and nulls its references.
 */
using App = DorlaTo.Platform.Core.App;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Unity;
using Unity.Lifetime;
using DorlaTo.Book.CustomControl;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Extension;
using DorlaTo.Common.ICore;
using DorlaTo.Common.Res;
using DorlaTo.Platform.Core;
using DorlaTo.Teach.Paint;
using DorlaTo.Teach.VModel;
using DorlaTo.Teach.View;


namespace DorlaTo.Teach.Controls
{
    public partial class UcCourseNavigate925 : UserControl
    {
        /// <summary>
        /// Shared by the pager and by the hover handlers; it is created in InitialControl, so it is
        /// null until the constructor has run at runtime.
        /// </summary>
        private ToolTip Ttip;
        private FrmComboxScale _scaleForm;
        /// <summary>
        /// These three keys are the initial settings passed to the pen and eraser dialogs. Nothing
        /// in this class reassigns them, so every dialog opens with the same values.
        /// </summary>
        private string _lineColor3 = "pbtncolor1";
        private string _lineWidth3 = "pbtnline1";
        private string _linename3 = "free";
        #region 页码
        /// <summary>
        /// 页码控制器
        /// </summary>
        public PagerController PageController { get; private set; }
        #endregion
        /// <summary>
        /// Order matters: images and time records attach to controls that InitializeComponent
        /// creates, and the events registered last rely on Ttip and PageController already
        /// existing.
        /// </summary>
        public UcCourseNavigate925()
        {
            InitializeComponent();

            // 指示组件是否在设计器中使用
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            // Each button is registered under its own record key. The keys are kept exactly as
            // written, since other code may look them up by these strings.
            RecordRegister();
            InitialImage();
            // 初始化工具
            InitialControl();
            // 初始化缩放
            initialScale();

            RegisterEvents();
        }

        /// <summary>
        /// 初始化控制器
        /// </summary>
        private void InitialControl()
        {
            // The same ToolTip instance is handed to the pager, so hovering the pager and the
            // toolbar buttons share one tooltip.
            Ttip = new ToolTip();
            customPage1.Ttip = Ttip;

            #region 页码控制器
            // A single controller drives the pager strip, the combo-box page picker and the
            // thumbnail view. All three are added through AddPageViews so that they work from the
            // same page state.
            PageController = new PagerController();
            PageController.UseAddButton = false;
            customPage1.ComboxPage = new FrmComboxPage() as IPager;
            customPage1.ThumbsPage = new FrmPageThumbs(PageController, true) as IPager;
            PageController.AddPageViews(customPage1, customPage1.ComboxPage, customPage1.ThumbsPage);
            // Registers this controller in the application's Unity container as the
            // IFlowController instance, so other code that resolves IFlowController gets this
            // toolbar's controller.
            App.MyApp.ServiceLocator.GetInstance<IUnityContainer>().RegisterInstance(typeof(IFlowController), PageController, new SafeLifeTimeManager());
            #endregion
        }

        /// <summary>
        /// 屏蔽课堂活动按钮
        /// </summary>
        public void RemoveBtnClassRoom()
        {
            // Collects every direct child that comes after btnPrev in Controls order. If btnPrev
            // is not a direct child, or is the last one, the list stays empty and the method
            // returns without changing anything.
            List<Control> controls = new List<Control>();
            bool isAdd = false;
            foreach (Control item in this.Controls)
            {
                if (isAdd)
                {
                    controls.Add(item);
                }
                if (item == btnPrev)
                {
                    isAdd = true;
                    continue;
                }
            }
            if (controls.Count == 0)
            {
                return;
            }
            // The shift is the gap from btnPrev to the first following control. For example,
            // btnPrev at X=0 and the next control at X=55 give left=55, so each later control
            // moves 55 pixels left and the control narrows by 55. If the following control sits
            // left of btnPrev, left is negative and the controls move right instead.
            int left = controls[0].Location.X - btnPrev.Location.X;
            foreach (Control item in controls)
            {
                item.Left = item.Left - left;
            }
            btnPrev.Visible = false;
            this.Width = this.Width - left;
        }
        /// <summary>
        /// 课件
        /// </summary>
        public FrmCourse925 FrmCourseValue { get; set; }
        #region UserControl1_Load/UcReadButtomToolBar_Disposed
        /// <summary>
        /// Owners are assigned at Load rather than in the constructor, because Parent is only known
        /// once the control has been added to a container. The form comes from the process's main
        /// window handle; the cast yields null if that handle is not a WinForms form.
        /// </summary>
        private void UserControl1_Load(object sender, EventArgs e)
        {
            Form parentForm = Control.FromHandle(System.Diagnostics.Process.GetCurrentProcess()
                  .MainWindowHandle) as Form;
            customPage1.ComboxPage.OwnerControl = customPage1;
            customPage1.ComboxPage.OwnerForm = parentForm;
            // The thumbnail view is owned by the toolbar's parent, while the combo picker is owned
            // by the pager strip itself.
            customPage1.ThumbsPage.OwnerControl = this.Parent;
            customPage1.ThumbsPage.OwnerForm = parentForm;
        }

        /// <summary>
        /// CloseAllPageViews has to run before DisposedReference, because DisposedReference
        /// disposes PageController and then sets it to null.
        /// </summary>
        private void UcReadButtomToolBar_Disposed(object sender, EventArgs e)
        {
            //反初始化
            DisposeImage();
            // 注销指令
            UnReisterCommand();
            //注销事件
            UnRegisterEvents();
            PageController.CloseAllPageViews();
            DisposedReference();
        }
        #endregion
        //btnSelect按钮事件处理程序
        private void btnselect_Click(object sender, EventArgs e)
        {
            // Clears the paint mode, then flips the Selected state of the clicked button. The cast
            // assumes the sender is a ButtonEx.
            FrmCourseValue.SetPaintState(dModes.None);
            (sender as ButtonEx).Selected = !(sender as ButtonEx).Selected;
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void RegisterEvents()
        {

            // 鼠标悬浮
            RegesiterMouseEnter(btnSelect);
            // Every button that gets hover handlers here is detached again in UnRegisterEvents;
            // keep the two lists in step when adding buttons.
            RegesiterMouseEnter(btnNext);
            RegesiterMouseEnter(btnlineDraw);
            RegesiterMouseEnter(btnRubber);
            RegesiterMouseEnter(btnCancel);
            RegesiterMouseEnter(btnPrev);

            RegesiterMouseEnter(btnBackBoard);
            RegesiterMouseEnter(btnHome);

            btnCancel.Click += btnCancel_Click;
            btnHome.Click += btnHome_Click;
            btnlineDraw.Click += btncolourdraw_Click;
            btnRubber.Click += btnRubber_Click;
            btnSelect.Click += btnSelect_Click;

            btnBackBoard.Click += btnBackBoard_Click;
            this.Resize += UcCourseNavigate_Resize;


            // Load and Disposed are attached in code rather than by the designer, so
            // UnRegisterEvents also detaches them.
            Load += UserControl1_Load;
            Disposed += UcReadButtomToolBar_Disposed;
        }

        /// <summary>
        /// 注销事件
        /// </summary>
        private void UnRegisterEvents()
        {
            // 鼠标悬浮
            UnRegesiterMouseEnter(btnSelect);
            UnRegesiterMouseEnter(btnNext);
            UnRegesiterMouseEnter(btnlineDraw);
            UnRegesiterMouseEnter(btnRubber);
            UnRegesiterMouseEnter(btnCancel);
            UnRegesiterMouseEnter(btnPrev);

            UnRegesiterMouseEnter(btnBackBoard);

            UnRegesiterMouseEnter(btnHome);

            btnCancel.Click -= btnCancel_Click;
            btnHome.Click -= btnHome_Click;
            btnlineDraw.Click -= btncolourdraw_Click;
            btnRubber.Click -= btnRubber_Click;
            btnSelect.Click -= btnSelect_Click;
            btnBackBoard.Click -= btnBackBoard_Click;
            this.Resize -= UcCourseNavigate_Resize;

            Load -= UserControl1_Load;
            Disposed -= UcReadButtomToolBar_Disposed;
        }

        /// <summary>
        /// Keeps panel1 horizontally centred and pinned to the top edge. For example, a width of
        /// 1024 with a 610-wide panel gives X = (1024-610)/2 = 207.
        /// </summary>
        private void UcCourseNavigate_Resize(object sender, EventArgs e)
        {
            int width = panel1.Width;
            int height = 0;
            panel1.Location
                = new Point((this.Width - width) / 2, height);
        }

        /// <summary>
        /// Turns painting on, then opens a new non-modal pen dialog anchored to btnlineDraw on
        /// every click. The shape the user picks comes back through Selected_EventDrawClick.
        /// </summary>
        private void btncolourdraw_Click(object sender, EventArgs e)
        {
            FrmCourseValue.SetPaintState(true);
            // 显示画笔设置对话框
            var linesetting = new ToolBar.View.FrmLineSetting();
            linesetting.EventDrawClick += Selected_EventDrawClick;
            linesetting.ShowInTaskbar = false;
            linesetting.OwnerControl = btnlineDraw;
            linesetting.OwnerParent = this;
            //using 关闭不能一直存在这个form 不然数据会有影响
            {
                linesetting.SetInitDrawparam(_linename3);
                linesetting.Show();
            }
        }
        /// <summary>
        /// Same flow as the pen dialog, but for erasing; OnDraw(true) is called right after Show so
        /// that erasing is active at once.
        /// </summary>
        private void btnRubber_Click(object sender, EventArgs e)
        {
            FrmCourseValue.SetPaintState(true);
            // 显示画布擦除设置对话框
            var EaseSetting = new ToolBar.View.FrmEaseSetting();
            EaseSetting.EventDrawClick += Selected_EventDrawClick;
            // FormClosed calls OnDraw(true) on the closing dialog again; see Selected_FormClosed.
            EaseSetting.FormClosed += Selected_FormClosed;
            EaseSetting.ShowInTaskbar = false;
            EaseSetting.OwnerControl = btnRubber;
            EaseSetting.OwnerParent = this;
            //using 关闭不能一直存在这个form 不然数据会有影响
            EaseSetting.SetInitDrawparam(_lineColor3, _lineWidth3, _linename3);
            EaseSetting.Show();
            EaseSetting.OnDraw(true);
        }
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Selecting means leaving every paint mode: dModes.None tells the course form to stop
            // drawing.
            FrmCourseValue.SetPaintState(dModes.None);
        }

        /// <summary>
        /// 进入主页按钮处理程序
        /// </summary>
        private void btnHome_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 取消放映按钮处理程序
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Drawing is switched off before the view model closes the courseware for the hosting
            // top-level form; the cast gives null if the top-level control is not a Form.
            FrmCourseValue.SetPaintState(dModes.None);
            ViewModel.CoursewareClosed(this.TopLevelControl as Form);
        }

        /// <summary>
        /// 打开随写版
        /// </summary>
        private void btnBackBoard_Click(object sender, EventArgs e)
        {
            // As with cancel, painting is stopped first so that no paint mode stays active while
            // the blackboard is shown.
            FrmCourseValue.SetPaintState(dModes.None);
            ViewModel.ShowBlackboard();
        }

        //工具栏画笔按钮
        private void Selected_EventDrawClick(object sender, ToolBar.Event.EventDrawArgs e)
        {
            // Only events that carry Draw=true change the paint mode, and only when a course form
            // is attached; otherwise the event is ignored.
            if (e.Draw)
            {
                if (FrmCourseValue != null)
                    FrmCourseValue.SetPaintState(e.Shape);
            }
        }

        /// <summary>
        /// 工具栏橡皮擦按钮
        /// </summary>
        private void Selected_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The sender is checked by type, so this handler does nothing if it is attached to a
            // form other than the eraser dialog.
            var temp = sender as ToolBar.View.FrmEaseSetting;
            if (temp != null)
            {
                temp.OnDraw(true);
            }
        }

        /// <summary>
        /// 菜单项鼠标进入和离开事件处理程序
        /// </summary>
        private void pbselect_MouseLeave(object sender, EventArgs e)
        {
            // Senders that are not ImageButton are ignored; for the others the tooltip is hidden
            // and the default cursor is restored.
            ImageButton pb = sender as ImageButton;
            if (pb == null) return;

            Ttip.Hide(pb);
            pb.Cursor = Cursors.Default;
        }

        private void pbselect_MouseEnter(object sender, EventArgs e)
        {
            ImageButton pb = sender as ImageButton;
            if (pb == null) return;

            // The tip text is chosen by comparing button identity. A button that matches none of
            // these keeps the empty string, and an empty tip is still shown.
            string tip = "";
            if (pb == btnHome) tip = "返回课件首页";
            else if (pb == btnCancel) tip = "返回备课";
            else if (pb == btnPrev) tip = "上一页";
            else if (pb == btnNext) tip = "下一页";
            else if (pb == btnSelect) tip = "选择";
            else if (pb == btnlineDraw) tip = "画笔";
            else if (pb == btnRubber) tip = "板擦";
            else if (pb == btnBackBoard) tip = "进入随写版";

            // The offset is relative to the hovered button, placing the tip 20 pixels left of and
            // above its top-left corner.
            Point p = new Point(-20, -20);
            Ttip.Show(tip, pb, p);

            pb.Cursor = Cursors.Hand;
        }
        #region RegesiterMouseEnter/UnRegesiterMouseEnter
        /// <summary>
        /// Enter and leave are always attached together, so a shown tip and the hand cursor are
        /// undone when the pointer leaves.
        /// </summary>
        private void RegesiterMouseEnter(ImageButton btn)
        {
            btn.MouseEnter += pbselect_MouseEnter;
            btn.MouseLeave += pbselect_MouseLeave;
        }

        private void UnRegesiterMouseEnter(ImageButton btn)
        {
            btn.MouseEnter -= pbselect_MouseEnter;
            btn.MouseLeave -= pbselect_MouseLeave;
        }
        #endregion

        /// <summary>
        /// 命令界面初始化
        /// </summary>
        /// <param name="viewModel"></param>
        public void LoadControl(CoursewareViewModel viewModel)
        {
            // The scale factor is fixed at 1 for this toolbar. The view model calls this callback
            // instead of computing a scale.
            ViewModel = viewModel;
            ViewModel.GetScaleFactorCallback = () => { return 1f; };
            // Must be called before the cancel and blackboard buttons are used, since their
            // handlers call ViewModel without a null check.
            RegisterCommand();
        }
        public CoursewareViewModel ViewModel { get; set; }
        #region 注册/注销指令
        /// <summary>
        /// 注册容器中的命令
        /// </summary>
        public void RegisterCommand()
        {
        }


        /// <summary>
        /// 注销容器中的命令
        /// </summary>
        public void UnReisterCommand()
        {
        }
        #endregion

        /// <summary>
        /// 初始化缩放工具
        /// </summary>
        private void initialScale()
        {
        }
        #region 记录用户操作
        private void RecordRegister()
        {
            btnHome.RegisterTimeRecord("btnCourseNavigateCancel");
            btnSelect.RegisterTimeRecord("btnCourseNavigateSelect");
            btnRubber.RegisterTimeRecord("btnCourseNavigateRubber");
            btnCancel.RegisterTimeRecord("btnCourseNavigateHome");
            btnBackBoard.RegisterTimeRecord("btnCourseNavigateBackBoard");
        }
        #endregion

        #region 初始化/反初始化
        /// <summary>
        /// 初始化图片
        /// </summary>
        private void InitialImage()
        {
            // Each button gets five state images; in this set the selected and hover slots reuse
            // the up image.
            this.SetImage(t => t.BackgroundImage, ImageResource.teach_preview715_background);

            btnHome.SetImage(t => t.PushedImage, ImageResource.teach_preview715_cancel_down);
            btnHome.SetImage(t => t.NormalImage, ImageResource.teach_preview715_cancel_up);
            btnHome.SetImage(t => t.SelectedImage, ImageResource.teach_preview715_cancel_up);
            btnHome.SetImage(t => t.HoverImage, ImageResource.teach_preview715_cancel_up);
            btnHome.SetImage(t => t.DisabledImage, ImageResource.teach_preview715_cancel_disable);

            btnPrev.SetImage(t => t.PushedImage, ImageResource.teach_preview715_prev_down);
            btnPrev.SetImage(t => t.NormalImage, ImageResource.teach_preview715_prev_up);
            btnPrev.SetImage(t => t.SelectedImage, ImageResource.teach_preview715_prev_up);
            btnPrev.SetImage(t => t.HoverImage, ImageResource.teach_preview715_prev_up);
            btnPrev.SetImage(t => t.DisabledImage, ImageResource.teach_preview715_prev_disable);

            btnNext.SetImage(t => t.PushedImage, ImageResource.teach_preview715_next_down);
            btnNext.SetImage(t => t.NormalImage, ImageResource.teach_preview715_next_up);
            btnNext.SetImage(t => t.SelectedImage, ImageResource.teach_preview715_next_up);
            btnNext.SetImage(t => t.HoverImage, ImageResource.teach_preview715_next_up);
            btnNext.SetImage(t => t.DisabledImage, ImageResource.teach_preview715_next_disable);

            btnSelect.SetImage(t => t.PushedImage, ImageResource.teach_preview715_1_dowm);
            btnSelect.SetImage(t => t.NormalImage, ImageResource.teach_preview715_1_up);
            btnSelect.SetImage(t => t.SelectedImage, ImageResource.teach_preview715_1_up);
            btnSelect.SetImage(t => t.HoverImage, ImageResource.teach_preview715_1_up);
            btnSelect.SetImage(t => t.DisabledImage, ImageResource.teach_preview715_1_disable);

            btnlineDraw.SetImage(t => t.PushedImage, ImageResource.teach_preview715_2_down);
            btnlineDraw.SetImage(t => t.NormalImage, ImageResource.teach_preview715_2_up);
            btnlineDraw.SetImage(t => t.SelectedImage, ImageResource.teach_preview715_2_up);
            btnlineDraw.SetImage(t => t.HoverImage, ImageResource.teach_preview715_2_up);
            btnlineDraw.SetImage(t => t.DisabledImage, ImageResource.teach_preview715_2_disable);


            btnRubber.SetImage(t => t.PushedImage, ImageResource.teach_preview715_3_down);
            btnRubber.SetImage(t => t.NormalImage, ImageResource.teach_preview715_3_up);
            btnRubber.SetImage(t => t.SelectedImage, ImageResource.teach_preview715_3_up);
            btnRubber.SetImage(t => t.HoverImage, ImageResource.teach_preview715_3_up);
            btnRubber.SetImage(t => t.DisabledImage, ImageResource.teach_preview715_3_disable);


            btnCancel.SetImage(t => t.PushedImage, ImageResource.teach_preview715_4_down);
            btnCancel.SetImage(t => t.NormalImage, ImageResource.teach_preview715_4_up);
            btnCancel.SetImage(t => t.SelectedImage, ImageResource.teach_preview715_4_up);
            btnCancel.SetImage(t => t.HoverImage, ImageResource.teach_preview715_4_up);
            btnCancel.SetImage(t => t.DisabledImage, ImageResource.teach_preview715_4_disable);


            btnBackBoard.SetImage(t => t.PushedImage, ImageResource.teach_preview715_blackbord_down);
            btnBackBoard.SetImage(t => t.NormalImage, ImageResource.teach_preview715_blackbord_up);
            btnBackBoard.SetImage(t => t.SelectedImage, ImageResource.teach_preview715_blackbord_up);
            // btnBackBoard gets four images and no disabled image; DisposeImage clears the same
            // four slots.
            btnBackBoard.SetImage(t => t.HoverImage, ImageResource.teach_preview715_blackbord_down);
        }

        /// <summary>
        /// 反初始化图片
        /// </summary>
        private void DisposeImage()
        {
            // Mirrors InitialImage slot by slot, setting each one back to null so the control
            // stops referring to the resource images. Keep both methods in step when adding a
            // button or an image slot.
            this.SetImage(t => t.BackgroundImage, null);

            btnHome.SetImage(t => t.PushedImage, null);
            btnHome.SetImage(t => t.NormalImage, null);
            btnHome.SetImage(t => t.SelectedImage, null);
            btnHome.SetImage(t => t.HoverImage, null);
            btnHome.SetImage(t => t.DisabledImage, null);

            btnPrev.SetImage(t => t.PushedImage, null);
            btnPrev.SetImage(t => t.NormalImage, null);
            btnPrev.SetImage(t => t.SelectedImage, null);
            btnPrev.SetImage(t => t.HoverImage, null);
            btnPrev.SetImage(t => t.DisabledImage, null);

            btnNext.SetImage(t => t.PushedImage, null);
            btnNext.SetImage(t => t.NormalImage, null);
            btnNext.SetImage(t => t.SelectedImage, null);
            btnNext.SetImage(t => t.HoverImage, null);
            btnNext.SetImage(t => t.DisabledImage, null);

            btnSelect.SetImage(t => t.PushedImage, null);
            btnSelect.SetImage(t => t.NormalImage, null);
            btnSelect.SetImage(t => t.SelectedImage, null);
            btnSelect.SetImage(t => t.HoverImage, null);
            btnSelect.SetImage(t => t.DisabledImage, null);

            btnlineDraw.SetImage(t => t.PushedImage, null);
            btnlineDraw.SetImage(t => t.NormalImage, null);
            btnlineDraw.SetImage(t => t.SelectedImage, null);
            btnlineDraw.SetImage(t => t.HoverImage, null);
            btnlineDraw.SetImage(t => t.DisabledImage, null);


            btnRubber.SetImage(t => t.PushedImage, null);
            btnRubber.SetImage(t => t.NormalImage, null);
            btnRubber.SetImage(t => t.SelectedImage, null);
            btnRubber.SetImage(t => t.HoverImage, null);
            btnRubber.SetImage(t => t.DisabledImage, null);


            btnCancel.SetImage(t => t.PushedImage, null);
            btnCancel.SetImage(t => t.NormalImage, null);
            btnCancel.SetImage(t => t.SelectedImage, null);
            btnCancel.SetImage(t => t.HoverImage, null);
            btnCancel.SetImage(t => t.DisabledImage, null);


            btnBackBoard.SetImage(t => t.PushedImage, null);
            btnBackBoard.SetImage(t => t.NormalImage, null);
            btnBackBoard.SetImage(t => t.SelectedImage, null);
            btnBackBoard.SetImage(t => t.HoverImage, null);
        }


        /// <summary>
        /// 反初始化对象引用
        /// </summary>
        private void DisposedReference()
        {
            #region 页码
            // Each object this control created is disposed only when it is not null, and every
            // field is then set to null, so later handlers see null rather than a disposed object.
            if (PageController != null) PageController.Dispose();
            #endregion
            #region 工具提示
            if (Ttip != null) Ttip.Dispose();
            #endregion
            #region 缩放
            if (_scaleForm != null) _scaleForm.Dispose();
            #endregion
            PageController = null;
            ViewModel = null;

            _scaleForm = null;
            // Nulling FrmCourseValue and ViewModel ends this control's references to the course
            // form and the view model; it does not dispose them.
            FrmCourseValue = null;
            Ttip = null;
        }
        #endregion
    }
}
