/*
 * View model behind the login window that turns the entered account and password into a logged-in
 * user. A login click raises Logining, runs LoginHandler and then raises Logined with "ok" or an
 * error text. Authentication picks a checker: when RepeatAuth accepts the account, ServerAuth
 * checks it, with a first-login dialog for accounts that are not activated; otherwise LocalAuth
 * checks it. All three checkers get this instance and report failure by setting ErrorMessage,
 * which is the only success signal. The logged-in user lives in the global
 * GlobalVariant.Instance.User, so every view sees it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Unity;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Global;
using DorlaTo.Common.XmlHelper;
using DorlaTo.Core.Models;
using DorlaTo.Core.View;
using DorlaTo.ICore.Dao;
using DorlaTo.Model.Database;
using DorlaTo.Model.ServerModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Command;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Error;
using DorlaTo.Platform.ICore;
using EmitMapper.MappingConfiguration;
using EmitMapper;
using DorlaTo.Common;
using System.Windows.Forms;
using DorlaTo.Platform.Util;
using System.Diagnostics;
using DorlaTo.ModelService.OAuth;
using DorlaTo.Register.FirstLogin;

namespace DorlaTo.Core.VModel
{
    public class LoginViewModel : ViewModel
    {
        /// <summary>
        /// Logger for the "moduleCore" category, shared by every log call in this class.
        /// </summary>
        log4net.ILog _logger = log4net.LogManager.GetLogger("moduleCore");
        /// <summary>
        /// 登录帐号
        /// </summary>
        public string Account { set; get; }

        /// <summary>
        /// 登录密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 自动登录
        /// </summary>
        public bool Auto { get; set; }

        /// <summary>
        /// 记住密码
        /// </summary>
        public bool RemberPassword { get; set; }

        /// <summary>
        /// 当前已登录用户
        /// </summary>
        public app_user LoginUser
        {
            get
            {
                // LoginUser does not store the user here; it reads and writes the global user, so
                // a change is visible everywhere.
                return GlobalVariant.Instance.User;
            }
            internal set
            {
                GlobalVariant.Instance.User = value;
            }
        }
        /// <summary>
        /// 上一次登录的用户
        /// </summary>
        public app_user LastLogingUser
        {
            get
            {
                // Each read asks LocalAuth again, so the result can differ between reads.
                return _localAuth.GetLastLoginUser();
            }
        }
        /// <summary>
        /// 获取数据库最新字典
        /// </summary>
        public IStartDapper StartDapperDao
        {
            get
            {
                // A new dapper DAO is built through the facade on every access; it is not cached.
                return MyApp.Facade.DaoLayer().CreateDapperDao().CreateStartDapper();
            }
        }
        /// <summary>
        /// 通过帐号获取指定帐号的登录用户
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public app_user GetLoginUserByAccount(string account)
        {
            // Delegates the lookup to LocalAuth.
            return _localAuth.GetLoginUserByAccount(account);
        }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorMessage { set; get; }


        /// <summary>
        /// 账户资料库
        /// </summary>
        public IUserDao Repository { get; private set; }

        internal ServerAuth ServerAuth
        {
            get
            {
                // Lets the auth helper classes reach the shared ServerAuth instance.
                return _serverAuth;
            }
        }

        /// <summary>
        /// Login button caption; loginClick only uses it when the product resource flag enables the
        /// button text.
        /// </summary>
        public string ButtonText="";

        public LoginViewModel()
            : base()
        {
            // The repository is set before the auth helpers are built, because each helper
            // receives this instance.
            Repository = MyApp.Facade.DaoLayer().CreateUserDao();
            _serverAuth = new ServerAuth(this);
            _localAuth = new LocalAuth(this);
            _repeatAuth = new RepeatAuth(this);
            // Called last, once _localAuth exists, so LocalAuth can fill in the auto-login user.
            _localAuth.SetAutoLoginUser();
            _logger.Debug("LoginViewModel");
        }
        /// <summary>
        /// 登录命令
        /// </summary>
        public ICommand loginClick
        {
            get
            {
                // Without the resource flag the command gets an empty caption, whatever ButtonText
                // holds.
                string sendbuttonText = "";
                if (GlobalVariant.Instance.ProductProject.Resource.btnloginVisibleText_login)
                {
                    sendbuttonText = ButtonText;
                }
                // A new command is built on each read of the property; its can-execute check
                // always returns true.
                return new ClickCommand(StandardCommands.GenerateCommandID(), sendbuttonText, () => true,
                            (sender, e) =>
                            {
                                    DebugHelper.PerformanceCounter("性能测试-点击登陆按键开始");
                                    _logger.InfoFormat("启动登录验证");
                                    // Logining always gets an empty string; it only signals that
                                    // login has started.
                                    if (Logining != null) Logining("");
                                    LoginHandler();
                                    DebugHelper.PerformanceCounter("性能测试-点击登陆按键结束");
                            }, null);
            }
        }
        public void LoginHandler()
        {
            // The inner catch turns any exception into the text passed to Logined, so subscribers
            // always get a result; TryCatchUILayer wraps the whole block under
            // ErrorCode.LoginViewModel.
            ExcepionHandler.TryCatchUILayer(() =>
            {
                string error = "";
                try
                {
                    // For the BT_SX_SYDARIA branch the credentials come from the OAuth helper
                    // instead of the form: the OAuth user name plus the fixed password "00000".
                    if (GlobalVariant.Instance.ProductProject.BranchType == Common.XmlHelper.BranchType.BT_SX_SYDARIA)
                    {
                        // The && short-circuits, so Authentication is not called when the OAuth
                        // step failed.
                        if (OauthAPIHelper.Instance._IsSuccess && Authentication(OauthAPIHelper.Instance.userbasic.UserName, "00000", Auto, RemberPassword))
                        {
                            GlobalVariant.Instance.User.IsLogined = true;
                            error = "ok";
                        }
                        else
                        {

                            // If OAuth left no message, the text from Authentication is kept;
                            // otherwise the OAuth message replaces ErrorMessage. In both cases
                            // error ends up equal to ErrorMessage.
                            if (string.IsNullOrEmpty(OauthAPIHelper.Instance.ErrorMessage))
                                error = ErrorMessage;
                            else
                            {
                                ErrorMessage = OauthAPIHelper.Instance.ErrorMessage;
                                _logger.Debug("陕西平台授权出错信息--：" + OauthAPIHelper.Instance.ErrorMessage);
                            }
                            error = ErrorMessage;
                        }
                    }
                    else
                    {
                        // Spaces are removed from the typed password before checking, e.g. " ab c
                        // " becomes "abc". Password must not be null here.
                        if (Authentication(Account, Password.Trim().Replace(" ", ""), Auto, RemberPassword))
                        {
                            GlobalVariant.Instance.User.IsLogined = true;
                            error = "ok";
                        }
                        else
                        {
                            error = ErrorMessage;
                        }
                        
                    }
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
                // Logined receives "ok" on success, otherwise the error text, which can be empty.
                if (Logined != null) Logined(error);
            }, ErrorCode.LoginViewModel, null, null);
        }

        /// <summary>
        /// 用户注册命令
        /// </summary>
        public ICommand registerClick
        {
            get
            {
                // Launches the register program with the form argument "FrmRegister"; the three
                // register commands differ only in caption, form argument and error code.
                return new ClickCommand(StandardCommands.GenerateCommandID(), "用户注册",
                              (sender, e) =>
                              {
                                  _logger.InfoFormat("打开用户注册页面");
                                  ExcepionHandler.TryCatchUILayer(() =>
                                  {
                                      // The executable name is prefixed with the application type
                                      // name, e.g. type "X" gives "X.DorlaTo.Register.exe" in the
                                      // bin folder.
                                      var path = Path.Combine(GlobalVariant.Instance.ApplicationBinPath,
                                                              GlobalVariant.Instance.ApplicationTypeName + ".DorlaTo.Register.exe");
                                      ProcessHelper.StartAsAdministrator(path, "FrmRegister", true);
                                  }, ErrorCode.RegisterClick, null, null);
                              }, null);
            }
        }
        /// <summary>
        /// 账户激活按键命令
        /// </summary>
        public ICommand activieClick
        {
            get
            {
                return new ClickCommand(StandardCommands.GenerateCommandID(), "帐号激活",
                                            (sender, e) =>
                                            {
                                                _logger.InfoFormat("打开帐号激活页面");
                                                ExcepionHandler.TryCatchUILayer(() =>
                                                {
                                                    var path = Path.Combine(GlobalVariant.Instance.ApplicationBinPath,
                                                                            GlobalVariant.Instance.ApplicationTypeName + ".DorlaTo.Register.exe");
                                                    ProcessHelper.StartAsAdministrator(path, "FrmActivie", true);
                                                }, ErrorCode.RegisterClick, null, null);
                                            }, null);
            }
        }
        /// <summary>
        /// 找回密码命令
        /// </summary>
        public ICommand passwordClick
        {
            get
            {
                // The caption comes from the PasswordText field, which stays null unless a caller
                // sets it.
                return new ClickCommand(StandardCommands.GenerateCommandID(), PasswordText,
                             (sender, e) =>
                             {
                                 _logger.InfoFormat("打开密码找回页面");
                                 ExcepionHandler.TryCatchUILayer(() =>
                                 {
                                     var path = Path.Combine(GlobalVariant.Instance.ApplicationBinPath,
                                                             GlobalVariant.Instance.ApplicationTypeName + ".DorlaTo.Register.exe");
                                     ProcessHelper.StartAsAdministrator(path, "FrmPassword", true);
                                 },
                                     ErrorCode.Password, null, null);
                             },
                            null);
            }
        }

        public IEnumerable<app_user> GetSystemUsers()
        {
            // Passes null as the criteria to the start DAO.
            return StartDapperDao.GetUsersByCriteria(null);
        }
        /// <summary>
        /// 表示系统正在登录
        /// </summary>
        public event Action<string> Logining;
        /// <summary>
        /// 表示系统登录完成
        /// </summary>
        public event Action<string> Logined;

        /// <summary>
        /// The login window closes: the handlers of the login events go with it.
        /// </summary>
        public void Disposed()
        {
            // Clearing both events drops the handlers of the closed window, so a later login
            // raises nothing into it.
            Logining = null;
            Logined = null;
        }

        /// <summary>
        /// 执行当前登录用户的认证
        /// </summary>
        /// <param name="account">帐号，可以是帐号，Email，也可以是手机号</param>
        /// <param name="password">密码</param>
        /// <param name="autoLogin">是否自动登录</param>
        /// <param name="rememberPassword">是否记住密码</param>
        /// <returns></returns>
        public bool Authentication(string account, string password, bool autoLogin, bool rememberPassword)
        {
            // The message is cleared first because the method's result depends only on whether
            // ErrorMessage is empty at the end.
            ErrorMessage = "";
            // The password-required check is skipped for BT_SX_SYDARIA, where LoginHandler
            // supplies a fixed password.
            if (!(GlobalVariant.Instance.ProductProject.BranchType == Common.XmlHelper.BranchType.BT_SX_SYDARIA))
            {
                if (string.IsNullOrEmpty(password))
                    ErrorMessage = "请输入密码再登录";
            }
            // These input messages do not stop the method; the chosen checker below still runs and
            // may change ErrorMessage.
            if (string.IsNullOrEmpty(account))
                ErrorMessage = "请输入帐号再登录";
            // RepeatAuth decides the route: true sends the account to ServerAuth, false to
            // LocalAuth.
            if (_repeatAuth.Authentication(account))
            {
                _serverAuth.Authentication(account, password, autoLogin, rememberPassword, false);
                // "用户未激活" (user not activated) opens the first-login dialog. It is built with the
                // security questions, which can be null, plus the entered credentials.
                if (ErrorMessage == "用户未激活")
                {
                    FrmFirstView first = new FrmFirstView(GetQuestion(), this, account, password);
                    first.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    // Only an OK result retries server login, with the account and password from
                    // the dialog; ErrorMessage is cleared first so the retry's outcome alone
                    // decides.
                    if (first.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        ErrorMessage = string.Empty;
                        _serverAuth.Authentication(first.Acount, first.Password, autoLogin, rememberPassword, false);
                    }
                }
            }
            else
            {
                _localAuth.Authentication(account, password, autoLogin, rememberPassword);
            }
            // True only when no step left an error message.
            if (string.IsNullOrEmpty(ErrorMessage))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取系统密保问题
        /// </summary>
        /// <returns>系统密保问题</returns>
        public ProtectedQuestions GetQuestion()
        {
            // The WebClient is resolved from the Unity container for each call.
            WebClient client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = WebRequest.Create("ac_getAllSecurityQuestionOption", "appRequest", RestSharp.Method.POST);
            WebResponse<ProtectedQuestions> tmpResponse = client.Execute<ProtectedQuestions>(request);
            // Returns null when the request fails, so callers must allow for no questions.
            if (!tmpResponse.AccessSccuessed)
            {
                return null;
            }
            return tmpResponse.Entity as ProtectedQuestions;
        }
        /// <summary>
        /// 判断输入的用户是否是当前已经登录的用户。
        /// 如果是，更新该用户的自动登录和记住密码设置。
        /// 如果不是，继续执行原有操作。
        /// </summary>
        /// <param name="account"></param>
        /// <param name="password"></param>
        /// <param name="autoLogin"></param>
        /// <param name="rememberPassword"></param>
        /// <returns></returns>
        public bool IsSameLoginUser(string account, string password, bool autoLogin, bool rememberPassword)
        {
            app_user tmpLogin = GlobalVariant.Instance.User;
            bool bFind = false;
            if (tmpLogin != null)
            {
                // The stored password is compared with the Base64 form of the lower-cased input,
                // e.g. "Abc" is lowered to "abc" and encoded as "YWJj".
                if (tmpLogin.password == EncropyPassword(password.ToLowerInvariant()))
                {
                    // Null account, cellphone and mail fields are compared as empty strings. The
                    // input matches any of the three case-insensitively.
                    string tmpAccount = tmpLogin.account == null ? "" : tmpLogin.account.ToLowerInvariant();
                    string tmpCellphone = tmpLogin.cellphone == null ? "" : tmpLogin.cellphone.ToLowerInvariant();
                    string tmpEmail = tmpLogin.mail == null ? "" : tmpLogin.mail.ToLowerInvariant();
                    if (tmpAccount == account.ToLowerInvariant())
                        bFind = true;
                    else if (tmpCellphone == account.ToLowerInvariant())
                        bFind = true;
                    else if (tmpEmail.ToLowerInvariant() == account.ToLowerInvariant())
                        bFind = true;
                }
            }
            // On a match the user's auto-login and remember-password flags are saved to the
            // repository before returning true.
            if (bFind)
            {
                GlobalVariant.Instance.User.auto_login = autoLogin.ToDatabaseLong();
                GlobalVariant.Instance.User.remember_password = rememberPassword.ToDatabaseLong();
                Repository.UpdateUser(GlobalVariant.Instance.User);
                _logger.DebugFormat("当前账户已登录过");
                return true;
            }
            return false;
        }
        /// <summary>
        /// 从本地账户库中移除指定用户
        /// </summary>
        /// <param name="user"></param>
        public void RemoveUser(app_user user)
        {
            Repository.DeleteUser(user);
        }
        /// <summary>
        /// 加密用户密码
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string EncropyPassword(string password)
        {
            // Base64 of the UTF-8 bytes; DecropyPassword reverses it exactly, e.g. "abc" and
            // "YWJj".
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(password));
        }
        /// <summary>
        /// 解密用户密码
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string DecropyPassword(string password)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(password));
        }

        /// <summary>
        /// 显示登录闪屏
        /// </summary>
        public void ShowSplash()
        {
            // BeginInvoke runs Splash.Show on a thread-pool thread without waiting; the returned
            // string is never read.
            Func<string> func = Splash.Show;
            func.BeginInvoke(null, null);
        }
        /// <summary>
        /// 执行闪屏关闭动作
        /// </summary>
        public void HideSplash()
        {
            // Hides the splash asynchronously in the same way; there is no ordering guarantee
            // relative to a pending ShowSplash.
            Action action = Splash.Hide;
            action.BeginInvoke(null, null);
        }

        /// <summary>
        /// 本地登录
        /// </summary>
        internal void MakeUser()
        {
            // Saves a placeholder user with id "0" and account "temp" through ServerAuth.
            app_user tmpLogin = new app_user(){ id = "0", account = "temp" };
            _serverAuth.SaveUserInfoToDB(tmpLogin);
        }
		/// <summary>
        /// 服务器登录
        /// </summary>
        /// <param name="user"></param>
        internal void ValidateUser(app_user user)
        {
            // A NotNetwork state is forced to CanInternet before any server lookup.
            if (MyApp.NetworkContext.CurrentNetworkState == NetworkStatFlag.NotNetwork)
            {
                MyApp.NetworkContext.SetNetworkState(NetworkStatFlag.CanInternet);
            }
            // With no user given, the user is looked up by the "uid" domain value. If that lookup
            // returns null, user stays null and is still passed to SaveUserInfoToDB.
            if (user == null)
            {
                string uid = DomainHelper.GetDomainValue<string>("uid");
                app_user loginUser = _serverAuth.GetUserInfoFromUserId(uid);
                if (loginUser != null)
                {
                    user = loginUser;
                }
            }
            _serverAuth.SaveUserInfoToDB(user);
        }

        #region 基本变量

        /// <summary>
        /// The three auth helpers are created once in the constructor, each holding this view
        /// model.
        /// </summary>
        private ServerAuth _serverAuth;
        private LocalAuth _localAuth;
        private RepeatAuth _repeatAuth;

        /// <summary>
        /// Caption for the password recovery command.
        /// </summary>
        public string PasswordText;
        #endregion
    }
}
