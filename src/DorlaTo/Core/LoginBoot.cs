/*
 * Runs application start-up and sign-in. InitialHandler prepares the local database and default
 * configuration, starts building the login view model and form, and hooks the app's authorization,
 * re-login, shell and exit events. The build runs under _objLocked and then signals
 * _startDataReady. ExceSteps_AuthorizedHander waits for that signal, tries automatic or
 * domain-supplied sign-in, and shows the login form modally only if both fail. Several private
 * methods are reached only through the string names passed to InvokeProductMethod and
 * InvokeBranchMethod, with suffixed variants per product. After the shell loads, background work
 * starts, and on exit the system config is saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using log4net;
using Unity;
using DorlaTo.Book;
using DorlaTo.Book.CustomControl;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Global;
using DorlaTo.Common.ICore;
using DorlaTo.Core.Models;
using DorlaTo.Core.VModel;
using DorlaTo.Core.View;
using DorlaTo.ICore;
using DorlaTo.ICore.Dao;
using DorlaTo.Model.Database;
using DorlaTo.ModelService;
using DorlaTo.ModelService.FlashService;
using DorlaTo.ModelService.ResPlatformService;
using DorlaTo.ModelService.ServerDataService;
using DorlaTo.Platform;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Extensions;
using System.Linq.Expressions;

namespace DorlaTo.Core {

    public class LoginBoot : AppBaseBootHandler {


        /// <summary>
        /// Heartbeat period in milliseconds, read from the loginInterval app setting by
        /// InitialRuntimeCheck.
        /// </summary>
        int _interval;
        System.Timers.Timer _timer;
        /// <summary>
        /// Dialog for the signed-in-elsewhere warning; while it is non-null, further heartbeat
        /// ticks return at once.
        /// </summary>
        MessageBoxDlg _dialog;
        /// <summary>
        /// Built by InitialStartData and set back to null after the authorization handler finishes,
        /// so each login form and view model serves one sign-in only.
        /// </summary>
        LoginViewModel _vm = null;
        FlashLoader _flashLoader;
        private ILog _logger = LogManager.GetLogger("moduleAppStart");
        /// <summary>
        /// Static, so every instance shares this lock; it keeps the background build of _vm and
        /// _frmLogin apart from the authorization handler's use of them.
        /// </summary>
        private static object _objLocked = new object();
        /// <summary>
        /// Created unsignalled and never reset, so once InitialStartData has run, every later
        /// WaitOne returns at once.
        /// </summary>
        private ManualResetEvent _startDataReady = new ManualResetEvent(false);

        private void InitialBoot() {
            _logger.DebugFormat("InitialBoot");
            // Clears any logout left over from a previous session before the login flow starts.
            ServerAuth.LogoutFlag = false;
            // Runs before any configuration is read, so a pending schema script is applied to the
            // database file before it is used.
            UpdateDataBase();
            SetDefalutUserConfig();
            InitializeRecord();
            // Calls BegionLoginView or a product-specific suffixed variant by name; renaming those
            // methods breaks this lookup.
            DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.InvokeProductMethod(this, "BegionLoginView", new object[0]);
            _logger.DebugFormat("Parallel");

        }

        protected override void InitialHandler(AppBase app) {
            _logger.Info("登录认证初始化");
            InitialBoot();
            // InitialBoot runs first, so building the login objects has already started before the
            // authorization event can fire.
            ExceSteps.AuthorizedHander += ExceSteps_AuthorizedHander;
            MyApp.NetworkContext.ReLogining += NetworkContext_ReLogining;
            MyApp.Instance.ShellLoadingEvent += Instance_ShellLoading;
            MyApp.Instance.ShellLoadedEvent += Instance_ShellLoaded;
            MyApp.Instance.AppExitEvent += Instance_AppExitEvent;
            MyApp.Instance.AppLoadCompleteEvent += Instance_AppLoadCompleteEvent;
        }

        private void Instance_AppLoadCompleteEvent()
        {
            // Post-load refresh work runs on a lowest-priority task so it does not compete with
            // the UI that has just appeared.
            MultisTask.TaskLowestHandler(AsyncAppLoaded ,ThreadPriority.Lowest);
        }

        private void Instance_ShellLoading() {
            // Starts the browser kernel for the signed-in user's id, so this relies on
            // GlobalVariant.Instance.User being set by the time the shell starts loading.
            MyApp.BrowserManager.KernelStart(DorlaTo.Common.Global.GlobalVariant.Instance.User.id);
            MyApp.BrowserManager.BrowserInit();
        }

        private void Instance_ShellLoaded() {
            SyncShellLoaded();
            DorlaTo.ICore.ITeach.ControlExtension.ClearCache();

            GlobalVariant.Instance.UserConfig.CloseMainFormShowTip = false;
            GlobalVariant.Instance.UserConfig.CloseTipMessageSetup = true;
        }

        /// <summary>
        /// Order on exit: the flash player is disposed, the system configuration is saved, and then
        /// stored auto-login flags are cleared if the app is restarting.
        /// </summary>
        private void Instance_AppExitEvent() {
            EndFlash();
            SaveStartData();
            CancleUserAutoLogin();

        }

        /// <summary>
        /// Builds everything the login needs under _objLocked, then sets _startDataReady.
        /// ExceSteps_AuthorizedHander waits for that signal until the view model and form exist.
        /// </summary>
        private void InitialStartData() {
            // The finally block sets the signal even if a step throws; the waiting handler then
            // meets a null form, and its catch cancels the boot instead of hanging.
            lock (_objLocked) {
                try {
                    CreateStartDapperDao();
                    SetDefalutSystemConfig();
                    CreateLoginViewModel();
                    CreateLoginView();
                    MyApp.NetworkContext.SetCurrentAdapter();
                } finally {
                    _startDataReady.Set();
                }
            }
        }

        /// <summary>
        /// Failures are only logged, so a save error does not stop the exit sequence.
        /// </summary>
        private void SaveStartData() {
            _logger.Debug("保存系统配置");
            try {
                MyApp.Facade.DaoLayer().CreateDapperDao().CreateStartDapper().SaveSystemConfig(DorlaTo.Common.Global.GlobalVariant.Instance.SystemConfig);
            } catch (Exception ex) {
                _logger.ErrorFormat("{0}:{1}", ex.Message, ex.StackTrace);
            }
        }

        Form _frmLogin = null;
        private void CreateStartDapperDao() {
            _logger.Debug("CreateStartDapperDao");
            MyApp.Facade.DaoLayer().CreateDapperDao().CreateStartDapper().FetchStartData();
        }

        private void CreateLoginViewModel() {
            _logger.Debug("CreateLoginViewModel");
            _vm = new LoginViewModel();
        }

        private void CreateLoginView() {
            // BranchType is checked before ProductType, so the 667 branch always gets
            // FrmSanXiPTLogin; after that, LocalClassTeach gets FrmLocalTeachLogin and every other
            // product type gets FrmLoginView.
            if (DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.BranchType == Common.XmlHelper.BranchType.CoreSeniorStyle667) {
                _frmLogin = new FrmSanXiPTLogin(_vm);
            } else
                if (DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.ProductType == Common.XmlHelper.ProductType.CoreSeniorStyle715) {
                    _frmLogin = new FrmLoginView(_vm);
                } else

                    // 本地教学模块登录
                    if (DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.ProductType == Common.XmlHelper.ProductType.LocalClassTeach) {
                        _frmLogin = new FrmLocalTeachLogin(_vm);
                    } else

                        // 客户端登录界面
                        if (DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.ProductType == Common.XmlHelper.ProductType.NoneClassTeach) {
                            _frmLogin = new FrmLoginView(_vm);
                        } else {
                            _frmLogin = new FrmLoginView(_vm);
                        }

            // The flash player starts when the form first appears; StartFlash creates it only
            // once, so the auto-login path calling it as well is harmless.
            _frmLogin.Shown += (a, c) => {
                StartFlash();
            };

        }

        private void CancleUserAutoLogin() {
            // Applies only on a restart: clearing auto_login on every stored user makes
            // AutoLogin_defalut, which needs auto_login == 1, show the login form instead of
            // signing in silently.
            if (MyApp.Runtime.IsRestart == false) return;
            _logger.DebugFormat("CancleUserAutoLogin");
            IStartDapper sd = MyApp.Facade.DaoLayer().CreateDapperDao().CreateStartDapper();
            IEnumerable<app_user> users = sd.GetUsersIteartor();
            if (users == null) return;
            foreach (app_user u in users) {
                app_user user = u;
                user.auto_login = 0;
                sd.UpdateUser(user);
            }
        }

        private void SetDefalutSystemConfig() {
            _logger.DebugFormat("SetDefalutSystemConfig");
            AppSystemConfig cfg = MyApp.Facade.DaoLayer().CreateDapperDao().CreateStartDapper().GetDefaultSystemConfig();
            // A missing stored default falls back to a freshly constructed AppSystemConfig, so
            // SystemConfig is never left null.
            if (cfg == null) cfg = new AppSystemConfig();
            DorlaTo.Common.Global.GlobalVariant.Instance.SystemConfig = cfg;
        }

        private void InitialRuntimeCheck() {
            _logger.DebugFormat("InitialRuntimeCheck");
            // The default of 300000 ms gives one heartbeat every five minutes; AutoReset keeps the
            // timer repeating.
            _interval = DorlaTo.Common.CharHelper.ConfigAppSettingsHelper.GetInstance().GetIntValue("loginInterval", 300000);
            _timer = new System.Timers.Timer(_interval);
            _timer.Enabled = true;
            _timer.Elapsed += _timer_Elapsed;
            _timer.AutoReset = true;
        }

        private void StopRuntimeCheck() {
            if (_timer != null)
                _timer.Stop();
        }

        /// <summary>
        /// 系统运作进行验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _timer_Elapsed(object sender, ElapsedEventArgs e) {
            // Runs on a timer thread. The tick is skipped when no CAS address is known, a warning
            // dialog is already pending, or the main form has no valid handle.
            if (WebClient.CasUri == null) return;
            if (_dialog != null) return;
            Form mainForm = (Form)MyApp.Instance.Shell;
            if (mainForm.GetValidlHandle() == false) return;
            if (mainForm.InvokeRequired) {
                // The dialog is created on the UI thread through BeginInvoke, which returns before
                // it runs, so _dialog can still be null when the result is examined below.
                mainForm.BeginInvoke(new MethodInvoker(() => {
                    _dialog = new MessageBoxDlg();
                }));
            }
            try {
                DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.ProductAction(p => p == Common.XmlHelper.ProductType.NoneClassTeach, () => {
                    StartUpdateStudentHomework();
                });
                WebClient client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
                // Heartbeat: posts the account and the CASTGC cookie held for the CAS address; a
                // result of 0 is treated as the account being signed in elsewhere.
                WebRequest request = WebRequest.Create("auth_heart", "appRequest", RestSharp.Method.POST);
                request.AddWebParam("account", DorlaTo.Common.Global.GlobalVariant.Instance.User.account);
                request.AddWebParam("CASTGC", WebClient.Cookies.GetCookies(WebClient.CasUri)["CASTGC"].Value);
                WebResponse<Hashtable> response = client.Execute<Hashtable>(request);
                if (response.ResponseStatus == RestSharp.ResponseStatus.Error) {
                    _logger.Debug("用户同时登录判断失败!");
                } else {

                    if (response.AccessSccuessed == false) {
                        _logger.Error(response.PlatformError);
                        return;
                    }

                    int result = Convert.ToInt32(response.Entity["result"]);

                    if (result == 0) {
                        _logger.Debug("存在多用户的情况");
                        if (_dialog == null) return;
                        _dialog.InitialLinkData("您的帐号在另一地点登录,您被迫下线,如果这不是您本人的操作,那么您的密码可能已经泄露.\r\n建议你立即", "提示", "确定", "重新登录", "修改密码.", new System.Drawing.Point(152, 120));
                        // Cancel sets ForceExit and closes the main form; OK runs the ZhuXiao
                        // command. _dialog is cleared only after the modal closes, which keeps
                        // later ticks from stacking dialogs.
                        mainForm.BeginInvoke(new MethodInvoker(() => {
                            DialogResult dialogResult = _dialog.ShowDialog(mainForm);
                            if (dialogResult == DialogResult.Cancel) {
                                GlobalVariant.Instance.ForceExit = true;
                                mainForm.Close();
                            } else if (dialogResult == DialogResult.OK) {
                                MyApp.CommandService.GlobalInvoke(StandardCommands.AppSet.ZhuXiao, "");
                            }
                            _dialog = null;
                        }));
                        return;
                    }
                }
            } catch (Exception ex) {
                _logger.ErrorFormat(ex.ToString());
            }
            // On the normal paths the pending dialog is dropped, so the next tick builds a new
            // one.
            _dialog = null;
        }

        private void ExceSteps_AuthorizedHander(object sender, BootEventArgs e) {
            _logger.Info("启动登录认证");
            Form frmlogin = null;
            bool pass = false;
            try {
                // Waits until InitialStartData has finished, then takes the same lock, so automatic
                // sign-in runs after the background task has created _vm and _frmLogin.
                _startDataReady.WaitOne();
                // The lock keeps _vm and _frmLogin stable while they are read; the modal form is
                // shown outside the lock.
                lock (_objLocked) {
                    app_user user = GlobalVariant.Instance.User;
                    pass = AutoLogin(user);
                    // ThirdLogin can turn a failed auto-login into a pass but never turns a pass
                    // into a failure.
                    pass = ThirdLogin(pass);
                    frmlogin = _frmLogin;
                }
                if (pass == false) {
                    _logger.Info("loginView ShowDialog");
                    frmlogin.ShowDialog();
                    // Closing the form without an accepting result (Cancel or None) cancels the
                    // boot.
                    e.Cancel = frmlogin.DialogResult == DialogResult.Cancel || frmlogin.DialogResult == DialogResult.None;
                } else {
                    StartFlash();
                    _logger.Debug("登录成功");
                }
                // Loading the user config runs in the background after either path, including when
                // the form was cancelled.
                MultisTask.TaskHandler(4, GetUserConfig);

            } catch (Exception ex) {
                _logger.Error("登录异常", ex);
                e.Cancel = true;
            } finally {
                // The form and view model are discarded even on failure; a later re-login builds
                // its own LoginViewModel in NetworkContext_ReLogining.
                if (frmlogin != null) frmlogin.Dispose();
                _frmLogin = null;
                _vm = null;
            }
        }

        private bool ThirdLogin(bool pass) {
            _logger.Info("ThirdLogin");
            // Credentials come from domain values; both must be non-null, and success also
            // requires an empty ErrorMessage after Authentication.
            string account = DomainHelper.GetDomainValue<string>("account");
            string password = DomainHelper.GetDomainValue<string>("password");
            if (account != null && password != null) {
                if (_vm.Authentication(account, password, false, false)) {
                    if (string.IsNullOrEmpty(_vm.ErrorMessage))
                        pass = true;
                }
            }
            return pass;
        }

        private bool AutoLogin(app_user user) {
            _logger.Info("AutoLogin");
            bool pass = false;
            // ResPlatform products get their own path; all others call the branch-specific
            // AutoLogin_defalut variant by name, whose return value must be a bool for this cast.
            if (DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.ProductType == Common.XmlHelper.ProductType.ResPlatform) pass = AutoLogin_resPlatform(user);
            else {
                var rs = DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "AutoLogin_defalut", new object[] { user });
                pass = (bool)rs;
            }

            return pass;
        }

        // 统一阅读平台
        private bool AutoLogin_defalut_commonreader(app_user user) {
            // Reader variant: always reports a pass after MakeUser, without checking stored
            // credentials.
            _logger.Debug("AutoLogin_defalut");
            bool pass = true;
            _vm.MakeUser();
            return pass;
        }

        private bool AutoLogin_defalut(app_user user) {
            _logger.Debug("AutoLogin_defalut");
            bool pass = false;
            // Needs auto-login enabled at runtime, a user, and auto_login == 1. The stored
            // password is decrypted before authentication, and a success with no error message
            // marks the user as logged in.
            if (MyApp.Runtime.EnableAutoLogin && user != null && user.auto_login == 1) {
                if (_vm.Authentication(user.account, LoginViewModel.DecropyPassword(user.password), user.auto_login.FromDatabaseLong(), user.remember_password.FromDatabaseLong())) {
                    if (string.IsNullOrEmpty(_vm.ErrorMessage))
                        pass = user.IsLogined = true;
                }
            }
            return pass;
        }

        private bool AutoLogin_defalut_commonmainform(app_user user) {
            _logger.Debug("AutoLogin_defalut");
            bool pass = true;
            try {
                // Picks the stored user whose id matches the uid domain value; with several
                // matches the last one wins, and with none the passed-in user is kept. The method
                // reports a pass even if this throws.
                string uid = DomainHelper.GetDomainValue<string>("uid");
                var allUsers = MyApp.Facade.DaoLayer().CreateDapperDao().CreateStartDapper().GetUsersByCriteria(null).ToList();
                if (allUsers != null) {
                    foreach (var u in allUsers) {
                        if (u.id == uid) {
                            user = u;
                        }
                    }
                    _logger.Info("**************************获取到用户信息" + user.name);
                }
                _vm.ValidateUser(user);
            } catch (Exception ex) {
                _logger.Error(ex.Message);
            }
            return pass;
        }


        private bool AutoLogin_defalut_commonteachingplayer(app_user user) {
            _logger.Debug("AutoLogin_defalut");
            // Teaching-player variant: like the reader variant, it always passes after MakeUser.
            bool pass = true;
            _vm.MakeUser();
            return pass;
        }

        // 资源平台登录
        private bool AutoLogin_resPlatform(app_user user) {
            //无需登录，直接获取资源平台信息
            string host = MyApp.ResPlatformHostUri.OriginalString;
            // Sets the platform address, registers a named PlatformWebClient builder, and marks
            // the session as a teacher through a cookie before the user is fetched.
            WebClient.ResPlatformUri = new Uri(host);
            MyApp.ServiceLocator.GetInstance<DorlaTo.Common.ICore.IObjectBuilder>().AddBuilder<WebClient>(() => new WebClient("PlatformWebClient"), null);
            WebClient webClient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>("PlatformWebClient");
            WebClient.SetCookie(WebClient.ResPlatformUri, "userType", "teacher", "/");
            ResPlatformUserHelper helper = new ResPlatformUserHelper();
            user = helper.GetUser();
            if (user != null) {
                // The fetched password is encrypted here because AutoLogin_defalut decrypts it
                // again; the round trip gives the helper's value back unchanged.
                user.password = LoginViewModel.EncropyPassword(user.password);
            }
            _logger.Debug("AutoLogin_resPlatform");
            // Calls AutoLogin_defalut directly, not a branch variant, so the fetched user still
            // needs auto_login == 1 to pass.
            return AutoLogin_defalut(user);
        }


        private void NetworkContext_ReLogining() {
            var user = GlobalVariant.Instance.User;
            LoginViewModel vm = new LoginViewModel();
            vm.LoginUser = user;
            // Re-login logs the old session out, resets LogoutFlag, then authenticates again with
            // the stored credentials, passing true as the extra final argument.
            ServerAuth svrAuth = new ServerAuth(vm);
            ServerAuth.SendLogoOut();
            ServerAuth.LogoutFlag = false;
            bool pass = svrAuth.Authentication(user.account, LoginViewModel.DecropyPassword(user.password), user.auto_login.FromDatabaseLong(), user.remember_password.FromDatabaseLong(), true);
            if (!pass) {
                _logger.Error("重新登录错误:" + vm.ErrorMessage);
            } else {
                Form frm = MyApp.Facade.UILayer().BrowserUI as Form;
                frm.ShowInTaskbar = false;
                frm.GetValidlHandle();
                // After a successful re-login, browser cookies are refreshed on the browser form's
                // UI thread when called from elsewhere.
                if (frm.InvokeRequired) {
                    frm.BeginInvoke(new MethodInvoker(() => MyApp.BrowserManager.SetCookie()));
                } else {
                    MyApp.BrowserManager.SetCookie();
                }
            }
        }


        private void GetUserConfig() {
            var userConfig = MyApp.Facade.DaoLayer().CreateUserConfigDao().GetDefaultUserConfig();
            // With no stored config, a new one takes the product's main background colour,
            // matching SetDefalutUserConfig.
            if (userConfig == null) {
                userConfig = new AppUserConfig();
                userConfig.MainViewBackColor = GlobalVariant.Instance.ProductProject.Resource.BackColorMain_SIndex;
            }
            DorlaTo.Common.Global.GlobalVariant.Instance.UserConfig = userConfig;
            if (DorlaTo.Common.Global.GlobalVariant.Instance.User == null) return;
            // Users with common_res_permit == 0 are forced to private uploads, and the change is
            // saved immediately.
            if (DorlaTo.Common.Global.GlobalVariant.Instance.User.common_res_permit == 0) {
                GlobalVariant.Instance.UserConfig.UploadType = "private";
                MyApp.Facade.DaoLayer().CreateUserConfigDao().SaveUserConfig(userConfig);
            }

            _logger.Info("GetUserConfig");
        }

        private void SetDefalutUserConfig() {
            // Placeholder config used during start-up, until GetUserConfig replaces it after
            // sign-in.
            DorlaTo.Common.Global.GlobalVariant.Instance.UserConfig = new AppUserConfig();
            DorlaTo.Common.Global.GlobalVariant.Instance.UserConfig.MainViewBackColor = GlobalVariant.Instance.ProductProject.Resource.BackColorMain_SIndex;
            _logger.DebugFormat("SetDefalutUserConfig");

        }

        #region Record
        private void InitializeRecord() {
            // Sets the names ButtonExtension uses for click times and form lifetimes; the click
            // callback assigned below ignores its arguments.
            ButtonExtension.ClickTimeName = "ClickTime";
            ButtonExtension.FormLifeBeginName = "FormLifeBegin";
            ButtonExtension.FormLifeEndName = "FormLifeEnd";
            ButtonExtension.ClickRecord = (bn, actid, recTime, h) => {
            };
            _logger.DebugFormat("InitializeRecord");

        }

        public void UploadRecords() {
            _logger.Debug("UploadRecords");

        }

        private void SaveRecords() {

            _logger.Debug("SaveRecords");


        }
        #endregion Record

        private void UpdateDic() {
            _logger.Debug("UpdateDic");
            Dic_SvrManager dicManager = new Dic_SvrManager();
            try {
                // Errors are logged at debug level and swallowed, so a failed dictionary refresh
                // does not affect start-up.
                dicManager.GetDic_SvrList();
            } catch (Exception ex) {
                _logger.Debug(ex);
            }
        }

        private void UpdateCache() {
            _logger.Debug("UpdateCache");
            ClassSpaceSvrManager.UpdateCache();
        }

        private void UpdateCommVer() {
            _logger.Debug("UpdateCommVer");
            Commidity_SvrManager commManager = new Commidity_SvrManager();
            try {
                // Errors are swallowed like UpdateDic's, so AsyncAppLoaded goes on to the later
                // steps.
                commManager.UpdateCommidityVersionFromServer();
            } catch (Exception ex) {
                _logger.Debug(ex);
            }
        }
        private void UpdateDataBase() {
            string updateSqlFile = MyApp.Instance.DataBasePath("update.sql");
            // Runs only when update.sql exists in the database folder; an empty script returns
            // early and leaves the file in place.
            if (!File.Exists(updateSqlFile)) return;

            _logger.Info("执行数据库更新脚本> 开始");

            // Product-specific lookup by name; for example, GetDataBaseName gives
            // UClass3.0Client.db3, so the backup is UClass3.0Client.db3.bak.
            var dataBaseName = DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.InvokeProductMethod(this, "GetDataBaseName", new object[0]);
            string dataBaseFile = MyApp.Instance.DataBasePath(dataBaseName.ToString());
            string backupFile = dataBaseFile + ".bak";
            try {
                _logger.Debug("执行数据库更新脚本> 读取脚本");
                string script = File.ReadAllText(updateSqlFile);
                if (string.IsNullOrEmpty(script)) return;
                if (File.Exists(dataBaseFile)) {
                    _logger.Debug("执行数据库更新脚本> 备份数据库");
                    File.Copy(dataBaseFile, backupFile, true);
                }
                _logger.Debug("执行数据库更新脚本> 执行脚本");
                // The backup and the script are deleted only after the script succeeds; if it
                // throws, both deletes are skipped, so update.sql stays in place.
                MyApp.Facade.DaoLayer().CreateSqliteDBDao().ExecuteNonQuery(script);
                _logger.Debug("执行数据库更新脚本> 删除备份");
                File.Delete(backupFile);
                _logger.Debug("执行数据库更新脚本> 删除脚本");
                File.Delete(updateSqlFile);


            } catch (Exception ex) {
                _logger.ErrorFormat("更新数据库错误> {0}-{1}", ex.Message, ex.StackTrace);
                // On failure the database is restored from the backup made above, overwriting the
                // partly updated file.
                if (File.Exists(backupFile))
                    File.Copy(backupFile, dataBaseFile, true);
            }
            _logger.Info("执行数据库更新脚本> 结束");

        }


        private void SetNetworkProxy() {
            _logger.DebugFormat("SetNetworkProxy");
        }


        private void StartUpdateStudentHomework() {
            _logger.Debug("StartUpdateStudentHomework");
            // Called only for NoneClassTeach products, both after app load and on each heartbeat
            // tick.
            MyApp.Facade.BusLayer().HomeworkBus.SyncStudentHomework();
        }

        private void DispoesdStudentHomework() {
            _logger.Debug("DispoesdStudentHomework");
            ((IDisposable)MyApp.Facade.BusLayer().HomeworkBus).Dispose();
        }

        private void StartFlash() {
            // The player is created once; later calls find _flashLoader set and do nothing.
            if (_flashLoader == null) {
                _flashLoader = new FlashLoader();
                _flashLoader.CreatePlayer();
            }
        }

        private void EndFlash() {
            if (_flashLoader != null)
                _flashLoader.Dispose();
        }

        /// <summary>
        /// Once the shell is loaded, network monitoring, the login session and the heartbeat timer
        /// are stopped, and homework sync is disposed for NoneClassTeach.
        /// </summary>
        private void SyncShellLoaded() {

            StopNetworkMonitor();
            ServerAuth.SendLogoOut();
            StopRuntimeCheck();
            DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.ProductAction(p => p == Common.XmlHelper.ProductType.NoneClassTeach, () => {
                DispoesdStudentHomework();
            });
            DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.ReleaseAction(() => SaveRecords());
        }
        private void AsyncAppLoaded() {
            try {
                // Post-load work: monitoring starts, the dictionary refreshes on its own task,
                // then homework sync, commodity versions, record upload and the AppLoadHelper
                // steps run in turn.
                StartNetworkMonitor();
                MultisTask.TaskHandler(2, UpdateDic);
                DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.ProductAction(p => p == Common.XmlHelper.ProductType.NoneClassTeach, () => {
                    StartUpdateStudentHomework();
                });

                UpdateCommVer();
                DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.ReleaseAction(() => UploadRecords());
                MyApp.ServiceLocator.GetInstance<AppLoadHelper>().Execute();


            } catch (Exception ex) {
                _logger.Error("AsyncShellLoading error", ex);
            }

        }

        /// <summary>
        /// Detaches the login, re-login, shell and exit handlers only on the first explicit
        /// dispose; the base dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool isDisposing) {
            try {
                if (!IsDisposed) {
                    if (isDisposing) {

                        _logger.Info("登录认证停止");
                        ExceSteps.AuthorizedHander -= ExceSteps_AuthorizedHander;
                        MyApp.NetworkContext.ReLogining -= NetworkContext_ReLogining;
                        MyApp.Instance.ShellLoadingEvent -= Instance_ShellLoading;
                        MyApp.Instance.ShellLoadedEvent -= Instance_ShellLoaded;
                        MyApp.Instance.AppExitEvent -= Instance_AppExitEvent;

                    }
                }
            } finally {
                base.Dispose(isDisposing);
            }
        }

        private void BegionLoginView() {
            // Default variant: builds the login objects on a background task, so InitialBoot
            // returns without waiting for them.
            MultisTask.TaskHandler(2, InitialStartData);
        }

        private void BegionLoginView_zjplatform() {
            // zjplatform variant: builds the login objects on the calling thread before
            // InitialBoot continues.
            InitialStartData();
        }

        private string GetDataBaseName() {

            // Selected by name through InvokeProductMethod in UpdateDataBase; each suffixed
            // variant names the database file for its product.
            return "UClass3.0Client.db3";
        }
        private string GetDataBaseName_teacher() {
            return "UClass3.0Teacher.db3";
        }
        private string GetDataBaseName_localteachs() {
            return "UClass3.0Teacher.db3";
        }
        private string GetDataBaseName_resPlatform() {
            return "UClass3.0ResPlatform.db3";
        }


        #region NetworkMonitor
        private void StartNetworkMonitor() {
            // Both monitor calls check for a null network context.
            if (MyApp.NetworkContext != null)
                MyApp.NetworkContext.StartMonitor();
        }

        private void StopNetworkMonitor() {
            if (MyApp.NetworkContext != null)
                MyApp.NetworkContext.StopMonitor();
        }
        #endregion NetworkMonitor

    }
}
