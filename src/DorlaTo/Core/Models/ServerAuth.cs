/*
 * Logs a user in through the server and mirrors the returned user into local storage; it also
 * posts account-uniqueness, activation and teacher-info requests and sends a static logout.
 * CommonAuthe builds an auth_login request and executes it on a WebClient resolved from the Unity
 * container. It turns server error codes into the view model's ErrorMessage and filters the user
 * by deadline and user type before storing CAS cookies and saving or updating the local record.
 * CanLogin must run DateDiff first, because Build_Product_CanLogin reads the _deadline,
 * _dayDeadnum, acctype and errMsg fields that DateDiff and CanLogin leave behind.
 */
namespace DorlaTo.Core.Models
{
    using System;
    using System.Collections;
    using System.IO;
    using System.Windows.Forms;
    using log4net;
    using Unity;
    using DorlaTo.Common.Extension;
    using DorlaTo.Common.Global;
    using DorlaTo.Common.XmlHelper;
    using DorlaTo.Core.VModel;
    using DorlaTo.Model.Database;
    using DorlaTo.Model.Database.Bin;
    using DorlaTo.Model.ServerModel;
    using DorlaTo.Platform.Core.App;

    /// <summary>
    /// 服务器认证
    /// </summary>
    internal class ServerAuth
    {
        /// <summary>
        /// 退出标志
        /// </summary>
        public static bool LogoutFlag;
        /// <summary>
        /// Supplies Repository and receives ErrorMessage and LoginUser.
        /// </summary>
        private LoginViewModel _viewModel;
        /// <summary>
        /// Signed day count from the server's current date to the deadline. DateDiff writes it and
        /// Build_Product_CanLogin reads it for the warning text; it is negative once the deadline
        /// has passed.
        /// </summary>
        private int _dayDeadnum = 0;
        private ILog _logger = LogManager.GetLogger("moduleCore");
        /// <summary>
        /// Warning text built by Build_Product_CanLogin. It is reset at the start of each CanLogin
        /// and copied to the user's ErrorInfo.
        /// </summary>
        private string errMsg = string.Empty;
        /// <summary>
        /// 账号类型 0 ：正式账号
        /// </summary>
        private int acctype = 0;
        /// <summary>
        /// 账号期限状态 0 ： 未到期， 1 ： 即将到期， 2 ： 已经到期
        /// </summary>
        private int _deadline = 1;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="vm">登录</param>
        public ServerAuth(LoginViewModel vm)
        {
            this._viewModel = vm;
        }

        /// <summary>
        /// 服务器验证
        /// </summary>
        /// <param name="account">账户</param>
        /// <param name="password">密码</param>
        /// <param name="autoLogin">是否自动登录</param>
        /// <param name="rememberPassword">是否记住密码</param>
        /// <param name="isCon">是否存为常用账号</param>
        /// <returns>成功or失败</returns>
        public bool Authentication(string account, string password, bool autoLogin, bool rememberPassword, bool isCon = false)
        {
            // Entry point for the login flow; CommonAuthe does all the work.
            return this.CommonAuthe(account, password, autoLogin, rememberPassword, isCon);
        }

        /// <summary>
        /// 验证账号是否存在
        /// </summary>
        /// <param name="acount">新账号</param>
        /// <param name="oldacount">原账号</param>
        /// <returns>验证通过或不通过</returns>
        public bool AuthenticatAcountUniqueness(string acount, string oldacount)
        {
            // A WebClient is resolved from the container on every call.
            WebClient wclient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest req = WebRequest.Create("ac_checkAccountUnique", "appRequest", RestSharp.Method.POST);
            req.AddWebParam("account", acount);
            req.AddWebParam("orgAccount", oldacount);
            var response = wclient.Execute<AcountUniqueness>(req);
            // A failed request returns false, which is the same value the server uses for a
            // non-unique account.
            if (!response.AccessSccuessed)
            {
                return false;
            }
            else
            {
                // Otherwise the answer is the server's own result flag.
                return response.Entity.result;
            }
        }

        /// <summary>
        /// 提交用户信息
        /// </summary>
        /// <param name="acount">新账号</param>
        /// <param name="oldacount">原账号</param>
        /// <param name="usertype">用户类型</param>
        /// <param name="questionid">紧急问题</param>
        /// <param name="answer">问题答案</param>
        /// <param name="name">中文名</param>
        /// <param name="password">新密码</param>
        /// <param name="subjectId">学科Id</param>
        /// <param name="subject">学科</param>
        /// <returns>成功或失败</returns>
        public bool SubmitUserinfo(string acount, string oldacount, int usertype, int questionid, string answer, string name, string password, string subjectId, string subject)
        {
            WebClient wclient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest req = WebRequest.Create("ac_accountActivation", "appRequest", RestSharp.Method.POST);
            req.AddWebParam("userType", usertype);
            req.AddWebParam("sysQuestionId", questionid);
            req.AddWebParam("sysSecurityAnswer", answer);
            req.AddWebParam("orgAccount", oldacount);
            req.AddWebParam("account", acount);
            req.AddWebParam("name", name);
            req.AddWebParam("password", password);
            req.AddWebParam("subjectId", subjectId);
            req.AddWebParam("subject", subject);
            // Answer handling matches AuthenticatAcountUniqueness: false on a failed request,
            // otherwise the server's result flag.
            var response = wclient.Execute<ActiveUser>(req);
            if (!response.AccessSccuessed)
            {
                return false;
            }
            else
            {
                return response.Entity.result;
            }
        }

        /// <summary>
        /// 向服务器注销
        /// </summary>
        public static void SendLogoOut()
        {
            // The flag is set before any other check, so later calls return at once while it stays
            // true. This holds even when the first call stopped early because there was no user or
            // no CAS address.
            if (LogoutFlag) return;
            LogoutFlag = true;
            var _logger = LogManager.GetLogger("moduleCore");
            _logger.Debug("退出应用");
            if (GlobalVariant.Instance.User == null)
                return;

            // Without a CasUri, no logout request is made.
            if (WebClient.CasUri == null)
                return;

            // Logout uses a new client built on MyApp.HostUri rather than the container's
            // instance.
            var wclient = SetLogoutWebClient();
            // The request goes out only when that client's cookie container holds at least one
            // cookie.
            if (wclient.CookieContainer.Count != 0)
            {
                WebRequest wreq = WebRequest.Create("auth_logout", "appRequest", RestSharp.Method.POST);
                // The CASTGC and CASPRIVACY values are read back through WebClient.GetCasCook and
                // posted as parameters.
                wreq.AddWebParam("CASTGC", WebClient.GetCasCook("CASTGC"));
                wreq.AddWebParam("CASPRIVACY", WebClient.GetCasCook("CASPRIVACY"));
                var response = wclient.Execute<Hashtable>(wreq);
                // The outcome is only logged; nothing is retried and LogoutFlag stays set.
                if (response.AccessSccuessed)
                    _logger.Info("服务器退出成功");
                else
                    _logger.Info("服务器退出失败－" + response.PlatformError);
            }
        }

        /// <summary>
        /// 创建用户目录
        /// </summary>
        /// <param name="user">用户</param>
        private void CreateUserDir(app_user user)
        {
            // Each folder path comes from GlobalVariant and is created only when missing.
            this.CreateDirectory(GlobalVariant.Instance.UserDir);
            this.CreateDirectory(GlobalVariant.Instance.UserBookDir);
            this.CreateDirectory(GlobalVariant.Instance.UserMbookDir);
            this.CreateDirectory(GlobalVariant.Instance.UserResourceDir);
            this.CreateDirectory(GlobalVariant.Instance.UserTreasuresPath);
        }

        #region 共通系统
        /// <summary>
        /// 共通系统
        /// </summary>
        /// <param name="account">账户</param>
        /// <param name="password">密码</param>
        /// <param name="autoLogin">自动登录</param>
        /// <param name="rememberPassword">记住密码</param>
        /// <param name="isCon">是否存为常用账号</param>
        /// <returns>成功or失败</returns>
        private bool CommonAuthe(string account, string password, bool autoLogin, bool rememberPassword, bool isCon = false)
        {
            // 1 检查错误提示是否已有信息
            if (!string.IsNullOrEmpty(this._viewModel.ErrorMessage))
                return false;
            // The typed account is logged on every branch except Galnotra.
            if (GlobalVariant.Instance.ProductProject.BranchType != BranchType.Galnotra)
            {
                this._logger.DebugFormat("开启服务器验证:{0}", account);
            }
            // 2 创建Http连接
            WebClient wclient = SetWebClient();
            // The password goes into the request as it was passed in; only the copy saved locally
            // is encrypted.
            WebRequest wreq = SetWebRequestParam(account, password);

            // 3 读取Http返回
            var response = wclient.Execute<app_user>(wreq);

            // 4 判断HTTP错误
            if (!SetWebResposeError(response))
            {
                // SetWebResposeError returns false on success, so this block is the success path.
                app_user userServer = response.Entity;
                // Except on the MboTeacher and MboStudent branches, the server's account is
                // replaced by the text the user typed, so the local record and
                // LastLoginUserAccount hold that text.
                if(GlobalVariant.Instance.ProductProject.BranchType != BranchType.MboTeacher 
                    && GlobalVariant.Instance.ProductProject.BranchType != BranchType.MboStudent)
                {
                    userServer.account = account;
                }

                // 过滤账户权限
                bool canLogin = CanLogin(userServer);
                // A refused deadline returns false before any cookie or local data is touched;
                // Build_Product_CanLogin has already set ErrorMessage.
                if (!canLogin)
                    return false;

                // 6 设置cookie
                try
                {
                    // Cookies and the global flags are stored before the user-type check, so they
                    // remain set even when that check refuses the login.
                    SetCookie(wclient, response);
                    GetOtherInf(response);
                    
                    // True means the user type does not fit the product, and ErrorMessage is
                    // already set.
                    if(Build_Product_SetAccountError(userServer))
                    {
                        return false;
                    }

                    // 7 省略前期处理
                    SetUserInfoFromServer(password, autoLogin, rememberPassword, response, ref userServer);
                    // For Telvano, the typed account is written again after SetUserInfoFromServer.
                    if(GlobalVariant.Instance.ProductProject.BranchType == BranchType.Telvano)
                    {
                        userServer.account = account;
                    }

                    // 7 后期处理
                    this.SaveUserInfoToDB(userServer);
                }
                catch (Exception e)
                {
                    // Errors from cookie handling, base64 logo decoding or saving land here and
                    // are reported through ErrorMessage.
                    this._logger.ErrorFormat("数据保存转换错误!", e);
                    this._viewModel.ErrorMessage = "数据保存转换错误!";
                }

                this._logger.Debug("服务器登录验证通过");
                return true;
            }

            // A server error code ends up here with false. The ErrorMessage that
            // SetWebResposeError set describes the failure.
            return false;
        }
        #endregion

        private void GetOtherInf(WebResponse<app_user> response)
        {
            try
            {
                // Each flag is overwritten only when the body carries a non-empty value; "1" after
                // trimming means true, and any other text means false.
                string s = response.GetPropertieFromBody<string>("commonResPermit");
                if (!string.IsNullOrEmpty(s))
                {
                    GlobalVariant.Instance.CommonResPermit = s.Trim() == "1";
                }

                s = response.GetPropertieFromBody<string>("autoExamine");
                if (!string.IsNullOrEmpty(s))
                {
                    GlobalVariant.Instance.AutoExamine = s.Trim() == "1";
                }
            }
            catch (Exception ex)
            {
                // An exception is logged at debug level, and flags not yet assigned keep their
                // previous values.
                this._logger.Debug(ex);
            }
        }

        /// <summary>
        /// 设置错误信息
        /// </summary>
        /// <param name="response">响应</param>
        /// <returns>错误时为true</returns>
        private bool SetWebResposeError(WebResponse<app_user> response)
        {
            // Returns true on failure, so the caller treats false as success. Codes "1" to "7" get
            // specific messages, and any other code, including none, gets the generic one. For
            // example, PlatformError "5" yields the frozen-user message.
            if (!response.AccessSccuessed)
            {
                this._logger.ErrorFormat("服务器返回错误信息-{0}", response.PlatformError);
                if (response.PlatformError == "1") this._viewModel.ErrorMessage = "账号不存在";
                else if (response.PlatformError == "2") this._viewModel.ErrorMessage = "密码错误，请重新输入";
                else if (response.PlatformError == "3") this._viewModel.ErrorMessage = "您输入的手机/邮箱未验证，请先验证";
                else if (response.PlatformError == "4") this._viewModel.ErrorMessage = "用户删除";
                else if (response.PlatformError == "5") this._viewModel.ErrorMessage = "用户冻结";
                else if (response.PlatformError == "6") this._viewModel.ErrorMessage = "用户未激活";
                else if (response.PlatformError == "7") this._viewModel.ErrorMessage = "该账号尚未生效";
                else
                {
                    this._viewModel.ErrorMessage = "服务器返回内容错误";
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 保存服务器返回的用户信息
        /// </summary>
        /// <param name="userServer">用户信息</param>
        public void SaveUserInfoToDB(app_user userServer)
        {
            app_user user = null;
            // 如果本地没有这个用户就插入，如果有就更新
            if (!this._viewModel.Repository.TryGetUser(userItem => userItem.id == userServer.id, out user))
            {
                // First login of this user on the machine: the server object itself becomes
                // LoginUser, is inserted, and the user folders are created.
                this._viewModel.LoginUser = userServer;
                this._viewModel.Repository.AddUser(this._viewModel.LoginUser);
                this.CreateUserDir(this._viewModel.LoginUser);
                GlobalVariant.Instance.SystemConfig.LastLoginUserAccount = userServer.account;
            }
            else
            {
                // Known user: every member of the server object is copied onto the local record
                // except id, IsLogined and EntityKey. The local identity survives while the rest
                // follows the server.
                new EmitMapper.ObjectMapperManager().GetMapper<app_user, app_user>(
                    new EmitMapper.MappingConfiguration.DefaultMapConfig().IgnoreMembers<app_user, app_user>(new string[] { "id", "IsLogined", "EntityKey" }))
                    .Map(userServer, user);

                this._viewModel.Repository.UpdateUser(user);
                // LoginUser becomes the updated local instance, not the server object.
                this._viewModel.LoginUser = user;
                GlobalVariant.Instance.SystemConfig.LastLoginUserAccount = user.account;
            }
        }

        /// <summary>
        /// 设置从服务器返回的用户信息
        /// </summary>
        /// <param name="password">密码</param>
        /// <param name="autoLogin">自动登录</param>
        /// <param name="rememberPassword">是否记住密码</param>
        /// <param name="response">应答</param>
        /// <param name="userServer">服务器用户信息</param>
        private static void SetUserInfoFromServer(string password, bool autoLogin, bool rememberPassword, WebResponse<app_user> response, ref app_user userServer)
        {
            // login_times is reset to 0 on each server login.
            userServer.login_times = 0;
            // The id comes from the body's user_id rather than the entity, and SaveUserInfoToDB
            // keys on it.
            userServer.id = response.GetPropertieFromBody<string>("user_id");
            string logo = response.GetPropertieFromBody<string>("item");
            // The logo is replaced only when the body has one; a value that is not valid base64
            // makes Convert.FromBase64String throw FormatException.
            if (!string.IsNullOrEmpty(logo))
                userServer.logo = Convert.FromBase64String(logo);
            // This timestamp is the one LocalAuth compares against its 7-day offline limit.
            userServer.last_login_date = DateTime.Now.ToDatabaseText();
            userServer.auto_login = autoLogin.ToDatabaseLong();
            userServer.remember_password = rememberPassword.ToDatabaseLong();
            // Stored with the same EncropyPassword that LocalAuth applies to typed passwords, so a
            // later offline login can match it.
            userServer.password = LoginViewModel.EncropyPassword(password);
        }

        /// <summary>
        /// 设置响应的Cookie
        /// </summary>
        /// <param name="client">Http客户端</param>
        /// <param name="response">Https返回包</param>
        private static void SetCookie(WebClient client, WebResponse<app_user> response)
        {
            // CasUri is static. When the body has no domain, CasUri keeps its earlier value and
            // the cookies below go to that address.
            string domain = response.GetPropertieFromBody<string>("domain");
            if (!string.IsNullOrEmpty(domain))
                WebClient.CasUri = new Uri(domain);
            string castgc = response.GetPropertieFromBody<string>("CASTGC");
            if (!string.IsNullOrEmpty(castgc))
                WebClient.SetCookie(WebClient.CasUri, "CASTGC", castgc, "/");
            string serverJssionId = response.GetPropertieFromBody<string>("serversessionId");
            if (!string.IsNullOrEmpty(serverJssionId))
                WebClient.SetCookie(WebClient.CasUri, "JSESSIONID", serverJssionId, "/");

            string casprivacy = response.GetPropertieFromBody<string>("CASPRIVACY");
            WebClient.SetCookie(WebClient.CasUri, "CASPRIVACY", casprivacy, "/");

            // This session id goes to ValtetroUri, a different address from the CAS cookies.
            string valtetroJsessionid = response.GetPropertieFromBody<string>("jsessionid");
            if (!string.IsNullOrEmpty(valtetroJsessionid))
                WebClient.SetCookie(WebClient.ValtetroUri, "JSESSIONID", valtetroJsessionid, "/");
        }

        private static WebRequest SetWebRequestParam(string account, string password)
        {
            WebRequest request = WebRequest.Create("auth_login", "appRequest", RestSharp.Method.POST);
            // symbol and any product keys are added first, then the password under pwd.
            Build_Product_SetWebRequestParam(account, password, request);
            request.AddWebParam("pwd", password);
            return request;
        }

        /// <summary>
        /// 通过ID获取用户信息
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <returns>用户信息</returns>
        public app_user GetUserInfoFromUserId(string userId)
        {
            // No request is made unless the network state is On; null is returned instead.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.On)
                return null;

            var wclient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest wreq = null;


            wreq = WebRequest.Create("user_teacherInfo", "appRequest", RestSharp.Method.POST);
            wreq.AddWebParam("userId", userId);
            var response = wclient.Execute<TeacherInfoRet>(wreq);
            if (response.AccessSccuessed)
            {
                if (response.Entity != null)
                {
                    // Null is returned for a failed request or an empty entity.
                    return response.Entity.TeacherInfo;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns 0 when more than daynum days remain, 1 when 0 to daynum days remain, and 2 once
        /// the deadline has passed; it leaves the signed day count in _dayDeadnum. Times of day are
        /// dropped first. For example, with daynum 15: 20 days left gives 0, 15 days gives 1, the
        /// deadline day itself gives 0 days and 1, and one day past gives -1 and 2.
        /// </summary>
        private int DateDiff(DateTime dateTime1, DateTime dateTime2, int daynum = 15)
        {
            DateTime dt1 = new DateTime(dateTime1.Year, dateTime1.Month, dateTime1.Day);
            DateTime dt2 = new DateTime(dateTime2.Year, dateTime2.Month, dateTime2.Day);
            TimeSpan ts = dt1 - dt2;
            _dayDeadnum = ts.Days;
            _logger.DebugFormat("账号期限时间比较:{0}-{1}:{2}", dt1, dt2, ts);
            if (_dayDeadnum > daynum) return 0; // 表示未到期
            return _dayDeadnum >= 0 ? 1 : 2;    // 1表示15日内到期，2为已经到期
        }

        /// <summary>
        /// 用户是否能登录
        /// </summary>
        /// <param name="user">用户</param>
        /// <returns>能为true</returns>
        private bool CanLogin(app_user user)
        {
            errMsg = "";
            // acctype and _deadline must be set here before Build_Product_CanLogin reads them.
            acctype = (int)user.account_type;
            // The comparison uses the server's currentdate, not the local clock.
            _deadline = DateDiff(user.deadline_end_date, user.currentdate, 15);
            // More than 15 days left allows the login at once, leaving ErrorInfo and DeadStatus
            // unset.
            if (_deadline == 0) return true;
            bool IsCanLogin = Build_Product_CanLogin();

            // The warning text and status are copied onto the user whether or not the login is
            // allowed.
            user.ErrorInfo = errMsg;
            user.DeadStatus = _deadline;
            return IsCanLogin;
        }

        private void CreateDirectory(string dir)
        {
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }
        #region 平台做成共通

        /// <summary>
        /// Returns true to refuse the login and sets ErrorMessage. GalnotraStudent accepts only
        /// user_type 26, TelvanoTeacher accepts any user_type up to 27, and every other product
        /// accepts only 27.
        /// </summary>
        private bool Build_Product_SetAccountError(app_user userServer)
        { 
            bool flag = false;

            switch (GlobalVariant.Instance.ProductProject.ProductType)
            {
                
                case ProductType.GalnotraStudent:   // 智慧学生
                    if (userServer.user_type != 26)//26为学生
                    {
                        this._viewModel.ErrorMessage = "不是学生账号不允许登录";
                        flag = true;
                    }
                    break;
                case ProductType.TelvanoTeacher:   // 教材讲座
                    if (userServer.user_type > 27)//27为老师
                    {
                        this._viewModel.ErrorMessage = "不是有效帐号不允许登录";
                        flag = true;
                    }
                    break;
                default:  // 我们产品都是老师登录
                    if (userServer.user_type != 27)//27为老师
                    {
                        this._viewModel.ErrorMessage = "不是老师帐号不允许登录";
                        flag = true;
                    }
                    break;
            }
            return flag;
        }
        private static WebClient SetLogoutWebClient()
        {
            return new WebClient(MyApp.HostUri.OriginalString);
        }
        private static WebClient SetWebClient()
        {
            // The same container-resolved client type as the other requests.
            return MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
        }
        private static void Build_Product_SetWebRequestParam(string account, string password, WebRequest request)
        {
            // Keys are sent for TELVANOPlus, or for DorlaTo products on branches outside the
            // listed set. Every other case sends only the account.
            if (!(GlobalVariant.Instance.ProductProject.ProductType != ProductType.DorlaTo
                && GlobalVariant.Instance.ProductProject.BranchType != BranchType.Ixvovio
                && GlobalVariant.Instance.ProductProject.BranchType != BranchType.Selviria
                && GlobalVariant.Instance.ProductProject.BranchType != BranchType.Lanvaro
                && GlobalVariant.Instance.ProductProject.BranchType != BranchType.Telvano
                && GlobalVariant.Instance.ProductProject.BranchType != BranchType.Galnotra
                && GlobalVariant.Instance.ProductProject.BranchType != BranchType.TaltaVia)
                || GlobalVariant.Instance.ProductProject.BranchType == BranchType.TELVANOPlus)
            {
                // Both keys come from the product's resource settings and are sent along with
                // symbol.
                string platformKey = GlobalVariant.Instance.ProductProject.Resource.platformKey;
                string appKey = GlobalVariant.Instance.ProductProject.Resource.appKey;
                request.AddWebParam("symbol", account);
                request.AddWebParam("platformKey", platformKey);
                request.AddWebParam("appKey", appKey);
            }
            else
            {
                request.AddWebParam("symbol", account);
            }
        }

        /// <summary>
        /// Reached only when _deadline is 1 or 2. With 1, at most 15 days are left and _dayDeadnum
        /// is 0 or more, so one of the two warning branches always applies and the login is
        /// allowed. With 2, GalnotraStudent refuses the login. On other products, acctype 0 is
        /// allowed with an empty warning, and any other account type is refused with ErrorMessage
        /// set.
        /// </summary>
        private bool Build_Product_CanLogin()
        {
            bool isCanLogin = false;
            switch (GlobalVariant.Instance.ProductProject.ProductType)
            {
                case ProductType.GalnotraStudent:
                    if (_deadline == 1)
                    {
                        if (_dayDeadnum > 0)
                        {
                            errMsg = string.Format("您的账号还有<span class=\"red\">{0}</span>天到期，账号到期以后，客户端将无法登录，为了不影响您的正常使用请及时续费.", _dayDeadnum);
                            isCanLogin = true;
                        }
                        else if (_dayDeadnum == 0)
                        {
                            errMsg = "您的账号今天到期,为了不影响您的正常使用请及时续费.";
                            isCanLogin = true;
                        }
                    }
                    else
                    {
                        this._viewModel.ErrorMessage = "账号到期客户端无法登录.";
                        isCanLogin = false;
                    }
                    break;
                case ProductType.TelvanoTeacher:

                    // The TelvanoTeacher case applies the same rules as the default case below.
                    switch (acctype)
                    {
                        // Type 0 accounts may always log in; their warning says that after expiry
                        // the client still starts but some services are unavailable.
                        case 0:
                            if (_deadline == 1)
                            {
                                if (_dayDeadnum > 0)
                                {
                                    errMsg = string.Format("您的账号还有<span class=\"red\">{0}</span>天到期,账号到期以后客户端可继续登录,但是部分服务将无法使用.为了不影响您的正常使用请及时续费.", _dayDeadnum);
                                }
                                else if (_dayDeadnum == 0)
                                {
                                    errMsg = "您的账号今天到期,为了不影响您的正常使用请及时续费.";
                                }
                            }
                            else
                            {
                                errMsg = "";
                            }
                            isCanLogin = true;
                            break;                            
                        // Other account types get the warning that the client will not log in
                        // after expiry, and they are refused once expired.
                        default:
                            if (_deadline == 1)
                            {
                                if (_dayDeadnum > 0)
                                {
                                    errMsg = string.Format("您的账号还有<span class=\"red\">{0}</span>天到期，账号到期以后，客户端将无法登录，为了不影响您的正常使用请及时续费.", _dayDeadnum);
                                    isCanLogin = true;
                                }
                                else if (_dayDeadnum == 0)
                                {
                                    errMsg = "您的账号今天到期,为了不影响您的正常使用请及时续费.";
                                    isCanLogin = true;
                                }
                            }
                            else
                            {
                                this._viewModel.ErrorMessage = "账号到期客户端无法登录.";
                                isCanLogin = false;
                            }
                            break;

                    }
                    break;

                default:
                    switch (acctype)
                    {
                        case 0:
                            if (_deadline == 1)
                            {
                                if (_dayDeadnum > 0)
                                {
                                    errMsg = string.Format("您的账号还有<span class=\"red\">{0}</span>天到期,账号到期以后客户端可继续登录,但是部分服务将无法使用.为了不影响您的正常使用请及时续费.", _dayDeadnum);
                                }
                                else if (_dayDeadnum == 0)
                                {
                                    errMsg = "您的账号今天到期,为了不影响您的正常使用请及时续费.";
                                }
                            }
                            else
                            {
                                errMsg = "";
                            }
                            isCanLogin = true;
                            break;
                        default:
                            if (_deadline == 1)
                            {
                                if (_dayDeadnum > 0)
                                {
                                    errMsg = string.Format("您的账号还有<span class=\"red\">{0}</span>天到期，账号到期以后，客户端将无法登录，为了不影响您的正常使用请及时续费.", _dayDeadnum);
                                    isCanLogin = true;
                                }
                                else if (_dayDeadnum == 0)
                                {
                                    errMsg = "您的账号今天到期,为了不影响您的正常使用请及时续费.";
                                    isCanLogin = true;
                                }
                            }
                            else
                            {
                                this._viewModel.ErrorMessage = "账号到期客户端无法登录.";
                                isCanLogin = false;
                            }
                            break;

                    }
                    break;
            }
            return isCanLogin;
        }
        #endregion
    }
}
