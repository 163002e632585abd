/*
 * Runs the login window on top of its designer layout and a LoginViewModel. The constructor builds
 * the controls, applies branch-specific images, titles and offsets, and wires events. Load then
 * fills the account combobox from the repository and prefills the last user. Account, password and
 * both checkboxes are bound to view-model properties, while the login, register and activation
 * links fire view-model commands. The view model reports progress through Logining and Logined:
 * the first disables the login button, and the second either closes the form with OK or Cancel or
 * shows the error text. Disposal clears the images and detaches the handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using DorlaTo.Core.VModel;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Model.Database;
using DorlaTo.Common.Miscellaneous;
using DorlaTo.Common.Extension;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.XmlHelper;
using DorlaTo.Common.Global;
using DorlaTo.Common.Controls.CustomCombox;
using DorlaTo.Common.Res;
using DorlaTo.Platform.Util;
using DorlaTo.Platform;
using log4net;
using DorlaTo.Book.CustomControl;


namespace DorlaTo.Core.View
{
    public partial class FrmLoginView : LoginViewDesign
    {
        /// <summary>
        /// Writes to the shared "moduleCore" logger, so load, selection and removal messages land
        /// with the rest of that module's log.
        /// </summary>
        ILog _logger = log4net.LogManager.GetLogger("moduleCore");
        /// <summary>
        /// OR-ed into the extended window style in CreateParams, so it applies whenever the window
        /// handle is created.
        /// </summary>
        private const int TOPMOST = 0x00000008;
        /// <summary>
        /// Stays null unless a branch title variant calls ShowPasswordMsg, which is why
        /// BindingLoginUser checks it before use.
        /// </summary>
        private Label lblpasswordmsg = null;
        /// <summary>
        /// InitialForm runs the branch title method once, which resizes the fields in the alvorio
        /// branches; Setresource then shifts the controls by Point_login.
        /// </summary>
        public FrmLoginView(LoginViewModel vm)
            : base(vm)
        {
            // Designer controls must exist before any later step reads, moves or recolors them.
            InitializeComponent();
            // Registers the form and its login and close buttons under fixed record keys before
            // any handler is attached.
            RecordRegister();
            // Because InitialForm runs first, the Point_login shift stacks on any branch change:
            // llbPassword, designed at X 367, becomes 387 in the alvorio variants, and with a
            // Point_login of 10 it ends at 377.
            InitialForm();
            // Load and Disposed are attached here, before the form can be shown; without this,
            // FrmLoginView_Load would never run.
            RegisterEvent();
            SetDoubleBuffer();
            // Overrides the designer's hidden proxy button; a missing proxyEnable key keeps it
            // hidden.
            SetProxyVisible();
            Setresource();
        }
        /// <summary>
        /// 是否显示代理
        /// </summary>
        private void SetProxyVisible()
        {
            ///读取配置文件是否启用代理
            this.btnProxy.Visible = ConfigAppSettingsHelper.GetInstance().GetBooleanValue("proxyEnable", false);
        }
        /// <summary>
        /// Teardown counterpart of InitialImage and RegisterEvent: the images are cleared first,
        /// then every handler is detached, including this one.
        /// </summary>
        void FrmLoginView_Disposed(object sender, EventArgs e)
        {
            DisposeImage();
            RemoveEvent();
        }
        void FrmLoginView_Load(object sender, EventArgs e)
        {
            _logger.Info("显示登录窗体开始");
            btnLogin.BackColor = Color.FromArgb(90, 184, 238);
            // The second assignment wins, so the button ends with the same darker blue InitialForm
            // set.
            btnLogin.BackColor = Color.FromArgb(40, 133, 207);

            llbRegister.Visible = false;
            // The form icon is made from the setup logo bitmap through an icon handle.
            this.Icon = Icon.FromHandle(ImageResource.core_setup_logo.GetHicon());
            // The list is filled before BindingLoginUser writes the last account into the combobox
            // text.
            BindingCombox();
            // In the alvorio branches this relies on lblpasswordmsg already existing to show the
            // password placeholder.
            BindingLoginUser();
            // Clears the designer's sample error text, so nothing shows until a login fails.
            this.lblError.Visible = false;
            this.lblError.Text = "";
            cmbAccount.SetFocus();
            // The splash closes only after the form is filled, and then the form is raised to the
            // front.
            ViewModel.HideSplash();
            ShowTopMost();
           
            _logger.Info("显示登录窗体完成");
        }
      

        /// <summary>
        /// Adds the TOPMOST bit to the extended style each time the handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;

                cp.ExStyle |= TOPMOST;
                return cp;
            }
        }
        /// <summary>
        /// Returning true lets the form appear without taking activation from the window that
        /// currently has it.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Restores a minimized form and shows it. It then sets TopMost and at once puts back the
        /// prior value; the toggle lifts the window to the front but leaves its TopMost setting
        /// unchanged.
        /// </summary>
        protected virtual void ShowTopMost()
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            this.Visible = true;
            bool isTopMost = this.TopMost;
            this.TopMost = true;
            this.TopMost = isTopMost;
        }
        /// <summary>
        /// A WM_SHOWME message raises this form and is not passed to the base handler; all other
        /// messages pass through unchanged.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == NativeMethods.WM_SHOWME)
            {
                ShowTopMost();
                return;
            }

            base.WndProc(ref m);
        }
        /// <summary>
        /// 设置资源
        /// </summary>
        private void Setresource()
        {
            SetBtnVisb();
        }
        /// <summary>
        /// 是否显示
        /// </summary>
        private void SetBtnVisb()
        {
            // One product flag shows or hides the avatar and the activation link together;
            // llbRegister sits at the same spot and is kept hidden, so the two links never
            // overlap.
            bool ishow = GlobalVariant.Instance.ProductProject.Resource.HeadIco_login;
            //表头小图与激活帐号
            this.picImage.Visible = ishow;
            this.llbActivie.Visible = ishow;
            // Seven fields move left by Point_login and keep their Y. Zero leaves the designed
            // layout, and a negative value moves them right. The shift works on current positions,
            // so it must happen only once per form.
            lblAccount.Location = new Point(lblAccount.Location.X - GlobalVariant.Instance.ProductProject.Resource.Point_login, lblAccount.Location.Y);
            lblPassword.Location = new Point(lblPassword.Location.X - GlobalVariant.Instance.ProductProject.Resource.Point_login, lblPassword.Location.Y);
            pnlAccount.Location = new Point(pnlAccount.Location.X - GlobalVariant.Instance.ProductProject.Resource.Point_login, pnlAccount.Location.Y);
            pnlPassword.Location = new Point(pnlPassword.Location.X - GlobalVariant.Instance.ProductProject.Resource.Point_login, pnlPassword.Location.Y);
            llbPassword.Location = new Point(llbPassword.Location.X - GlobalVariant.Instance.ProductProject.Resource.Point_login, llbPassword.Location.Y);
            chkAuto.Location = new Point(chkAuto.Location.X - GlobalVariant.Instance.ProductProject.Resource.Point_login, chkAuto.Location.Y);
            chkPassword.Location = new Point(chkPassword.Location.X - GlobalVariant.Instance.ProductProject.Resource.Point_login, chkPassword.Location.Y);
            // ColorTranslator.FromHtml parses the resource strings, so they take HTML forms such
            // as "#RRGGBB" or a named color; this replaces the white InitialForm gave the link.
            this.llbPassword.ForeColor = System.Drawing.ColorTranslator.FromHtml(GlobalVariant.Instance.ProductProject.Resource.lblPasswordColor_login);
            this.llbPassword.LinkColor = System.Drawing.ColorTranslator.FromHtml(GlobalVariant.Instance.ProductProject.Resource.lblPasswordColor_login);


            // Both input panels take one border color, replacing the designer's two slightly
            // different blues.
            this.pnlAccount.BorderColor = System.Drawing.ColorTranslator.FromHtml(GlobalVariant.Instance.ProductProject.Resource.bordaccountColor_login);
            this.pnlPassword.BorderColor = System.Drawing.ColorTranslator.FromHtml(GlobalVariant.Instance.ProductProject.Resource.bordaccountColor_login);
        }
        /// <summary>
        /// 显示找回密码
        /// </summary>
        private void ShowZhaoMIMaMethod()
        {
            // The name passed is the prefix shared by ShowZhaoMIMa and its suffixed variants
            // below, and InvokeBranchMethod decides which one runs. Two of the variants bind the
            // passwordClick command, while the alvorio ones attach the local click handler.
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "ShowZhaoMIMa");
        }
        /// <summary>
        /// 显示找回密码
        /// </summary>
        private void ShowZhaoMIMa()
        {
            //找回密码
            CommandManager.Bind(ViewModel.passwordClick, llbPassword, "Click");
        }
        /// <summary>
        /// 显示找回密码
        /// </summary>
        private void ShowZhaoMIMa_belrotro()
        {
            //找回密码
            CommandManager.Bind(ViewModel.passwordClick, llbPassword, "Click");
        }
        /// <summary>
        /// 找回密码事件
        /// </summary>
        private void ShowZhaoMIMa_alvorioselftest()
        {
            // Here the link launches a configured target instead of running a view-model command.
            llbPassword.Click += llbPassword_Click;
        }
        /// <summary>
        /// 找回密码事件
        /// </summary>
        private void ShowZhaoMIMa_alvorioteachtest()
        {
            llbPassword.Click += llbPassword_Click;
        }
        /// <summary>
        /// Starts whatever the alvoriozhaimima setting holds through the shell.
        /// </summary>
        void llbPassword_Click(object sender, EventArgs e)
        {
            //忘记密码
            System.Diagnostics.Process.Start(ConfigAppSettingsHelper.GetInstance().GetStringValue("alvoriozhaimima", ""));
        }
        /// <summary>
        /// 加载title的方法
        /// </summary>
        private void setTitleMethod()
        {
            // Same dispatch as ShowZhaoMIMaMethod, for setTitle and its suffixed variants. It runs
            // inside InitialForm, between the default title and ReviseTitle.
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "setTitle");
        }
        /// <summary>
        /// 设置title
        /// </summary>
        private void setTitle()
        {
            // Only the "gardetro" branch gets its own title; every other branch type falls to the V4
            // title.
            if (XMlHelperForVType.Instance.BranchType.ToString() == "gardetro")
            {
                // The caption and the custom title label are set together, so the taskbar and the
                // header match.
                lblTitle.Text = "星河优课智慧教学系统";
                this.Text = "星河优课智慧教学系统";
            }
            else
            {
                lblTitle.Text = "优课智慧教学系统V4";
                this.Text = "优课智慧教学系统V4";
            }
        }
        /// <summary>
        /// 仅教学测评分支登录时显示
        /// </summary>
        private void setTitle_alvorioteachtest()
        {
            lblTitle.Text = "优课教学测评系统";
            this.Text = "优课教学测评系统";
            // With the labels hidden, the fields carry their own hint text: the combobox content
            // and the password placeholder.
            lblAccount.Visible = false;
            lblPassword.Visible = false;
            cmbAccount.content = "账号";
            this.pnlAccount.BackColor = Color.White;
            this.pnlPassword.BackColor = Color.White;
            this.txtPassword.BackColor = Color.White;
            this.cmbAccount.BackColor = Color.White;
            // Each panel widens by 40, from 160 to 200, while the combobox and the textbox grow by
            // 20 each (156 to 176 at designer size), and the password link moves right by 20.
            this.pnlAccount.Size = new Size(200, 26);
            this.pnlPassword.Size = new Size(200, 26);
            this.cmbAccount.Width = this.cmbAccount.Width + 20;
            this.txtPassword.Width = this.txtPassword.Width + 20;
            this.llbPassword.Location = new Point(llbPassword.Location.X + 20, llbPassword.Location.Y);
            // Must follow the widening, because the placeholder takes its size from the combobox.
            ShowPasswordMsg();
        }
        /// <summary>
        /// Same layout as the teach-test variant; the two bodies differ only in the title text.
        /// </summary>
        private void setTitle_alvorioselftest()
        {
            lblTitle.Text = "优课学习自测系统";
            this.Text = "优课学习自测系统";
            lblAccount.Visible = false;
            lblPassword.Visible = false;
            cmbAccount.content = "账号";
            this.pnlAccount.BackColor = Color.White;
            this.pnlPassword.BackColor = Color.White;
            this.txtPassword.BackColor = Color.White;
            this.cmbAccount.BackColor = Color.White;
            this.pnlAccount.Size = new Size(200, 26);
            this.pnlPassword.Size = new Size(200, 26);
            this.cmbAccount.Width = this.cmbAccount.Width + 20;
            this.txtPassword.Width = this.txtPassword.Width + 20;
            this.llbPassword.Location = new Point(llbPassword.Location.X + 20, llbPassword.Location.Y);
            ShowPasswordMsg();
        }
        private void ShowPasswordMsg()
        {
            // Created at run time inside pnlPassword, so it exists only for the variants that call
            // this.
            lblpasswordmsg = new Label();
            lblpasswordmsg.AutoSize = false;
            lblpasswordmsg.Visible = false;
            // Sized from the widened combobox; at the designer's 22 px height this gives 176 by
            // 17.
            lblpasswordmsg.Size = new Size(cmbAccount.Width, cmbAccount.Height - 5);
            lblpasswordmsg.Text = "密码";
            lblpasswordmsg.Font = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel);
            lblpasswordmsg.ForeColor = Color.FromArgb(184, 184, 184);
            // Sits at (1, 6) inside the password panel, near the textbox at (3, 9) that it stands
            // in for.
            lblpasswordmsg.Location = new Point(1, 6);
            lblpasswordmsg.Click += lblpasswordmsg_Click;
            this.pnlPassword.Controls.Add(this.lblpasswordmsg);
            // Both handlers apply the same rule. TextChanged also fires for text set by code, so a
            // prefilled or cleared password updates the placeholder too.
            txtPassword.TextChanged += txtPassword_TextChanged;
            txtPassword.LostFocus += txtPassword_LostFocus;
        }

        /// <summary>
        /// Trim makes a whitespace-only password count as empty: for "   " the placeholder shows
        /// and the textbox hides, though its text stays.
        /// </summary>
        void txtPassword_LostFocus(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPassword.Text.Trim()))
            {
                lblpasswordmsg.Visible = true;
                txtPassword.Visible = false;
            }
            else
            {
                txtPassword.Visible = true;
                lblpasswordmsg.Visible = false;
            }
        }

        void txtPassword_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPassword.Text.Trim()))
            {
                lblpasswordmsg.Visible = true;
                txtPassword.Visible = false;
            }
            else
            {
                txtPassword.Visible = true;
                lblpasswordmsg.Visible = false;
            }

        }

        /// <summary>
        /// Brings a hidden textbox back, so the user can type a password after the placeholder was
        /// shown.
        /// </summary>
        void lblpasswordmsg_Click(object sender, EventArgs e)
        {
            lblpasswordmsg.Visible = false;
            txtPassword.Visible = true;
        }
        /// <summary>
        /// The combobox binds to the view model first. Then its TextValue, not Text, is tied to
        /// Account, and the textbox and checkboxes are tied to Password, Auto and RemberPassword.
        /// </summary>
        protected override void OnInitializeBinding()
        {
            cmbAccount.SetBinding(ViewModel);
            ViewModel.Bind(cmbAccount, c => c.TextValue, vm => vm.Account);
            ViewModel.Bind(txtPassword, c => c.Text, vm => vm.Password);
            ViewModel.Bind(chkAuto, c => c.Checked, vm => vm.Auto);
            ViewModel.Bind(chkPassword, c => c.Checked, vm => vm.RemberPassword);
        }
        protected override void OnInitializeCommands()
        {
            // Login and register go straight to commands, but the password link goes through the
            // branch dispatch. In the alvorio variants passwordClick is never bound to it.
            // llbActivie is bound whether or not SetBtnVisb shows it.
            CommandManager.Bind(ViewModel.loginClick, btnLogin, "Click");
            CommandManager.Bind(ViewModel.registerClick, llbRegister, "Click");

            ShowZhaoMIMaMethod();
            CommandManager.Bind(ViewModel.activieClick, llbActivie, "Click");
        }
        private void SetDoubleBuffer()
        {
            // Together these styles make the form paint through one off-screen buffer and skip the
            // separate background erase.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
        }
        private void InitialForm()
        {
            // In the designer this returns early, so no images, branch titles or combobox settings
            // are applied there.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            InitialImage();
            this.pnlButtons.Visible = false;
            lblTitle.Visible = true;
            // Run-time combobox settings replace the designer's: drop-down height 300 becomes 150,
            // item height 30 becomes 26, and selected item height 0 becomes 36.
            cmbAccount.DropDownHeight = 150;
            cmbAccount.ItemHeight = 26;
            cmbAccount.ItemPadding = new Padding(2, 1, 2, 1);
            cmbAccount.SelectItemHeight = 36;
            cmbAccount.SelectColor = Color.FromArgb(2, 138, 224);
            cmbAccount.OwnerControl = this.pnlAccount;
            // The outer size is 460 by 310, against the designer's 452 by 300 client size.
            this.Size = new Size(460, 310);
            lblTitle.BackColor = Color.FromArgb(52, 140, 210);
            btnLogin.BackColor = Color.FromArgb(40, 133, 207);
            // All three links turn white; SetBtnVisb later recolors llbPassword from the product
            // resource.
            llbActivie.LinkColor = llbActivie.ForeColor = llbRegister.LinkColor = llbRegister.ForeColor = llbPassword.ForeColor = llbPassword.LinkColor = Color.White;
            // Default title, kept only if the branch method leaves it; ReviseTitle then adjusts
            // whatever text ends up here.
            this.lblTitle.Text = "LanvoTia3.0 教师端";
            setTitleMethod();
            this.lblTitle.Text = TitleHelper.ReviseTitle(this.lblTitle.Text);

        }
        private void BindingCombox()
        {
            // Passes null criteria to GetUsersByCriteria and copies the result into a list before
            // the loop.
            IList<app_user> users = new List<app_user>(this.ViewModel.Repository.GetUsersByCriteria(null));
            foreach (app_user user in users)
            {
                // The account is cut at its first dot on the user object itself, so selection and
                // removal later see the same short value: "abc.def" becomes "abc", and ".abc"
                // becomes an empty string.
                if (user.account.Contains("."))
                {
                    user.account = user.account.Substring(0, user.account.IndexOf("."));
                }
                // The user object is added with its item; the selection and removal handlers cast
                // it back from the event's Tag.
                cmbAccount.AddItem(user.id, user.Image, user.account, user, null, null);
            }
        }
        private void BindingLoginUser()
        {
            app_user user = GlobalVariant.Instance.User;

            // With no signed-in user, both checkboxes are enabled and the view model's last login
            // user is tried instead.
            if (user == null)
            {
                chkAuto.Enabled = true;
                chkPassword.Enabled = true;
                user = this.ViewModel.LastLogingUser;
                // With no user at all, only the placeholder is updated, and only when it exists
                // and the password is blank.
                if (user == null)
                {
                    if (lblpasswordmsg != null)
                    {
                        if (string.IsNullOrEmpty(txtPassword.Text.Trim()))
                        {
                            lblpasswordmsg.Visible = true;
                            txtPassword.Visible = false;
                        }
                    }
                    return;
                }
            }
            BindingLoginUser(user);
        }
        private void BindingLoginUser(app_user user)
        {
            if (user == null) return;
            // The saved last account wins over the user's own; a null or empty saved value falls
            // back to user.account.
            if (GlobalVariant.Instance.SystemConfig != null)
                cmbAccount.TextValue = GlobalVariant.Instance.SystemConfig.LastLoginUserAccount;
            if (string.IsNullOrEmpty(cmbAccount.TextValue)) cmbAccount.TextValue = user.account;
            picImage.SetImage(t => t.Image, user.Image);
            // An unset flag leaves the checkbox as it was; it is only ever switched on here.
            if (user.auto_login.FromDatabaseLong())
            {
                chkAuto.Checked = true;
            }
            if (user.remember_password.FromDatabaseLong())
            {
                // The stored password is decrypted only when remember_password is set; otherwise
                // the textbox keeps what it had.
                txtPassword.Text = LoginViewModel.DecropyPassword(user.password);
                chkPassword.Checked = true;
            }
        }

        private void ViewModel_Logined(string obj)
        {
            // Logined may arrive on another thread. The call then re-posts itself to the UI thread
            // with BeginInvoke and returns, and that second call runs the body.
            if (this.GetValidlHandle() && this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(ViewModel_Logined), obj);
                return;
            }
            // The warning image is cleared for every result, before the failure branch can set it
            // again.
            pctError.Visible = false;
            pctError.SetImage(p => p.Image, null);
            // There are three outcomes: "cancel" and "ok" close the form with the matching
            // DialogResult. Any other string counts as a failure and shows ViewModel.ErrorMessage
            // with the warning icon.
            if (obj == "cancel")
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            else if (obj == "ok")
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();

                // The splash and the saved account come after Close and use ViewModel.Account as
                // it is at that moment.
                ViewModel.ShowSplash();
                SaveLastAccount();
            }
            else
            {
                lblError.Visible = true;
                lblError.Text = ViewModel.ErrorMessage;
                pctError.Visible = true;
                pctError.SetImage(p => p.Image, ImageResource.core_login_warn);
            }

            // Re-enabled for every outcome, undoing ViewModel_Logining.
            btnLogin.Enabled = true;
        }
        private void SaveLastAccount()
        {
            // Nothing is saved when SystemConfig is null, and BindingLoginUser then falls back to
            // the user's own account.
            if (GlobalVariant.Instance.SystemConfig != null) GlobalVariant.Instance.SystemConfig.LastLoginUserAccount = ViewModel.Account;
        }
        private void ViewModel_Logining(string obj)
        {
            // Disabled until Logined arrives, so the button cannot start a second login meanwhile.
            btnLogin.Enabled = false;
            this.lblError.Visible = false;
            this.lblError.Text = "";
        }

        void cmbAccount_ItemSelectedChanging(object sender, ComboItemEvnetArgs e)
        {
            // The item's Tag must be the app_user added in BindingCombox, or the cast fails.
            app_user user = (app_user)e.Tag;
            // The password is cleared first, so a user without a remembered password does not keep
            // the previous one.
            this.txtPassword.Text = "";
            cmbAccount.TextValue = user.account;
            chkAuto.Checked = user.auto_login.FromDatabaseLong();
            chkPassword.Checked = user.remember_password.FromDatabaseLong();
            picImage.SetImage(t => t.Image, user.Image);
            if (chkPassword.Checked)
            {
                this.txtPassword.Text = LoginViewModel.DecropyPassword(user.password);
            }

            _logger.InfoFormat("选择用户:{0}", user.account);
        }
        void cmbAccount_TextChanging(object sender, EventArgs e)
        {
            // Only an emptied account resets the avatar to a new app_user's default image and
            // clears the password; other edits leave both alone.
            if (cmbAccount.TextValue.Length == 0)
            {
                picImage.SetImage(t => t.Image, new app_user().Image);
                this.txtPassword.Text = "";
            }

        }
        void cmbAccount_ItemRemoved(object sender, ComboItemEvnetArgs e)
        {
            app_user user = (app_user)e.Tag;

            // A RemoveUser failure is shown in lblError, but the clearing below still runs.
            try
            {
                ViewModel.RemoveUser(user);
            }
            catch (Exception ex)
            {
                this.lblError.Visible = true;
                this.lblError.Text = ex.Message;
            }
            // Compares against the account as shortened in BindingCombox. On a match, the text and
            // password are cleared and the avatar goes back to the default picture.
            if (user.account == cmbAccount.TextValue)
            {
                cmbAccount.TextValue = "";
                this.txtPassword.Text = "";
                picImage.SetImage(t => t.Image, ImageResource.core_login_people_1);
            }

            _logger.InfoFormat("删除用户:{0}", user.account);
        }

        void picClose_Click(object sender, EventArgs e)
        {
            _logger.InfoFormat("退出应用程序");
            // Uses the same Cancel result as the view model's "cancel" outcome.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        void picMin_Click(object sender, EventArgs e)
        {
            _logger.InfoFormat("最小化登录窗体");
            this.WindowState = FormWindowState.Minimized;

        }
        private void RecordRegister()
        {
            // The login and close buttons are tracked under separate fixed keys.
            this.FormLifeRecord("FrmLogin");
            this.btnLogin.RegisterTimeRecord("btnLoginEnable");
            this.picClose.RegisterTimeRecord("btnLoginCancel");
        }
        private void InitialImage()
        {
            DebugString("加载login图片资源");
            //登录显示图片
            switch (XMlHelperForVType.Instance.BranchType.ToString())
            {
                // The background depends on the branch type; "common" and any unlisted type share
                // one image.
                case "belrotro":
                    curvedPanel1.SetImage(t => t.FillImage, ImageResource.belrotro_tbj);
                    break;
                case "common":
                    curvedPanel1.SetImage(t => t.FillImage, ImageResource.core_login_bj);
                    break;
                case "gardetro":
                    curvedPanel1.SetImage(t => t.FillImage, ImageResource.Gardetro_Tbg);
                    break;
                default:
                    curvedPanel1.SetImage(t => t.FillImage, ImageResource.core_login_bj);
                    break;
            }
            // Default avatar until BindingLoginUser or a selection sets the user's own image.
            picImage.SetImage(t => t.Image, ImageResource.core_login_people_1);
            //登录关闭按钮
            picClose.SetImage(t => t.NormalImage, ImageResource.core_login_close_up);
            picClose.SetImage(t => t.PushedImage, ImageResource.core_login_close_down);
            picClose.SetImage(t => t.HoverImage, ImageResource.core_login_close_over);
            //登录最小化按钮
            picMin.SetImage(t => t.NormalImage, ImageResource.core_login_min_up);
            picMin.SetImage(t => t.PushedImage, ImageResource.core_login_min_down);
            picMin.SetImage(t => t.HoverImage, ImageResource.core_login_min_over);
            //登录按钮
            btnLogin.SetImage(t => t.NormalImage, ImageResource.core_main_lod_up);
            btnLogin.SetImage(t => t.DownImage, ImageResource.core_main_lod_down);
            btnLogin.SetImage(t => t.HoverImage, ImageResource.core_main_lod_over);
            btnLogin.SetImage(t => t.SelectedImage, ImageResource.core_main_lod_up);
            //选择用户控件
            cmbAccount.SetImage(t => t.CloseHosverImage, ImageResource.core_login_cmb_close_down);
            cmbAccount.SetImage(t => t.CloseNormalImage, ImageResource.core_login_cmb_close_down);
            cmbAccount.SetImage(t => t.DropDownHosverImage, ImageResource.core_login_cmb_drop_over);
            cmbAccount.SetImage(t => t.DropDownNormalImage, ImageResource.core_login_cmb_drop_down);
            cmbAccount.SetImage(t => t.DropDownUpImage, ImageResource.core_login_cmb_drop_up);

        }
        private void DisposeImage()
        {
            // Mirrors InitialImage slot by slot, setting each image to null; any image added there
            // needs a matching line here.
            DebugString("释放login图片资源");
            curvedPanel1.SetImage(t => t.FillImage, null);
            picImage.SetImage(t => t.Image, null);
            //登录关闭按钮
            picClose.SetImage(t => t.NormalImage, null);
            picClose.SetImage(t => t.PushedImage, null);
            picClose.SetImage(t => t.HoverImage, null);
            //登录最小化按钮
            picMin.SetImage(t => t.NormalImage, null);
            picMin.SetImage(t => t.PushedImage, null);
            picMin.SetImage(t => t.HoverImage, null);
            //登录按钮
            btnLogin.SetImage(t => t.NormalImage, null);
            btnLogin.SetImage(t => t.DownImage, null);
            btnLogin.SetImage(t => t.HoverImage, null);
            btnLogin.SetImage(t => t.SelectedImage, null);
            //选择用户控件
            cmbAccount.SetImage(t => t.CloseHosverImage, null);
            cmbAccount.SetImage(t => t.CloseNormalImage, null);
            cmbAccount.SetImage(t => t.DropDownHosverImage, null);
            cmbAccount.SetImage(t => t.DropDownNormalImage, null);
            cmbAccount.SetImage(t => t.DropDownUpImage, null);
        }
        private void RegisterEvent()
        {

            // Each handler is attached once per form and has a matching removal in RemoveEvent.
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
            // The new delegate instances still remove the earlier ones, because delegate removal
            // matches on target and method.
            ViewModel.Logining -= new Action<string>(ViewModel_Logining);
            ViewModel.Logined -= new Action<string>(ViewModel_Logined);
            this.picClose.Click -= new EventHandler(picClose_Click);
            this.picMin.Click -= new EventHandler(picMin_Click);

            cmbAccount.ItemSelectedChanging -= new EventHandler<ComboItemEvnetArgs>(cmbAccount_ItemSelectedChanging);
            cmbAccount.ItemRemoved -= new EventHandler<ComboItemEvnetArgs>(cmbAccount_ItemRemoved);
            cmbAccount.TextContentChanged -= new EventHandler(cmbAccount_TextChanging);

            this.Load -= new EventHandler(FrmLoginView_Load);
            // Removing Disposed from inside its own handler is allowed; the current call still
            // finishes.
            this.Disposed -= new EventHandler(FrmLoginView_Disposed);
        }

        private static void DebugString(string str)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
        }
    }
}
