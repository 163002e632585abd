/*
 * Builds a teacher home page as a three-column table: a collapsible toolbar column, a middle
 * column with a weather and date strip above the day's course list, and a right column of three
 * list panels. Load does the wiring. It connects both date controls and the course list's
 * open-timetable event, loads today's courses, subscribes to the main view service's host switch
 * and adds the collapse button. A picked date reloads the course list. Switching back to this
 * control's host refreshes the right-hand panels and the headers. Opening the timetable first
 * checks that the user has joined a class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DorlaTo.ModelService;
using System.Drawing;
using DorlaTo.Common.Res;
using Unity;
using DorlaTo.Platform.ICore;
using DorlaTo.Common.Global;
using DorlaTo.Platform.Core.App;
using App = DorlaTo.Platform.Core.App;
using DorlaTo.Common;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Controls.CustomPanle;
using DorlaTo.Schedule.UcModules;

namespace DorlaTo.Schedule
{
    /// <summary>
    /// Home page for a teacher: day courses for a chosen date, a weather and date strip, recent
    /// reading, teaching items, notices and a side toolbar that can be collapsed.
    /// </summary>
    public class UCScheduleHome : UserControl
    {
        /// <summary>
        /// Collapse button for the toolbar column. It stays null until AddSplitbutton runs from
        /// Load, which SetSplitCenter depends on.
        /// </summary>
        PictureBox pspilt;
        /// <summary>
        /// Set in Load and kept so that Disposed can unsubscribe from the same instance it
        /// subscribed to.
        /// </summary>
        private IMainViewService imainview;
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private UcRecentlyRead ucRecentlyRead1;
        private UcMallRecommend ucMallRecommend1;
        private LanriViaing lanriViaing;
        private UcLatestNotice ucLatestNotice1;
        private TableLayoutPanel tableLayoutPanel3;
        private UCWeather ucWeather2;
        private PanleLinear panleLinear1;
        private UCDayCourse ucDayCourse1;
        private UCWeatherTC ucWeathertc;
        private UcHomeToolBar ucHomeToolBar1;

        /// <summary>
        /// Only the control's own Load and Disposed events are wired here; child events are wired
        /// in Load, after InitializeComponent has created the children.
        /// </summary>
        public UCScheduleHome()
        {
            InitializeComponent();
            this.Load += new EventHandler(UCScheduleHome_Load);
            this.Disposed += new EventHandler(UCScheduleHome_Disposed);
        }

        /// <summary>
        /// These detach the same handlers that Load attached. The main view service is resolved
        /// from the container, so its HostChanging subscription is dropped here too. The null
        /// checks cover the case where Load never ran and imainview was never set.
        /// </summary>
        void UCScheduleHome_Disposed(object sender, EventArgs e)
        {
            if (ucWeathertc != null)
            {
                ucWeathertc.EventActionDateChanged -= new Action<DateTime>(ucWeather2_EventActionDateChanged);
            }
            if (ucWeather2 != null)
            {
                ucWeather2.EventActionDateChanged -= new Action<DateTime>(ucWeather2_EventActionDateChanged);
            }
            if (ucDayCourse1 != null)
            {
                ucDayCourse1.EventOpenCurricula -= new EventHandler(ucDayCourse1_EventOpenCurricula);
            }
            if (imainview != null)
            {
                imainview.HostChanging -= imainview_HostChaning;
            }
            // The fields are cleared only after the detach calls above, because those calls need
            // the references.
            ucWeathertc = null;
            ucWeather2 = null;
            ucDayCourse1 = null;
            imainview = null;
            this.pspilt = null;
            this.tableLayoutPanel1 = null;
            this.tableLayoutPanel2 = null;
            this.ucRecentlyRead1 = null;
            this.ucMallRecommend1 = null;
            this.lanriViaing = null;
            this.ucLatestNotice1 = null;
            this.tableLayoutPanel3 = null;
            this.ucWeather2 = null;
            this.panleLinear1 = null;
            this.ucDayCourse1 = null;
            this.ucWeathertc = null;
            this.ucHomeToolBar1 = null;
        }

        /// <summary>
        /// Both date strips feed one handler, so a date picked in either reloads the day's courses.
        /// On first show, today's courses are loaded.
        /// </summary>
        void UCScheduleHome_Load(object sender, EventArgs e)
        {
            ucWeathertc.EventActionDateChanged += new Action<DateTime>(ucWeather2_EventActionDateChanged);
            ucWeather2.EventActionDateChanged += new Action<DateTime>(ucWeather2_EventActionDateChanged);
            // The timing lines use "hh", which is a 12-hour clock with no AM/PM marker, so 09 and
            // 21 print the same.
            Console.WriteLine("GetDayCourse:begain" + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss:fff"));
            ucDayCourse1.GetDayCourse(DateTime.Now);
            Console.WriteLine("GetDayCourse:end" + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss:fff"));
            ucDayCourse1.EventOpenCurricula += new EventHandler(ucDayCourse1_EventOpenCurricula);
            imainview = App.MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
            imainview.HostChanging += imainview_HostChaning;
            this.ucHomeToolBar1.RemoveTestpaper();
            Console.WriteLine("AddSplitbutton:begain" + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss:fff"));
            // This has to run after InitializeComponent, because AddSplitbutton copies the
            // toolbar's BackColor and centres on this control's Height.
            AddSplitbutton();
            Console.WriteLine("AddSplitbutton:end" + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss:fff"));
        }

        /// <summary>
        /// This refreshes only when the host being switched to is this control's parent; it returns
        /// true in every case.
        /// </summary>
        bool imainview_HostChaning(Form arg1, Form arg2)
        {
            if (arg2 == Parent)
            {
                ucRecentlyRead1.GetData();
                lanriViaing.RefreshData();
                ucHomeToolBar1.RefreshHead();
                ucLatestNotice1.RefreshNoticeData();
                ucWeather2.RefreshHead();
            }
            return true;
        }

        void ucDayCourse1_EventOpenCurricula(object sender, EventArgs e)
        {
            // Classes are looked up for the current user each time the course list raises the
            // event; nothing is cached.
            ClassSpaceSvrManager svr = new ClassSpaceSvrManager();
            DorlaTo.Model.ServerModel.JoinClassNameAndNumResult jr = svr.GetJoinClassNameAndNumResult(GlobalVariant.Instance.User.id);
            // A null reply or an empty class list counts as having no class, so the timetable
            // editor is not opened.
            if (jr == null || jr.result.Count == 0)
            {
                int Width = 0;
                Width = 1;
                using (MessageBoxDlgForClass mb = new MessageBoxDlgForClass(Width))
                {
                    mb.InitialData("您目前没有班级，不能设置课程表", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                    mb.StartPosition = FormStartPosition.CenterParent;
                    DialogResult drr = mb.ShowDialog();
                    // Yes sets pageType 1 and OK sets pageType 2 before opening the class space
                    // module; any other result opens nothing.
                    if (drr == System.Windows.Forms.DialogResult.Yes)
                    {
                        GlobalVariant.pageType = 1;
                        string method = "moduleClassSpace";
                        // The service is resolved again here instead of reading the imainview
                        // field; both come from the same container.
                        IMainViewService view = App.MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
                        view.PerformClick(method);
                    }
                    if (drr == DialogResult.OK)
                    {
                        GlobalVariant.pageType = 2;
                        string method = "moduleClassSpace";
                        IMainViewService view = App.MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
                        view.PerformClick(method);
                    }
                }
                // Whatever the dialog result, the timetable editor is skipped and the course list
                // is not reloaded.
                return;
            }
            // Only an OK result leads to the optional deletion and the reload; any other result
            // leaves the course list as it was.
            FrmCurricula frmCurricula = new FrmCurricula();
            var result = frmCurricula.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (frmCurricula.IsDelRes)
                {
                    // Deletion uses today's date, while the reload below uses the date last selected
                    // in a date strip.
                    ScheduleCourse.ScheduleCourseService.GetInstance.DeleteDayCoursesBy(DateTime.Now.Date, GlobalVariant.Instance.User.id);
                }
                // SelectedCourseDate is read from the course list itself, so the reload keeps the
                // date the user is viewing.
                ucDayCourse1.GetDayCourse(ucDayCourse1.SelectedCourseDate);
            }
        }

        /// <summary>
        /// Both date controls share this handler, and the picked date is passed to the course list
        /// unchanged.
        /// </summary>
        void ucWeather2_EventActionDateChanged(DateTime obj)
        {
            ucDayCourse1.GetDayCourse(obj);
        }

        /// <summary>
        /// The button goes straight into this control's Controls, above the table layout, so it
        /// stays visible when the toolbar column shrinks to zero. Tag "open" means the toolbar
        /// column is shown.
        /// </summary>
        private void AddSplitbutton()
        {
            //为按钮增加背景色
            pspilt = new PictureBox();
            // While the toolbar is open the button takes the toolbar's colour, so it blends with
            // the column it sits over.
            pspilt.BackColor = ucHomeToolBar1.BackColor;
            // A 16 by 48 box with Zoom scales the arrow image to fit and keeps its aspect ratio.
            pspilt.Size = new Size(16, 48);
            pspilt.SizeMode = PictureBoxSizeMode.Zoom;
            // pspilt_Click reads this string as the state; any value other than "open" is treated
            // as closed.
            pspilt.Tag = "open";
            //图片初始为关闭
            pspilt.Image = ImageResource.schedule_toolbar_close;
            pspilt.Click += pspilt_Click;
            this.Controls.Add(pspilt);
            pspilt.BringToFront();
            // It is positioned at once because OnResize may already have fired while pspilt was
            // still null.
            SetSplitCenter();
        }

        void pspilt_Click(object sender, EventArgs e)
        {
            // Each click flips the state, so two clicks bring back the starting image, colour and
            // width.
            if (pspilt.Tag.ToString() == "open")
            {
                pspilt.Tag = "close";
                pspilt.Image = ImageResource.schedule_toolbar_open;
                pspilt.BackColor = tableLayoutPanel1.BackColor;
                // A width of 0 hides the toolbar column. The button takes the table's colour
                // because the toolbar no longer sits behind it.
                tableLayoutPanel1.ColumnStyles[0].Width = 0;
            }
            else
            {
                pspilt.Tag = "open";
                pspilt.Image = ImageResource.schedule_toolbar_close;
                pspilt.BackColor = ucHomeToolBar1.BackColor;
                // 170 restores the absolute width that the first column gets in
                // InitializeComponent.
                tableLayoutPanel1.ColumnStyles[0].Width = 170;
            }
        }

        /// <summary>
        /// OnResize can fire before Load creates the button, hence the null check.
        /// </summary>
        private void SetSplitCenter()
        {
            if (pspilt == null)
            {
                return;
            }
            // The X is this control's own Location.X in its parent; with the control at 0, the
            // button sits at the left edge, over the toolbar column.
            int pX = this.Location.X;
            // This centres the button vertically, e.g. (629 - 48) / 2 = 290.
            int pY = (this.Height - pspilt.Height) / 2;
            pspilt.Location = new Point(pX, pY);
        }

        /// <summary>
        /// The base call comes first so Resize subscribers run, then the button is re-centred for
        /// the new height.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            SetSplitCenter();
        }

        /// <summary>
        /// base.Dispose raises the Disposed event, which runs UCScheduleHome_Disposed and detaches
        /// the child and service handlers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The outer table gives column 0 an absolute 170 and splits the rest 50/50. At the design
        /// width of 923 that is (923 - 170) / 2 = 376.5 each for the middle table in column 1 and
        /// the right table in column 2. The right table has a fixed 210 row for recent reading,
        /// then splits the remainder evenly between lanriViaing and the notices. The middle table
        /// has a 220 row for the weather strip, the rest for the course list, and a 35-pixel
        /// gradient column spanning both rows. The weather URL comes from the "weatherUrl" app
        /// setting, with an empty default.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.ucRecentlyRead1 = new UcRecentlyRead();
            this.lanriViaing = new LanriViaing();
            this.ucLatestNotice1 = new UcLatestNotice();
            this.ucMallRecommend1 = new UcMallRecommend();
            this.ucWeathertc = new UCWeatherTC();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.panleLinear1 = new PanleLinear();
            this.ucDayCourse1 = new UCDayCourse();
            this.ucWeather2 = new UCWeather();
            this.ucHomeToolBar1 = new UcHomeToolBar();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.White;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.ucHomeToolBar1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(923, 629);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.ucRecentlyRead1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lanriViaing, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.ucLatestNotice1, 0, 2);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(464, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 210F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new Size(456, 623);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // ucRecentlyRead1
            // 
            this.ucRecentlyRead1.BackColor = Color.White;
            this.ucRecentlyRead1.CtrlTitle = "2012年3月5日课程表";
            this.ucRecentlyRead1.Dock = DockStyle.Fill;
            this.ucRecentlyRead1.DrawLineColor = Color.FromArgb(194, 217, 244);
            this.ucRecentlyRead1.ErrorInfo = "你还没有下载数据,赶紧";
            this.ucRecentlyRead1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.ucRecentlyRead1.Location = new Point(18, 0);
            this.ucRecentlyRead1.Margin = new Padding(18, 0, 10, 0);
            this.ucRecentlyRead1.Name = "ucRecentlyRead1";
            this.ucRecentlyRead1.Size = new Size(428, 240);
            this.ucRecentlyRead1.TabIndex = 11;
            this.ucRecentlyRead1.ViewModel = ListViewModel.RecentlyRead;
            // 
            // ucLatestNotice1
            // 
            this.ucLatestNotice1.BackColor = Color.White;
            this.ucLatestNotice1.CtrlTitle = "最近公告";
            this.ucLatestNotice1.Dock = DockStyle.Fill;
            this.ucLatestNotice1.DrawLineColor = Color.FromArgb(191, 227, 247);
            this.ucLatestNotice1.ErrorInfo = "你还没有下载数据,赶紧";
            this.ucLatestNotice1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.ucLatestNotice1.Location = new Point(18, 431);
            this.ucLatestNotice1.Margin = new Padding(18, 0, 10, 0);
            this.ucLatestNotice1.Name = "ucLatestNotice1";
            this.ucLatestNotice1.Size = new Size(428, 192);
            this.ucLatestNotice1.TabIndex = 8;
            this.ucLatestNotice1.ViewModel = ListViewModel.Announce;
            // 
            // ucHomeToolBar1
            // 
            this.ucHomeToolBar1.BackColor = Color.FromArgb(225, 225, 225);
            this.ucHomeToolBar1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.ucHomeToolBar1.Location = new Point(2, 3);
            this.ucHomeToolBar1.Margin = new Padding(2, 3, 2, 3);
            this.ucHomeToolBar1.Name = "ucHomeToolBar1";
            this.ucHomeToolBar1.Size = new Size(166, 623);
            this.ucHomeToolBar1.Dock = DockStyle.Fill;
            this.ucHomeToolBar1.TabIndex = 0;
            // 
            // lanriViaing
            // 
            this.lanriViaing.BackColor = Color.White;
            this.lanriViaing.CtrlTitle = "2012年3月5日课程表";
            this.lanriViaing.Dock = DockStyle.Fill;
            this.lanriViaing.DrawLineColor = Color.FromArgb(194, 217, 244);
            this.lanriViaing.ErrorInfo = "您还没有创建班级,学生找不到您会着急的";
            this.lanriViaing.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.lanriViaing.Location = new Point(18, 240);
            this.lanriViaing.Margin = new Padding(18, 0, 10, 0);
            this.lanriViaing.Name = "lanriViaing";
            this.lanriViaing.Size = new Size(428, 191);
            this.lanriViaing.TabIndex = 9;
            this.lanriViaing.ViewModel = ListViewModel.RecentlyRead;
            // 
            // ucWeathertc
            // 
            this.ucWeathertc.Dock = DockStyle.Fill;
            this.ucWeathertc.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.ucWeathertc.Location = new Point(3, 3);
            this.ucWeathertc.Name = "ucWeathertc";
            this.ucWeathertc.Size = new Size(414, 214);
            this.ucWeathertc.TabIndex = 4;
            this.ucWeathertc.WeatherUrl = DorlaTo.Common.CharHelper.ConfigAppSettingsHelper.GetInstance().GetStringValue("weatherUrl", "");
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel3.Controls.Add(this.panleLinear1, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.ucWeathertc, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.ucDayCourse1, 0, 1);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 220F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new Size(455, 623);
            this.tableLayoutPanel3.TabIndex = 5;
            // 
            // panleLinear1
            // 
            this.panleLinear1.Back = Color.Empty;
            this.panleLinear1.Color1 = Color.White;
            this.panleLinear1.Color2 = Color.Gainsboro;
            this.panleLinear1.CRoundStyle = PanleLinear.RoundStyle.Top;
            this.panleLinear1.Dock = DockStyle.Fill;
            this.panleLinear1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panleLinear1.Location = new Point(420, 0);
            this.panleLinear1.Margin = new Padding(0);
            this.panleLinear1.MatrixRound = 1;
            this.panleLinear1.Name = "panleLinear1";
            this.tableLayoutPanel3.SetRowSpan(this.panleLinear1, 2);
            this.panleLinear1.ShowBorder = false;
            this.panleLinear1.Size = new Size(35, 623);
            this.panleLinear1.TabIndex = 5;
            this.panleLinear1.UseLinear = true;
            // 
            // ucDayCourse1
            // 
            this.ucDayCourse1.BackColor = Color.White;
            this.ucDayCourse1.Dock = DockStyle.Fill;
            this.ucDayCourse1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.ucDayCourse1.Location = new Point(3, 223);
            this.ucDayCourse1.Name = "ucDayCourse1";
            this.ucDayCourse1.Padding = new Padding(18, 0, 0, 0);
            this.ucDayCourse1.Size = new Size(414, 397);
            this.ucDayCourse1.TabIndex = 6;
            // 
            // UCScheduleHome
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "UCScheduleHome";
            this.Size = new Size(923, 629);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
