/*
 * Asks what closing the main window should do, either exit or minimize to the system tray, and
 * whether to keep asking. The constructor loads captions from the frmClose string resources, then
 * shows two flags of the shared UserConfig in the radio buttons and the check box. Saving writes
 * the choices back into that same UserConfig object and persists it through the user-config DAO.
 * Cancelling leaves both untouched.
 */
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Global;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.Core.View
{
    using System;
    using System.Windows.Forms;

    public partial class FrmCloseDialog : FrmBaseBigMsgDlg
    {
        private StringDataHelper _resHelper;

        public FrmCloseDialog()
        {
            // Must come before SetBranchResource, which reads through _resHelper.
            // InitializeComponent must also run before it and before InitialForms, because both
            // write to the designer controls.
            ResHelper_Init();
            InitializeComponent();
            SetBranchResource();
            InitialForms();
            Disposed += FrmCloseDialog_Disposed;
        }

        /// <summary>
        /// 设置分支资源
        /// </summary>
        private void SetBranchResource()
        {
            chkShow.Text = _resHelper.GetStringValue("frmClose.chkShow.Text", "不再提示");
            btnCancel.Text = _resHelper.GetStringValue("frmClose.btnCancel.Text", "取消");
            btnSave.Text = _resHelper.GetStringValue("frmClose.btnSave.Text", "确定");
            gbButton.Text = _resHelper.GetStringValue("frmClose.gbButton.Text", "您点击了关闭按钮，您是想");
            rdoExit.Text = _resHelper.GetStringValue("frmClose.rdoExit.Text", "退出系统");
            rdoMin.Text = _resHelper.GetStringValue("frmClose.rdoMin.Text", "最小化到系统托盘区");
            Text = _resHelper.GetStringValue("frmClose.FrmClose.Text", "关闭提示"); 
        }

        void FrmCloseDialog_Disposed(object sender, EventArgs e)
        {
            ResHelper_Dispose();
        }

        #region 初始化资源文件的对象
        /// <summary>
        /// 初始化资源文件的对象
        /// </summary>
        private void ResHelper_Init()
        {
            _resHelper = new StringDataHelper("frmClose");
        }

        /// <summary>
        /// 资源文件Helper对象
        /// </summary>
        private void ResHelper_Dispose()
        {
            if (_resHelper != null) _resHelper.Dispose();
            _resHelper = null;
        }
        #endregion

        /// <summary>
        /// 初始化窗体内容
        /// </summary>
        private void InitialForms()
        {
            btnSave.SetDefaultButtonImage();
            btnCancel.SetDefaultButtonImage();

            // A true CloseTipMessageSetup means exit and false means minimize, so exactly one
            // radio button is checked when the dialog opens.
            if (GlobalVariant.Instance.UserConfig.CloseTipMessageSetup)
            {
                rdoExit.Checked = true; 
                rdoMin.Checked = false;
            }else{
                rdoExit.Checked = false;
                rdoMin.Checked = true; 
            }
            // The box holds the inverse of CloseMainFormShowTip: checked means stop showing this
            // prompt.
            chkShow.Checked = !GlobalVariant.Instance.UserConfig.CloseMainFormShowTip;
        }


        /// <summary>
        /// Closes without saving, so UserConfig keeps its earlier values.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
            DialogResult = DialogResult.Cancel;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The config is saved before DialogResult is set, so if persisting throws, no OK
            // result is assigned.
            SaveConfig();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 保存用户配置
        /// </summary>
        private void SaveConfig()
        {
            // Changes the shared global config in memory first, then persists the whole object.
            // The inversion of chkShow mirrors InitialForms.
            GlobalVariant.Instance.UserConfig.CloseTipMessageSetup = rdoExit.Checked;
            GlobalVariant.Instance.UserConfig.CloseMainFormShowTip = !chkShow.Checked;
            MyApp.Facade.DaoLayer().CreateUserConfigDao().SaveUserConfig(GlobalVariant.Instance.UserConfig);
        }

    }
}
