/*
 * Runs a login window over a LoginViewModel. The account combo box is filled from the view model's
 * repository, and the last used account is pre-filled. Account text, password and the two check
 * boxes are bound to view-model properties, and the login, register and activate commands are
 * bound to controls. The view model reports progress through its Logining and Logined events: the
 * first disables the login button, the second either closes the form with a DialogResult or shows
 * the error text and warning icon. Skin images and event subscriptions are set up in the
 * constructor and released again when the form is disposed.
 */
using DorlaTo.Core.VModel;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Controls.CustomCombox;
using DorlaTo.Common.Global;
using DorlaTo.Common.XmlHelper;
using DorlaTo.Model.Database;
using DorlaTo.Platform.Core.MVVM;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using DorlaTo.Platform.Core.App;
using System.Linq.Expressions;
using System.Windows.Forms;
using DorlaTo.Common.Res;
using DorlaTo.Common.Miscellaneous;
using DorlaTo.Common.Extension;
using log4net;
using DorlaTo.Platform.Util;
using DorlaTo.Common.CharHelper;
using DorlaTo.Book.CustomControl;

namespace DorlaTo.Core.View
{
    /// <summary>
    /// 本地回放登陆页面
    /// </summary>
    public partial class FrmLocalTeachLogin : LoginViewDesign
    {

        /// <summary>
        /// Shared "moduleCore" logger used for load, user selection, removal, close and minimize
        /// messages.
        /// </summary>
        private ILog _logger = LogManager.GetLogger("moduleCore");
        /// <summary>
        /// Win32 extended window style flag; CreateParams ORs it into ExStyle so the window is
        /// created topmost.
        /// </summary>
        private const int TOPMOST = 0x00000008;
        private System.Windows.Forms.Label lblError;

        private StateCombobox cmbAccount;
        private LinkLabel llbRegister;
        private ButtonEx btnLogin;
        private CheckBox chkPassword;
        private Label lblAccount;
        private PictureBox picImage;
        private LinkLabel llbPassword;
        private CheckBox chkAuto;
        private TextBox txtPassword;
        private Label lblPassword;
        private DorlaTo.Common.Controls.BorderPanel pnlPassword;
        private DorlaTo.Common.Controls.BorderPanel pnlAccount;

        /// <summary>
        /// 登陆背景
        /// </summary>
        protected Microsoft.Samples.CurvedPanel curvedPanel1;
        /// <summary>
        /// 自定义区域
        /// </summary>
        protected Microsoft.Samples.RegionBuilder regionBuilder1;
        private ImageButton picClose;
        private ImageButton picMin;
        private System.Windows.Forms.Button btnProxy;
        private LinkLabel llbActivie;
        private System.Windows.Forms.PictureBox pctError;
        private WeifenLuo.WinFormsUI.Controls.CustomToolStrip.UcToolStrip ucToolStrip1;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="vm"></param>
        public FrmLocalTeachLogin(LoginViewModel vm)
            : base(vm)
        {
            // Must run first, because every later call touches controls that only exist after the
            // designer code has created them.
            InitializeComponent();
            this.RecordRegister();
            // InitialForm runs before RegisterEvent, so the styling and images are in place before
            // the Load handler that fills the account list is attached.
            this.InitialForm();
            this.RegisterEvent();
            this.SetDoubleBuffer();
            SetProxyVisible();
        }

        private void SetProxyVisible()
        {
            // The proxy button is shown only when the "proxyEnable" app setting is true; a missing
            // key gives false, so the button stays hidden.
            btnProxy.Visible = ConfigAppSettingsHelper.GetInstance().GetBooleanValue("proxyEnable", false);
        }

        void FrmLoginView_Disposed(object sender, EventArgs e)
        {
            // Runs on the Disposed event: images are cleared first, then every handler added in
            // RegisterEvent is detached, including those on the view model.
            this.DisposeImage();
            this.RemoveEvent();
        }

        void FrmLoginView_Load(object sender, EventArgs e)
        {
            _logger.Info("显示登录窗体开始");
            btnLogin.BackColor = Color.FromArgb(90, 184, 238);
            btnLogin.BackColor = Color.FromArgb(240, 240, 240);
            llbRegister.Visible = false;
            this.Icon = Icon.FromHandle(DorlaTo.Common.Res.ImageResource.core_setup_logo.GetHicon());
            // The combo list must be filled before BindingLoginUser, which may then overwrite the
            // account text with the saved last account.
            BindingCombox();
            BindingLoginUser();
            lblError.Visible = false;
            lblError.Text = "";
            // The error label is cleared here because the designer gives it placeholder text;
            // focus goes to the account box once the splash screen is hidden.
            cmbAccount.SetFocus();
            DorlaTo.Platform.Core.App.Splash.Hide();
            _logger.Info("显示登录窗体完成");
        }

        /// <summary>
        /// 增加置顶
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters and only adds the topmost flag, so all other
                // styles from LoginViewDesign are kept.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= TOPMOST;
                return cp;
            }
        }

        /// <summary>
        /// 不能激活窗体
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get
            {
                // Returning true lets the form be shown without taking keyboard focus from the
                // active window.
                return true;
            }
        }

        protected virtual void ShowTopMost()
        {
            // A minimized window is restored first, otherwise setting Visible would leave it on
            // the taskbar only.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            this.Visible = true;
            // Turning TopMost on and then restoring the old value lifts the window to the front of
            // the z-order without changing its lasting topmost setting.
            bool top = TopMost;
            this.TopMost = true;
            this.TopMost = top;
        }

        protected override void WndProc(ref Message m)
        {
            // The custom WM_SHOWME message brings this window forward; it is consumed here and not
            // passed to the base WndProc, while every other message goes to the base as usual.
            if (m.Msg == NativeMethods.WM_SHOWME)
            {
                ShowTopMost();
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        protected override void OnInitializeBinding()
        {
            // The combo box gets the view model first, then its TextValue is tied to Account;
            // password, auto-login and remember-password are tied to the matching properties the
            // same way.
            cmbAccount.SetBinding(this.ViewModel);
            ViewModel.Bind(cmbAccount, t => t.TextValue, vm => vm.Account);
            ViewModel.Bind(txtPassword, t => t.Text, vm => vm.Password);
            ViewModel.Bind(chkAuto, t => t.Checked, vm => vm.Auto);
            ViewModel.Bind(chkPassword, t => t.Checked, vm => vm.RemberPassword);
        }

        protected override void OnInitializeCommands()
        {
            CommandManager.Bind(ViewModel.loginClick, btnLogin);
            CommandManager.Bind(ViewModel.registerClick, llbRegister);
            // Forgotten-password is a plain click handler, not a view-model command; it opens the
            // URL stored under the "alvoriozhaimima" setting.
            this.llbPassword.Click += llbPassword_Click;
            CommandManager.Bind(ViewModel.activieClick, llbActivie);
        }

        void llbPassword_Click(object sender, EventArgs e)
        {
            Process.Start(ConfigAppSettingsHelper.GetInstance().GetStringValue("alvoriozhaimima", ""));
        }

        #region 控件初始化

        /// <summary>
        /// 双缓冲
        /// </summary>
        private void SetDoubleBuffer()
        {
            // All four styles together make the form paint only in WM_PAINT into an off-screen
            // buffer, which reduces flicker over the curved, image-filled background.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        private void InitialForm()
        {
            // In the designer nothing past the designer layout is applied, so resource loading and
            // resizing are skipped there.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            this.InitialImage();
            pnlButtons.Visible = false;
            lblTitle.Visible = true;
            lblTitle.Text = @"LanvoTia3.0 学生端";
            cmbAccount.DropDownHeight = 150;
            cmbAccount.ItemHeight = 26;
            cmbAccount.ItemPadding = new Padding(2, 1, 2, 1);
            cmbAccount.SelectItemHeight = 36;
            cmbAccount.SelectColor = Color.FromArgb(2, 138, 224);
            // Setting OwnerControl to the bordered account panel relates the drop-down list to
            // that panel.
            cmbAccount.OwnerControl = pnlAccount;
            this.Size = new Size(460, 310);
            lblTitle.BackColor = Color.FromArgb(52, 140, 210);
            btnLogin.BackColor = Color.FromArgb(40, 133, 207);
            llbPassword.LinkColor = llbPassword.ForeColor = llbRegister.LinkColor = llbRegister.ForeColor = llbActivie.LinkColor = llbActivie.ForeColor = Color.White;
            lblTitle.Text = @"LanvoTia3.0 教师端";
            // The final title is the "教师端" text passed through TitleHelper.ReviseTitle; the
            // earlier assignments are overwritten.
            lblTitle.Text = TitleHelper.ReviseTitle(lblTitle.Text);
        }

        /// <summary>
        /// 绑定下拉框
        /// </summary>
        private void BindingCombox()
        {
            // Every stored user is added, with no filter: a null criteria is passed to the
            // repository.
            foreach (app_user user in this.ViewModel.Repository.GetUsersByCriteria(null))
            {
                // The account is cut at its first dot, for example "li.school" becomes "li". This
                // changes the app_user object itself, and the same object is stored as the item's
                // tag.
                if (user.account.Contains("."))
                {
                    user.account = user.account.Substring(0, user.account.IndexOf("."));
                }
                cmbAccount.AddItem(user.id, user.Image, user.account, user);
            }
        }

        /// <summary>
        /// 绑定登陆账号
        /// </summary>
        private void BindingLoginUser()
        {
            // The globally logged-in user wins. Only when there is none are the two check boxes
            // enabled and the view model's last login user used instead. If both are null, nothing
            // is filled in.
            app_user user = GlobalVariant.Instance.User;
            if (user == null)
            {
                chkAuto.Enabled = true;
                chkPassword.Enabled = true;
                user = this.ViewModel.LastLogingUser;
                if (user == null) return;
            }
            BindingLoginUser(user);
        }

        /// <summary>
        /// 保存登录过的账户列表
        /// </summary>
        private void SaveLastAccount()
        {
            // Stores the account that just logged in, so the next BindingLoginUser call can
            // pre-fill it; this is skipped when no system config is loaded.
            if (GlobalVariant.Instance.SystemConfig != null)
                GlobalVariant.Instance.SystemConfig.LastLoginUserAccount = ViewModel.Account;
        }

        /// <summary>
        /// 绑定账号
        /// </summary>
        /// <param name="user">app_user</param>
        private void BindingLoginUser(app_user user)
        {
            if (user == null) return;
            // The saved last account text wins over the passed user's account. The user's own
            // account is used only when the saved text is null or empty, while picture, check
            // boxes and password still come from the passed user.
            if (GlobalVariant.Instance.SystemConfig != null)
                cmbAccount.TextValue = GlobalVariant.Instance.SystemConfig.LastLoginUserAccount;
            if (string.IsNullOrEmpty(cmbAccount.TextValue))
                cmbAccount.TextValue = user.account;
            picImage.SetImage(t => t.Image, user.Image);
            // The stored flags are database longs; FromDatabaseLong turns them into booleans. A
            // check box is only ever set to true here, never cleared.
            if (user.auto_login.FromDatabaseLong())
            {
                chkAuto.Checked = true;
            }
            if (user.remember_password.FromDatabaseLong())
            {
                // The password is decrypted only when the user chose to remember it, and it is
                // then placed in the bound password box.
                txtPassword.Text = LoginViewModel.DecropyPassword(user.password);
                chkPassword.Checked = true;
            }
        }

        #endregion

        #region 事件

        void ViewModel_Logined(string obj)
        {
            // Logined can be raised off the UI thread; in that case, with a valid handle, the call
            // is re-queued on the UI thread through BeginInvoke and this invocation does nothing
            // else.
            if (this.GetValidlHandle() && this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(ViewModel_Logined), obj);
            }
            else
            {
                this.pctError.Visible = false;
                this.pctError.SetImage(p => p.Image, null);
                // The string result picks the branch: "cancel" closes with Cancel, "ok" closes
                // with OK, and any other value is treated as a failure and shows
                // ViewModel.ErrorMessage with the warning icon.
                if (obj == "cancel")
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
                else if (obj == "ok")
                {
                    DialogResult = DialogResult.OK;
                    Close();
                    // After closing with OK, the splash screen is started, the view model is told
                    // to show its splash, and the account is saved as the last login.
                    DorlaTo.Platform.Core.App.Splash.Start();
                    ViewModel.ShowSplash();
                    SaveLastAccount();
                }
                else
                {
                    lblError.Visible = true;
                    lblError.Text = ViewModel.ErrorMessage;
                    this.pctError.Visible = true;
                    this.pctError.SetImage(p => p.Image, ImageResource.core_login_warn);
                }
                // Reached on every outcome, so the button disabled in ViewModel_Logining is always
                // enabled again.
                btnLogin.Enabled = true;
            }
        }

        void ViewModel_Logining(string obj)
        {
            // Disabling the button keeps a second login from starting while one is still running;
            // the old error text is hidden at the same time.
            btnLogin.Enabled = false;
            lblError.Visible = false;
            lblError.Text = "";
        }

        void cmbAccount_ItemSelectedChanging(object sender, ComboItemEvnetArgs e)
        {
            // Each combo item's tag holds the app_user added in BindingCombox. The password is
            // cleared first, so a user without a remembered password never inherits the previous
            // one.
            app_user user = (app_user)e.Tag;
            txtPassword.Text = "";
            cmbAccount.TextValue = user.account;
            chkAuto.Checked = user.auto_login.FromDatabaseLong();
            chkPassword.Checked = user.remember_password.FromDatabaseLong();
            picImage.SetImage(t => t.Image, user.Image);
            if (chkPassword.Checked)
            {
                txtPassword.Text = LoginViewModel.DecropyPassword(user.password);
            }
            _logger.InfoFormat("选择用户:{0}", user.account);
        }

        void cmbAccount_TextChanging(object sender, EventArgs e)
        {
            // When the account text is emptied, the picture falls back to the default Image of a
            // fresh app_user and the password is cleared.
            if (cmbAccount.TextValue.Length == 0)
            {
                picImage.SetImage(t => t.Image, (new app_user()).Image);
                txtPassword.Text = "";
            }
        }

        void cmbAccount_ItemRemoved(object sender, ComboItemEvnetArgs e)
        {
            app_user user = (app_user)e.Tag;
            try
            {
                // A failed removal only shows the exception message in the error label. The text
                // reset and the log line below still run.
                this.ViewModel.RemoveUser(user);
            }
            catch (Exception ex)
            {
                lblError.Visible = true;
                lblError.Text = ex.Message;
            }
            // If the removed user is the one currently shown, the account, password and picture
            // are reset to the default person image.
            if (user.account == cmbAccount.TextValue)
            {
                cmbAccount.TextValue = "";
                txtPassword.Text = "";
                picImage.SetImage(t => t.Image, ImageResource.core_login_people_1);
            }
            _logger.InfoFormat("删除用户:{0}", user.account);
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            _logger.InfoFormat("退出应用程序");
            // Closing with Cancel tells the caller that no login took place.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void picMin_Click(object sender, EventArgs e)
        {
            _logger.InfoFormat("最小化登录窗体");
            this.WindowState = FormWindowState.Minimized;
        }

        #endregion

        /// <summary>
        /// 按钮增加事件记录
        /// </summary>
        private void RecordRegister()
        {
            // Registers time records for the form's lifetime and for the login and close buttons
            // under fixed names.
            this.FormLifeRecord("FrmLogin");
            btnLogin.RegisterTimeRecord("btnLoginEnable");
            picClose.RegisterTimeRecord("btnLoginCancel");
        }

        /// <summary>
        /// 初始化图片
        /// </summary>
        private void InitialImage()
        {
            DebugString("加载login图片资源");
            // The background is chosen by the branch type name. Any value other than the three
            // listed leaves the panel's FillImage as the designer left it.
            switch (XMlHelperForVType.Instance.BranchType.ToString())
            {
                case "belrotro":
                    curvedPanel1.SetImage(t => t.FillImage, ImageResource.belrotro_tbj);
                    break;
                case "common":
                    curvedPanel1.SetImage(t => t.FillImage, ImageResource.core_login_bj);
                    break;
                case "gardetro":
                    curvedPanel1.SetImage(t => t.FillImage, ImageResource.Gardetro_Tbg);
                    break;
            }
            this.picImage.SetImage(t => t.Image, ImageResource.core_login_people_1);
            this.picClose.SetImage(t => t.NormalImage, ImageResource.core_login_close_up);
            this.picClose.SetImage(t => t.PushedImage, ImageResource.core_login_close_down);
            this.picClose.SetImage(t => t.HoverImage, ImageResource.core_login_close_over);
            this.picMin.SetImage(t => t.NormalImage, ImageResource.core_login_min_up);
            this.picMin.SetImage(t => t.PushedImage, ImageResource.core_login_min_down);
            this.picMin.SetImage(t => t.HoverImage, ImageResource.core_login_min_over);

            this.btnLogin.SetImage(t => t.NormalImage, ImageResource.core_login_login_up);
            this.btnLogin.SetImage(t => t.DownImage, ImageResource.core_login_login_down);
            this.btnLogin.SetImage(t => t.HoverImage, ImageResource.core_login_login_over);
            this.btnLogin.SetImage(t => t.SelectedImage, ImageResource.core_login_login_up);

            this.cmbAccount.SetImage(t => t.CloseHosverImage, ImageResource.core_login_cmb_close_down);
            this.cmbAccount.SetImage(t => t.CloseNormalImage, ImageResource.core_login_cmb_close_down);
            this.cmbAccount.SetImage(t => t.DropDownHosverImage, ImageResource.core_login_cmb_drop_over);
            this.cmbAccount.SetImage(t => t.DropDownNormalImage, ImageResource.core_login_cmb_drop_up);
            this.cmbAccount.SetImage(t => t.DropDownUpImage, ImageResource.core_login_cmb_drop_up);
            // Moves the combo box's drop-down arrow to x = 300 and keeps its current vertical
            // position.
            this.cmbAccount.picDropDown.Location = new Point(300, this.cmbAccount.picDropDown.Location.Y);
        }

        /// <summary>
        /// 释放图片
        /// </summary>
        private void DisposeImage()
        {
            DebugString("释放login图片资源");
            // Each image slot set in InitialImage is set back to null here.
            this.curvedPanel1.SetImage(t => t.FillImage, null);
            this.picImage.SetImage(t => t.Image, null);

            this.picClose.SetImage(t => t.NormalImage, null);
            this.picClose.SetImage(t => t.PushedImage, null);
            this.picClose.SetImage(t => t.HoverImage, null);
            this.picMin.SetImage(t => t.NormalImage, null);
            this.picMin.SetImage(t => t.PushedImage, null);
            this.picMin.SetImage(t => t.HoverImage, null);
            this.btnLogin.SetImage(t => t.NormalImage, null);
            this.btnLogin.SetImage(t => t.DownImage, null);
            this.btnLogin.SetImage(t => t.HoverImage, null);
            this.btnLogin.SetImage(t => t.SelectedImage, null);
            this.cmbAccount.SetImage(t => t.CloseHosverImage, null);
            this.cmbAccount.SetImage(t => t.CloseNormalImage, null);
            this.cmbAccount.SetImage(t => t.DropDownHosverImage, null);
            this.cmbAccount.SetImage(t => t.DropDownNormalImage, null);
            this.cmbAccount.SetImage(t => t.DropDownUpImage, null);
        }

        private void RegisterEvent()
        {
            // Each handler added here is removed with a matching line in RemoveEvent; a new
            // handler must get its pair there, or the view model keeps a reference to the disposed
            // form.
            ViewModel.Logining += new Action<string>(ViewModel_Logining);
            ViewModel.Logined += new Action<string>(ViewModel_Logined);
            this.picClose.Click += new EventHandler(picClose_Click);
            this.picMin.Click += new EventHandler(picMin_Click);
            cmbAccount.ItemSelectedChanging += new EventHandler<ComboItemEvnetArgs>(cmbAccount_ItemSelectedChanging);
            cmbAccount.ItemRemoved += new EventHandler<ComboItemEvnetArgs>(cmbAccount_ItemRemoved);
            cmbAccount.TextContentChanged += new EventHandler(cmbAccount_TextChanging);
            this.Load += new EventHandler(FrmLoginView_Load);
            this.Disposed += new EventHandler(FrmLoginView_Disposed);
        }

        private void RemoveEvent()
        {
            // New delegates built from the same method and target compare equal, so these -= lines
            // remove the handlers added in RegisterEvent.
            ViewModel.Logining -= new Action<string>(ViewModel_Logining);
            ViewModel.Logined -= new Action<string>(ViewModel_Logined);
            this.picClose.Click -= new EventHandler(picClose_Click);
            this.picMin.Click -= new EventHandler(picMin_Click);
            cmbAccount.ItemSelectedChanging -= new EventHandler<ComboItemEvnetArgs>(cmbAccount_ItemSelectedChanging);
            cmbAccount.ItemRemoved -= new EventHandler<ComboItemEvnetArgs>(cmbAccount_ItemRemoved);
            cmbAccount.TextContentChanged -= new EventHandler(cmbAccount_TextChanging);
            this.Load -= new EventHandler(FrmLoginView_Load);
            this.Disposed -= new EventHandler(FrmLoginView_Disposed);
        }

        private static void DebugString(string str)
        {
        }

        /// <summary>
        /// 代理设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
        }
    }
}
