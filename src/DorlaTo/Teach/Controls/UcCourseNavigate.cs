/*
 * Runs a course-preview toolbar: page navigation with a pager and its page views, select, pen,
 * eraser and blackboard buttons, and minimize and close buttons. The constructor wires images, the
 * pager controller, tooltips and event handlers, but LoadControl must run afterwards to supply the
 * view model and register the preview commands. Drawing buttons switch the paint state of
 * FrmCourseValue, which the host assigns, and open setting forms that report shape choices back
 * through Selected_EventDrawClick. On Disposed, the setup is torn down in reverse: images are
 * cleared, commands and events are removed, page views are closed and the owned objects are
 * disposed and nulled.
 */
using App = DorlaTo.Platform.Core.App;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Unity;
using DorlaTo.Book.CustomControl;
using DorlaTo.Common.Extension;
using DorlaTo.Platform.Core;
namespace DorlaTo.Teach.Controls
{
    public partial class UcCourseNavigate : UserControl
    {
        public UcCourseNavigate()
        {
            InitializeComponent();
            // The designer also constructs the control, so returning here skips every step that
            // needs App.MyApp services, image resources or the container.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }
            RecordRegister();
            InitialImage();
            InitialControl();
            initialScale();
            // Events are hooked last because the mouse-enter handlers use Ttip, which
            // InitialControl creates.
            RegisterEvents();
        }
        #region p-参数

        /// <summary>
        /// A single tooltip shared with the pager; it is created in InitialControl and disposed in
        /// DisposedReference.
        /// </summary>
        private ToolTip Ttip;
        /// <summary>
        /// Disposed and set to null in DisposedReference if it has been set.
        /// </summary>
        private View.FrmComboxScale _scaleForm;

        /// <summary>
        /// Links the pager control with its combo and thumbnail views, and is exposed through the
        /// container as the flow controller.
        /// </summary>
        public Common.Controls.PagerController PageController { get; private set; }
        /// <summary>
        /// Set by LoadControl and read by the tooltip handler and the command registrations;
        /// DisposedReference sets it back to null.
        /// </summary>
        public VModel.TeachViewModel ViewModel { get; set; }

        /// <summary>
        /// These three fixed strings are the initial drawing parameters passed to the setting
        /// forms; _linename3 goes to both the pen and eraser forms.
        /// </summary>
        readonly string _lineColor3 = "pbtncolor1";
        readonly string _lineWidth3 = "pbtnline1";
        readonly string _linename3 = "free";
        
        #endregion
        #region m-初始化

        private void InitialControl()
        {
            this.Ttip = new ToolTip();
            this.customPage1.Ttip = this.Ttip;

            // The pager's add button is turned off before the three views are attached, so none of
            // the views show it.
            this.PageController = new Common.Controls.PagerController();
            this.PageController.UseAddButton = false;
            this.customPage1.ComboxPage = new Common.Controls.FrmComboxPage();
            this.customPage1.ThumbsPage = new Common.Controls.FrmPageThumbs(PageController, true);
            // Attaches the inline pager, the page drop-down and the thumbnail view so that they
            // all follow the same controller.
            PageController.AddPageViews(this.customPage1, this.customPage1.ComboxPage, this.customPage1.ThumbsPage);
           
            // Lets other code resolve this control's PageController as the IFlowController from
            // the Unity container.
            App.MyApp.ServiceLocator.GetInstance<IUnityContainer>().RegisterInstance<Common.ICore.IFlowController>(PageController, new SafeLifeTimeManager());
        }

        
        /// <summary>
        ///  隐身
        /// </summary>
        public void RemoveBtnClassRoom()
        {
            // Collects every control that comes after btnPrev in this.Controls order; if btnPrev
            // is absent or last, the list stays empty and the method returns without changes.
            var bList = new List<Control>();
            bool isAdd = false;
            foreach (Control control in this.Controls)
            {
                if(isAdd)
                {
                    bList.Add(control);
                }
                if (control == this.btnPrev)
                {
                    isAdd = true;
                }
            }
            if(bList.Count==0)
            {
                return;
            }
            // The shift equals the gap from btnPrev to the first later control: with btnPrev at
            // X=0 and the next at X=110, each later control moves 110 left and the width shrinks
            // by 110.
            int addWidth = bList[0].Location.X - btnPrev.Location.X;
            foreach (Control  item in bList)  
            {
                item.Left -= addWidth;
            }
            btnPrev.Visible = false;
            this.Width -= addWidth;
        }
        public View.FrmCourse FrmCourseValue { get; set; }
        #endregion

        private void UserControl1_Load(object sender, EventArgs e)
        {
            // Looks up the process main window and keeps it only if it is a WinForms Form;
            // otherwise form is null.
            var form = Control.FromHandle(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle) as System.Windows.Forms.Form;
            this.customPage1.ComboxPage.OwnerControl = this.customPage1;
            this.customPage1.ComboxPage.OwnerForm = form;
            // The thumbnail view is owned by the parent rather than the pager, and Parent is only
            // known once the control is placed, so this runs on Load and not in the constructor.
            this.customPage1.ThumbsPage.OwnerControl = this.Parent;
            this.customPage1.ThumbsPage.OwnerForm = form;
            
        }

        /// <summary>
        /// Order matters here: CloseAllPageViews must run before DisposedReference disposes
        /// PageController and sets it to null.
        /// </summary>
        private void UcReadButtomToolBar_Disposed(object sender, EventArgs e)
        {
            this.DisposeImage();
            this.UnReisterCommand();
            this.UnRegisterEvents();
            this.PageController.CloseAllPageViews();
            this.DisposedReference();
        }

        private void btnselect_Click(object sender, EventArgs e)
        {
            this.FrmCourseValue.SetPaintState(Teach.Paint.dModes.None);
            (sender as Common.Controls.CustomButton.ButtonEx).Selected = !(sender as Common.Controls.CustomButton.ButtonEx).Selected;
        }
        /// <summary>
        /// Every subscription here has a matching removal in UnRegisterEvents, so any new handler
        /// must be added to both methods.
        /// </summary>
        private void RegisterEvents()
        {
            // These six image buttons share one enter/leave pair that picks the tooltip text by
            // button identity.
            RegesiterMouseEnter(btnSelect);
            RegesiterMouseEnter(btnNext );
            RegesiterMouseEnter(btnlineDraw);
            RegesiterMouseEnter(btnRubber);
            RegesiterMouseEnter(btnPrev);
            RegesiterMouseEnter(btnBackBoard);

            btnlineDraw.Click += btncolourdraw_Click;
            btnRubber.Click += btnRubber_Click;
            btnSelect.Click += btnSelect_Click;
            btnBackBoard.Click += btnBackBoard_Click;
            btnMin1.Click += btnMin1_Click;
            btnClose1.Click += btnClose1_Click;

            this.Resize += UcCourseNavigate_Resize;
            this.Load += UserControl1_Load;
            this.Disposed += UcReadButtomToolBar_Disposed;
        }

        private void UnRegisterEvents()
        {
            UnRegesiterMouseEnter(btnSelect);
            UnRegesiterMouseEnter(btnNext);
            UnRegesiterMouseEnter(btnlineDraw);
            UnRegesiterMouseEnter(btnRubber);
            UnRegesiterMouseEnter(btnPrev);
            UnRegesiterMouseEnter(btnBackBoard);

            this.btnlineDraw.Click -= btncolourdraw_Click;
            this.btnRubber.Click -= btnRubber_Click;
            this.btnSelect.Click -= btnSelect_Click;
            this.btnBackBoard.Click -= btnBackBoard_Click;
            this.btnMin1.Click -= btnMin1_Click;
            this.btnClose1.Click -= btnClose1_Click;

            this.Resize -= UcCourseNavigate_Resize;
            this.Load -= UserControl1_Load;
            this.Disposed -= UcReadButtomToolBar_Disposed;
        }

        /// <summary>
        /// Centers panel1 horizontally at the top edge; for example, a 1024-wide control with a
        /// 610-wide panel gives X = (1024 - 610) / 2 = 207 by integer division.
        /// </summary>
        private void UcCourseNavigate_Resize(object sender, EventArgs e)
        {
           
            int width = panel1.Width;
            int top=0;
            panel1.Location = new Point((this.Width - width) / 2, top);

        }
        
        #region ef-按钮事件

        /// <summary>
        /// Turns painting on and repaints, then opens a new non-modal pen settings form on each
        /// click, anchored to the pen button; shape choices come back through
        /// Selected_EventDrawClick.
        /// </summary>
        private void btncolourdraw_Click(object sender, EventArgs e)
        {
            this.FrmCourseValue.SetPaintState(true);
            this.FrmCourseValue.Refresh();
            var form = new DorlaTo.Teach.ToolBar.View.FrmLineSetting();
            form.EventDrawClick += Selected_EventDrawClick;
            form.ShowInTaskbar = false;
            form.OwnerControl = this.btnlineDraw;
            form.OwnerParent = this;
            form.SetInitDrawparam(this._linename3);
            form.Show();
        }

        /// <summary>
        /// Works like the pen click, but it also passes color and width keys, calls OnDraw(true)
        /// right after showing the form, and calls it again when the form closes through
        /// Selected_FormClosed.
        /// </summary>
        private void btnRubber_Click(object sender, EventArgs e)
        {
            this.FrmCourseValue.SetPaintState(true);
            this.FrmCourseValue.Refresh();
            var form = new DorlaTo.Teach.ToolBar.View.FrmEaseSetting();
            form.EventDrawClick += Selected_EventDrawClick;
            form.FormClosed += Selected_FormClosed;
            form.ShowInTaskbar = false;
            form.OwnerControl = this.btnRubber;
            form.OwnerParent = this;
            form.SetInitDrawparam(this._lineColor3, this._lineWidth3, this._linename3);
            form.Show();
            form.OnDraw(true);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Setting dModes.None takes the course form out of any drawing mode.
            this.FrmCourseValue.SetPaintState(Teach.Paint.dModes.None);
        }


        /// <summary>
        /// Closes the course designer, marks the teach project as closed before closing its view,
        /// and then navigates to the courseware list through a global command.
        /// </summary>
        private void btnHome_Click(object sender, EventArgs e)
        {
            var viewModel = this.ViewModel;
            viewModel.CourseDesginer.Close();
            viewModel.TeachDesginer.ProjectClosed = true;
            viewModel.TeachDesginer.CloseView();
            App.MyApp.CommandService.GlobalInvoke(Common.StandardCommands.AppNavigate.CoursewareList, "");
        }

        private void btnBackBoard_Click(object sender, EventArgs e)
        {
            // Drawing is cleared first; the command then reaches ViewModel.BlackboardEnter_click
            // through the registration in RegisterCommand.
            this.FrmCourseValue.SetPaintState(Teach.Paint.dModes.None);
            App.MyApp.CommandService.GlobalInvoke(Common.StandardCommands.EditorPage.BlackboardEnter, null);
        }

        private void btnClose1_Click(object sender, EventArgs e)
        {
            // The start time is taken before the cancel command so that PerformanceCounter logs
            // how long closing the preview took.
            var now = DateTime.Now;
            this.FrmCourseValue.SetPaintState(Teach.Paint.dModes.None);
            // This routes to ViewModel.PagePreviewCancel_click through the command registered in
            // RegisterCommand.
            App.MyApp.CommandService.GlobalInvoke(Common.StandardCommands.EditorPage.PagePreviewCancel, null);
            Common.CharHelper.DebugHelper.PerformanceCounter("性能测试-课件预览关闭耗时", now);
        }

        private void btnMin1_Click(object sender, EventArgs e)
        {
            // Minimizes the top-level window that holds the control; if that window is not a Form,
            // nothing happens.
            var parentForm =this.Parent.TopLevelControl as Form;
            if (parentForm != null)
            {
                Common.CharHelper.Win32Helper.ShowWindowSafe(parentForm.Handle, Common.CharHelper.WindowShowStyle.Minimize);
            }
        }
       
        #endregion
         #region Methon 父窗体操作-Event

        //参数设置事件

        private void Selected_EventDrawClick(object sender, ToolBar.Event.EventDrawArgs e)
        {
            // A shape is applied only when the form reports a draw action; the null check covers
            // setting forms that raise events after DisposedReference has cleared FrmCourseValue.
            if (e.Draw && FrmCourseValue != null)
            {
                FrmCourseValue.SetPaintState(e.Shape);
            }
        }

        //设置窗体关闭事件 
        private void Selected_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Calls OnDraw(true) on an eraser form as it closes; senders of any other type are
            // ignored.
            var item = sender as DorlaTo.Teach.ToolBar.View.FrmEaseSetting;
            if (item != null)
                item.OnDraw(true);
        }

        #endregion

        #region Methon-鼠标提示功能

        /// <summary>
        /// Hides the shared tooltip and restores the cursor; senders that are not ImageButtons are
        /// ignored.
        /// </summary>
        private void pbselect_MouseLeave(object sender, EventArgs e)
        {
            Common.Controls.CustomButton.ImageButton pb = sender as Common.Controls.CustomButton.ImageButton;
            if (pb == null)
                return;
            this.Ttip.Hide(pb);
            pb.Cursor = Cursors.Default;
        }
        void pbselect_MouseEnter(object sender, EventArgs e)
        {
            Common.Controls.CustomButton.ImageButton pb = sender as Common.Controls.CustomButton.ImageButton;
            if (pb == null)
                return;
            // Reads ViewModel.ResHelper, so tooltips depend on LoadControl having run.
            var vm = this.ViewModel;
            string tooltopStr = "";
           
            // Each text is a localized resource with a built-in default; a button that matches no
            // branch shows an empty tooltip.
            if (pb == this.btnPrev)
                tooltopStr = vm.ResHelper.GetStringValue("frmZenmeVex.btnPrev.tooltip", "上一页");
            else if (pb == this.btnNext)
                tooltopStr = vm.ResHelper.GetStringValue("frmZenmeVex.btnNext.tooltip", "下一页");
            else if (pb == this.btnSelect)
                tooltopStr = vm.ResHelper.GetStringValue("frmZenmeVex.btnSelect.tooltip", "选择");
            else if (pb == this.btnlineDraw)
                tooltopStr = vm.ResHelper.GetStringValue("frmZenmeVex.btnlineDraw.tooltip", "画笔");
            else if (pb == this.btnRubber)
                tooltopStr = vm.ResHelper.GetStringValue("frmZenmeVex.btnRubber.tooltip", "板擦");
            else if (pb == this.btnBackBoard)
                tooltopStr = vm.ResHelper.GetStringValue("frmZenmeVex.btnBackBoard.tooltip", "黑板");

            // The offset places the tooltip 20 pixels up and to the left of the button's top-left
            // corner.
            var location = new Point(-20, -20);
            this.Ttip.Show(tooltopStr, pb, location);
            pb.Cursor = Cursors.Hand;
        }
        #endregion


        /// <summary>
        /// Hooks the enter and leave pair; UnRegesiterMouseEnter removes the same pair.
        /// </summary>
        private void RegesiterMouseEnter(Common.Controls.CustomButton.ImageButton btn)
        {
            btn.MouseEnter += pbselect_MouseEnter;
            btn.MouseLeave += pbselect_MouseLeave;
        }
        private void UnRegesiterMouseEnter(Common.Controls.CustomButton.ImageButton btn)
        {
            btn.MouseEnter -= pbselect_MouseEnter;
            btn.MouseLeave -= pbselect_MouseLeave;
        }

        /// <summary>
        /// 公告方式调用
        /// </summary>
        /// <param name="viewModel"></param>
        public void LoadControl(VModel.TeachViewModel viewModel)
        {
            // Stores the view model, applies its default scale through the ScaleDefault delegate,
            // and then binds the preview commands to its handlers.
            this.ViewModel = viewModel;
            this.ViewModel.ScaleDefault.Invoke();
            RegisterCommand();
        }
        /// <summary>
        /// Binds three command IDs to view-model handlers; the blackboard and close buttons trigger
        /// two of them through GlobalInvoke.
        /// </summary>
        public void RegisterCommand()
        {
            //关闭预览
            App.MyApp.CommandService.RegisterCommandID(Common.StandardCommands.EditorPage.PagePreviewCancel, "", this.ViewModel.PagePreviewCancel_click);
            //课堂
            App.MyApp.CommandService.RegisterCommandID(Common.StandardCommands.EditorPage.ClassRoomEnter, "", this.ViewModel.ClassRoomEnter_click);
            //黑板
            App.MyApp.CommandService.RegisterCommandID(Common.StandardCommands.EditorPage.BlackboardEnter, "", this.ViewModel.BlackboardEnter_click);

        }
        /// <summary>
        /// Removes the same three IDs that RegisterCommand adds; the Disposed handler calls it.
        /// </summary>
        public void UnReisterCommand()
        {
            App.MyApp.CommandService.UnRegisterCommandID(Common.StandardCommands.EditorPage.PagePreviewCancel);
            App.MyApp.CommandService.UnRegisterCommandID(Common.StandardCommands.EditorPage.ClassRoomEnter);
            App.MyApp.CommandService.UnRegisterCommandID(Common.StandardCommands.EditorPage.BlackboardEnter);
        }

        private void initialScale()
        {
            
        }
        /// <summary>
        /// 记时注册
        /// </summary>
        private void RecordRegister()
        {
            // Registers a timing key on three buttons; each button has its own key.
            btnSelect.RegisterTimeRecord("btnCourseNavigateSelect");
            btnRubber.RegisterTimeRecord("btnCourseNavigateRubber");
            btnBackBoard.RegisterTimeRecord("btnCourseNavigateBackBoard");
        }

        private void InitialImage()
        {
            // Most image buttons get five state images, with Selected and Hover reusing the up
            // image, but btnBackBoard uses its down image on hover and has no disabled image.
            this.SetImage(t => t.BackgroundImage, Common.Res.ImageResource.teach_preview715_background);
            this.btnPrev.SetImage(t => t.PushedImage, Common.Res.ImageResource.teach_preview715_prev_down);
            this.btnPrev.SetImage(t => t.NormalImage, Common.Res.ImageResource.teach_preview715_prev_up);
            this.btnPrev.SetImage(t => t.SelectedImage, Common.Res.ImageResource.teach_preview715_prev_up);
            this.btnPrev.SetImage(t => t.HoverImage, Common.Res.ImageResource.teach_preview715_prev_up);
            this.btnPrev.SetImage(t => t.DisabledImage, Common.Res.ImageResource.teach_preview715_prev_disable);

            this.btnNext.SetImage(t => t.PushedImage, Common.Res.ImageResource.teach_preview715_next_down);
            this.btnNext.SetImage(t => t.NormalImage, Common.Res.ImageResource.teach_preview715_next_up);
            this.btnNext.SetImage(t => t.SelectedImage, Common.Res.ImageResource.teach_preview715_next_up);
            this.btnNext.SetImage(t => t.HoverImage, Common.Res.ImageResource.teach_preview715_next_up);
            this.btnNext.SetImage(t => t.DisabledImage, Common.Res.ImageResource.teach_preview715_next_disable);

            this.btnSelect.SetImage(t => t.PushedImage, Common.Res.ImageResource.teach_preview715_1_dowm);
            this.btnSelect.SetImage(t => t.NormalImage, Common.Res.ImageResource.teach_preview715_1_up);
            this.btnSelect.SetImage(t => t.SelectedImage, Common.Res.ImageResource.teach_preview715_1_up);
            this.btnSelect.SetImage(t => t.HoverImage, Common.Res.ImageResource.teach_preview715_1_up);
            this.btnSelect.SetImage(t => t.DisabledImage, Common.Res.ImageResource.teach_preview715_1_disable);

            this.btnlineDraw.SetImage(t => t.PushedImage, Common.Res.ImageResource.teach_preview715_2_down);
            this.btnlineDraw.SetImage(t => t.NormalImage, Common.Res.ImageResource.teach_preview715_2_up);
            this.btnlineDraw.SetImage(t => t.SelectedImage, Common.Res.ImageResource.teach_preview715_2_up);
            this.btnlineDraw.SetImage(t => t.HoverImage, Common.Res.ImageResource.teach_preview715_2_up);
            this.btnlineDraw.SetImage(t => t.DisabledImage, Common.Res.ImageResource.teach_preview715_2_disable);

            this.btnRubber.SetImage(t => t.PushedImage, Common.Res.ImageResource.teach_preview715_3_down);
            this.btnRubber.SetImage(t => t.NormalImage, Common.Res.ImageResource.teach_preview715_3_up);
            this.btnRubber.SetImage(t => t.SelectedImage, Common.Res.ImageResource.teach_preview715_3_up);
            this.btnRubber.SetImage(t => t.HoverImage, Common.Res.ImageResource.teach_preview715_3_up);
            this.btnRubber.SetImage(t => t.DisabledImage, Common.Res.ImageResource.teach_preview715_3_disable);

            this.btnBackBoard.SetImage(t => t.PushedImage, Common.Res.ImageResource.teach_preview715_blackbord_down);
            this.btnBackBoard.SetImage(t => t.NormalImage, Common.Res.ImageResource.teach_preview715_blackbord_up);
            this.btnBackBoard.SetImage(t => t.SelectedImage, Common.Res.ImageResource.teach_preview715_blackbord_up);
            this.btnBackBoard.SetImage(t => t.HoverImage, Common.Res.ImageResource.teach_preview715_blackbord_down);

            // The minimize and close buttons use a different set of image states (Normal, Select,
            // Hover, Down).
            this.btnMin1.SetImage(t => t.NormalImage, Common.Res.ImageResource.teach_715_min_up);
            this.btnMin1.SetImage(t => t.SelectImage, Common.Res.ImageResource.teach_715_min_up);
            this.btnMin1.SetImage(t => t.HoverImage, Common.Res.ImageResource.teach_715_min_over);
            this.btnMin1.SetImage(t => t.DownImage, Common.Res.ImageResource.teach_715_min_down);

            this.btnClose1.SetImage(t => t.NormalImage, Common.Res.ImageResource.teach_715_close_up);
            this.btnClose1.SetImage(t => t.SelectImage, Common.Res.ImageResource.teach_715_close_up);
            this.btnClose1.SetImage(t => t.HoverImage, Common.Res.ImageResource.teach_715_close_over);
            this.btnClose1.SetImage(t => t.DownImage, Common.Res.ImageResource.teach_715_close_down);
        }
        
        /// <summary>
        /// Sets to null every image that InitialImage assigns, in the same grouping, so the two
        /// lists must be kept in step.
        /// </summary>
        private void DisposeImage()
        {
            this.SetImage(t => t.BackgroundImage, null);
            this.btnPrev.SetImage(t => t.PushedImage, null);
            this.btnPrev.SetImage(t => t.NormalImage, null);
            this.btnPrev.SetImage(t => t.SelectedImage, null);
            this.btnPrev.SetImage(t => t.HoverImage, null);
            this.btnPrev.SetImage(t => t.DisabledImage, null);

            this.btnNext.SetImage(t => t.PushedImage, null);
            this.btnNext.SetImage(t => t.NormalImage, null);
            this.btnNext.SetImage(t => t.SelectedImage, null);
            this.btnNext.SetImage(t => t.HoverImage, null);
            this.btnNext.SetImage(t => t.DisabledImage, null);

            this.btnSelect.SetImage(t => t.PushedImage, null);
            this.btnSelect.SetImage(t => t.NormalImage, null);
            this.btnSelect.SetImage(t => t.SelectedImage, null);
            this.btnSelect.SetImage(t => t.HoverImage, null);
            this.btnSelect.SetImage(t => t.DisabledImage, null);

            this.btnlineDraw.SetImage(t => t.PushedImage, null);
            this.btnlineDraw.SetImage(t => t.NormalImage, null);
            this.btnlineDraw.SetImage(t => t.SelectedImage, null);
            this.btnlineDraw.SetImage(t => t.HoverImage, null);
            this.btnlineDraw.SetImage(t => t.DisabledImage, null);

            this.btnRubber.SetImage(t => t.PushedImage, null);
            this.btnRubber.SetImage(t => t.NormalImage, null);
            this.btnRubber.SetImage(t => t.SelectedImage, null);
            this.btnRubber.SetImage(t => t.HoverImage, null);
            this.btnRubber.SetImage(t => t.DisabledImage, null);

            this.btnBackBoard.SetImage(t => t.PushedImage, null);
            this.btnBackBoard.SetImage(t => t.NormalImage, null);
            this.btnBackBoard.SetImage(t => t.SelectedImage, null);
            this.btnBackBoard.SetImage(t => t.HoverImage, null);

            this.btnMin1.SetImage(t => t.NormalImage, null);
            this.btnMin1.SetImage(t => t.SelectImage, null);
            this.btnMin1.SetImage(t => t.HoverImage, null);
            this.btnMin1.SetImage(t => t.DownImage, null);

            this.btnClose1.SetImage(t => t.NormalImage, null);
            this.btnClose1.SetImage(t => t.SelectImage, null);
            this.btnClose1.SetImage(t => t.HoverImage, null);
            this.btnClose1.SetImage(t => t.DownImage, null);
        }
        /// <summary>
        /// Disposes each owned object only if it exists, then sets all references to null so that
        /// handlers running later find null instead of disposed objects.
        /// </summary>
        private void DisposedReference()
        {
            if (this.PageController!=null)
            {
                this.PageController.Dispose();
            }
            if (this.Ttip!=null)
            {
                this.Ttip.Dispose();
            }
            if (this._scaleForm!=null)
            {
                this._scaleForm.Dispose();
            }
            this.PageController = null;
            this.ViewModel = null;
            this._scaleForm = null;
            this.FrmCourseValue = null;
            this.Ttip = null;
        }
    }
}
