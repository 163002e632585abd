/*
 * Builds a vertical menu of panels, each holding one label, where selecting a panel records a
 * click time and invokes a global application command. The constructor order matters: the resource
 * helper is created before InitializeComponent and SetBranchResource fill in label texts and panel
 * visibility from it. Click timing is registered per panel, and then the Load handler is hooked.
 * On Load the visible panels are stacked and the parent form is shrunk for the hidden ones.
 * Disposal nulls the control fields, unhooks Load and releases the resource helper.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Book.CustomControl;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Global;
using DorlaTo.Common.Res;
using DorlaTo.Core.VModel;
using DorlaTo.Platform.Core.App;


namespace DorlaTo.Core.View
{
    public partial class UcSetupContextMenu : UcViewDesgin 
    {
        #region 判断是否屏蔽系统帮助菜单项

        /// <summary>
        /// Created in ResHelper_Init and set back to null in ResHelper_Dispose, so it only holds a
        /// value between construction and disposal.
        /// </summary>
        private StringDataHelper _resHelper;

        /// <summary>
        /// Each label text comes from a key under "frmMain" and falls back to the given literal.
        /// Both the help panel and the update panel take their visibility from the same
        /// "IsShowHelp" value, which defaults to true.
        /// </summary>
        private void SetBranchResource()
        {
            lblZhuXiao.Text = _resHelper.GetStringValue("frmMain.lblZhuXiao.Text", "注    销");
            lblBangZhu.Text = _resHelper.GetStringValue("frmMain.lblBangZhu.Text", "帮    助");
            lblSheZhi.Text = _resHelper.GetStringValue("frmMain.lblSheZhi.Text", "设    置");
            lblFanKui.Text = _resHelper.GetStringValue("frmMain.lblFanKui.Text", "反    馈");
            lblGuanYu.Text = _resHelper.GetStringValue("frmMain.lblGuanYu.Text", "关    于");
            lblUpdate.Text = _resHelper.GetStringValue("frmMain.lblUpdate.Text", "在线升级");


            fllBangZhu.Visible = _resHelper.GetValue<bool>("IsShowHelp", true);
            fllUpdate.Visible = _resHelper.GetValue<bool>("IsShowHelp", true);
        }

        private void ResHelper_Init()
        {
            _resHelper = new StringDataHelper("frmMain");
        }
        private void ResHelper_Dispose()
        {
            if (_resHelper != null) _resHelper.Dispose();
            _resHelper = null;
        }
        #endregion

        /// <summary>
        /// 设置界面内容
        /// </summary>
        private void Setresource()
        {
            SetBtnVisb();
        }

        private void SetBtnVisb()
        {

            //加载帮助资源
            fllBangZhu.Visible = GlobalVariant.Instance.ProductProject.Resource.SheZhiHelpe_IndexVisible;

        }
        /// <summary>
        /// ResHelper_Init must precede SetBranchResource, and InitializeComponent must precede
        /// every call that touches the panel fields; otherwise those calls would hit null.
        /// </summary>
        public UcSetupContextMenu(MainViewModel viewModel)
            : base(viewModel)
        {
            ResHelper_Init();
            InitializeComponent();
            SetBranchResource();
            RecordRegister();
            InitializeControl();
            this.Disposed += UcSetupContextMenu_Disposed;
        }

        /// <summary>
        /// Unhooking Load here keeps a later Load from running SetItemLocation against the panel
        /// fields that were just nulled.
        /// </summary>
        private void UcSetupContextMenu_Disposed(object sender, EventArgs e)
        {
            fllZhuXiao = null;
            lblZhuXiao = null;
            fllSeparator = null;
            lblBangZhu = null;
            fllSheZhi = null;
            lblSheZhi = null;
            fllBangZhu = null;
            fllFanKui = null;
            lblFanKui = null;
            fllGuanYu = null;
            lblGuanYu = null;
            fllUpdate = null;
            lblUpdate = null;
            Load -= UcSetupContextMenu_Load;
            ResHelper_Dispose();
        }

        /// <summary>
        /// Feedback is always hidden first. The loop then walks Controls in the order the designer
        /// added them, moving each visible one to a running point that grows by 7 for the separator
        /// and by 30 for the others. With everything else visible, the items sit at y 7, 37, 67,
        /// 97, the separator at 127 and logout at 134.
        /// </summary>
        private void SetItemLocation()
        {
            fllFanKui.Visible = false;
            Point pstLastLocation = new Point(0, 7);
            int visibleCount = 1;
            foreach (Control item in Controls)
            {
                if (item.Visible)
                {
                    item.Location = pstLastLocation;
                    if (item == fllSeparator)
                        pstLastLocation.Y += 7;
                    else
                        pstLastLocation.Y += 30;
                    visibleCount++;
                }
            }
            // Six visible items leave visibleCount at 7, so the form shrinks by (7-7+1)*30 = 30.
            // With help and update also hidden, four are visible, visibleCount is 5 and the form
            // shrinks by 90.
            this.ParentForm.Load += (a, b) =>
            {
                this.ParentForm.Height -= (7 - visibleCount + 1) * 30;
            };

        }
        
        /// <summary>
        /// The separator image is assigned in code, since the designer only sets its stretch
        /// layout.
        /// </summary>
        private void InitializeControl()
        {
            //图片设置
            fllSeparator.BackgroundImage = ImageResource.core_main_context_line;

            //事件注册
            Load += UcSetupContextMenu_Load;
        }

        void UcSetupContextMenu_Load(object sender, EventArgs e)
        {
            SetItemLocation();
        }

        protected override void OnInitializeBinding()
        {

        }


        /// <summary>
        /// 选中的菜单
        /// </summary>
        /// <param name="c">菜单</param>
        public void SelectedControl(Control c)
        {

            // The click is recorded before dispatch. Matching is by reference, so a control that
            // is none of the panels is recorded but invokes nothing.
            PerformClick(c);//记录点击
            if (fllSheZhi == c)
                MyApp.CommandService.GlobalInvoke(StandardCommands.AppSet.SheZhi, null);//显示设置
            else if (fllBangZhu == c)
                MyApp.CommandService.GlobalInvoke(StandardCommands.AppSet.BangZhu, null);//显示帮助
            else if (fllFanKui == c)
                MyApp.CommandService.GlobalInvoke(StandardCommands.AppSet.FanKui, null);//显示反馈
            else if (fllGuanYu == c)
                MyApp.CommandService.GlobalInvoke(StandardCommands.AppSet.GuanYu, null);//显示关于
            else if (fllZhuXiao == c)
                MyApp.CommandService.GlobalInvoke(StandardCommands.AppSet.ZhuXiao, null);//注销
            else if (fllUpdate == c)
                MyApp.CommandService.GlobalInvoke(StandardCommands.AppSet.OnlineUpdate, null);//在线升级
            

        }
        /// <summary>
        /// 注册事假记录埋点
        /// </summary>
        private void RecordRegister()
        {
            // PerformClick passes the control's Name, such as "fllSheZhi", rather than one of the
            // keys registered here.
            ButtonExtension.RegisterTimeRecord(fllSheZhi, "ctxSetupContextSheZhi");
            ButtonExtension.RegisterTimeRecord(fllBangZhu, "ctxSetupContextBangZhu");
            ButtonExtension.RegisterTimeRecord(fllFanKui, "ctxSetupContextFanKui");
            ButtonExtension.RegisterTimeRecord(fllGuanYu, "ctxSetupContextGuanYu");
            ButtonExtension.RegisterTimeRecord(fllZhuXiao, "ctxSetupContextZhuXiao");
            ButtonExtension.RegisterTimeRecord(fllUpdate, "ctxSetupContextUpdate");

        }
        public void PerformClick(Control c)
        {
            ButtonExtension.TimeRecordOnClick(c.Name);
        }
    }
}
