/*
 * Checks a login offline against user records held by the view model's data access objects,
 * without contacting a server. SetAutoLoginUser relies on GetLastLoginUser, which looks up the
 * name saved in GlobalVariant's SystemConfig across the phone, mail, account and org account
 * fields. GetLoginUserByAccount does a prefix lookup over the same fields. Authentication runs a
 * fixed series of repository count checks built from LinqKit predicates and stops at the first one
 * that writes the view model's ErrorMessage. It then finds the user whose identity and password
 * both match, saves the login flags, sets LoginUser and records the account as the last login.
 */
namespace DorlaTo.Core.Models
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using LinqKit;
    using DorlaTo.Common.Extension;
    using DorlaTo.Common.Global;
    using DorlaTo.Core.VModel;
    using DorlaTo.Model.Database;

    /// <summary>
    /// 本地验证
    /// </summary>
    internal class LocalAuth
    {
        /// <summary>
        /// Shared with the caller: it supplies StartDapperDao and Repository for lookups and
        /// receives ErrorMessage and LoginUser.
        /// </summary>
        private LoginViewModel _viewModel;
        private log4net.ILog _logger = log4net.LogManager.GetLogger("moduleCore");
        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="vm">登录</param>
        public LocalAuth(LoginViewModel vm)
        {
            this._viewModel = vm;
        }

        /// <summary>
        /// 设置自动登录的用户
        /// </summary>
        public void SetAutoLoginUser()
        {
            // A LoginUser that is already chosen is kept; auto-login only fills an empty slot.
            if (this._viewModel.LoginUser != null) return;
            // Any exception from the lookups is swallowed, leaving LoginUser as it was.
            try
            {
                // The result only guards against a null source; GetLastLoginUser enumerates the
                // users again itself.
                var userArray = this._viewModel.StartDapperDao.GetUsersIteartor();
                if (userArray == null)
                    return;
                var curUsr = this.GetLastLoginUser();
                if (curUsr == null)
                    return;
                // A stored auto_login of 1 is required; any other value leaves LoginUser null.
                if (curUsr.auto_login == 1)
                {
                    this._viewModel.LoginUser = curUsr;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 获取最后登录用户
        /// </summary>
        /// <returns>用户实体</returns>
        public DorlaTo.Model.Database.app_user GetLastLoginUser()
        {
            string loginName = GlobalVariant.Instance.SystemConfig.LastLoginUserAccount;
            // With no saved name there is nothing to match, so null is returned before any
            // enumeration.
            if (string.IsNullOrEmpty(loginName)) return null;
            foreach (var user in this._viewModel.StartDapperDao.GetUsersIteartor())
            {
                // Each identifier counts only while its own flag is 1: cellphone needs
                // cellphone_valid, mail needs mail_valid, and account or org_account need
                // account_status. Matching is whole-string and case-insensitive, and the first
                // user in enumeration order wins. For example, a saved "ab" matches account "AB"
                // when account_status is 1, but it does not match "abc".
                if ((this.StringCompare(user.cellphone, loginName) && user.cellphone_valid == 1)
                    || (this.StringCompare(user.mail, loginName) && user.mail_valid == 1)
                    || (this.StringCompare(user.account, loginName) && user.account_status == 1)
                    || (this.StringCompare(user.org_account, loginName) && user.account_status == 1))
                {
                    return user;
                }
            }
            return null;
        }

        /// <summary>
        /// 根据账号获取本地账户信息
        /// </summary>
        /// <param name="account">账户</param>
        /// <returns>账户实体信息</returns>
        public DorlaTo.Model.Database.app_user GetLoginUserByAccount(string account)
        {
            app_user ret = null;
            if (string.IsNullOrEmpty(account)) return ret;
            foreach (var user in this._viewModel.StartDapperDao.GetUsersIteartor())
            {
                // Unlike GetLastLoginUser, this is a prefix match on upper-cased text. Typing "ab"
                // returns a user whose cellphone, mail, account or org_account starts with "AB"
                // and whose matching flag is 1. Null fields are skipped, and the first user in
                // enumeration order that hits any of the four checks wins.
                if (user.cellphone != null && user.cellphone.ToUpper().StartsWith(account.ToUpper()) && user.cellphone_valid == 1)
                {
                    ret = user;
                    break;
                }
                else if (user.mail != null && user.mail.ToUpper().StartsWith(account.ToUpper()) && user.mail_valid == 1)
                {
                    ret = user;
                    break;
                }
                else if (user.account != null && user.account.ToUpper().StartsWith(account.ToUpper()) && user.account_status == 1)
                {
                    ret = user;
                    break;
                }
                else if (user.org_account != null && user.org_account.ToUpper().StartsWith(account.ToUpper()) && user.account_status == 1)
                {
                    ret = user;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 本地认证
        /// </summary>
        /// <param name="account">登录账号</param>
        /// <param name="password">登录密码</param>
        /// <param name="autoLogin">是否自动登录</param>
        /// <param name="rememberPassword">是否记住密码</param>
        /// <returns>成功失败</returns>
        public bool Authentication(string account, string password, bool autoLogin, bool rememberPassword)
        {
            // 1 检查错误提示是否已有信息
            if (!string.IsNullOrEmpty(this._viewModel.ErrorMessage))
                return false;

            // 3 密码加密
            password = LoginViewModel.EncropyPassword(password);
            // From here on, password holds the encrypted form, which is the form
            // GetPasswordCriteria compares with stored passwords.
            this._logger.DebugFormat("开启本地验证:{0}", account);
            //// 5 验证账号存在性和状态
            if (!this.CriteriaValidate(this.GetAccountStateCriteria(account, 0), 1, "用户删除")) return false;
            // Status 2 is frozen, and this check likewise counts only local users matching the
            // typed account.
            if (!this.CriteriaValidate(this.GetAccountStateCriteria(account, 2), 1, "用户冻结")) return false;

            // Each CriteriaValidate call fails only when the count equals its second argument
            // exactly. Here, a cellphone that matches the account but has cellphone_valid 0 blocks
            // the login when it is the only such record; zero or two such records let the checks
            // continue.
            if (!this.CriteriaValidate(this.GetPhoneCriteria(account, 0), 1, "您输入的手机/邮箱未验证未验证，请先验证")) return false;
            if (!this.CriteriaValidate(this.GetEmailCriteria(account, 0), 1, "您输入的手机/邮箱未验证未验证，请先验证")) return false;
            // If no active user matches by account, verified phone, verified mail or org account,
            // no local record can vouch for this name, so the check stops with the
            // online-verification message.
            if (!this.CriteriaValidate(this.GetAccountCriteria(account), 0, "您的身份需要联网验证")) return false;
            // This count is over all local users regardless of account: it fails only when no
            // stored record has this encrypted password at all.
            if (!this.CriteriaValidate(this.GetPasswordCriteria(password), 0, "密码错误，请重新输入")) return false;

            // 6 验证密码
            Expression<Func<app_user, bool>> accountCriteria = this.GetAccountCriteria(account);
            Expression<Func<app_user, bool>> passwordCriteria = this.GetPasswordCriteria(password);
            // And-ing the two predicates requires the identity and the password to belong to the
            // same record, whereas the separate checks above could pass on different users.
            Expression<Func<app_user, bool>> finalCriteria = accountCriteria.And(passwordCriteria);
            var user = this._viewModel.Repository.GetUsersByCriteria(finalCriteria).FirstOrDefault();
            // Null here means the name and the password each matched some user, but never the same
            // one.
            if (user == null)
            {
                this._viewModel.ErrorMessage = "密码错误，请重新输入";
                return false;
            }

            //  交给服务器验证
            if (this.DateDiff(DateTime.Now, user.last_login_date.FromDatabaseText(), 7))
            {
                // Local login is refused once more than 7 calendar days have passed since
                // last_login_date. For example, a last login on the 1st allows logins up to the
                // 8th (7 days) and refuses the 9th (8 days). This method does not update
                // last_login_date, so offline logins do not move the window.
                this._viewModel.ErrorMessage = "请联网后重启客户端！";
                this._logger.Debug(this._viewModel.ErrorMessage);
                return false;
            }

            // 7 后期处理
            user.auto_login = autoLogin.ToDatabaseLong();
            user.remember_password = rememberPassword.ToDatabaseLong();
            this._viewModel.Repository.UpdateUser(user);
            this._viewModel.LoginUser = user;
            // The stored account field is saved rather than the typed text, so a login by phone or
            // mail is remembered under the account name for GetLastLoginUser.
            GlobalVariant.Instance.SystemConfig.LastLoginUserAccount = user.account;
            this._logger.Debug("本地用户登录验证通过");
            return true;
        }

        /// <summary>
        /// Times of day are dropped before subtracting, so the result counts whole calendar days; a
        /// later dateTime2 gives a negative span and returns false.
        /// </summary>
        private bool DateDiff(DateTime dateTime1, DateTime dateTime2, int daynum = 7)
        {
            DateTime dt1 = new DateTime(dateTime1.Year, dateTime1.Month, dateTime1.Day);
            DateTime dt2 = new DateTime(dateTime2.Year, dateTime2.Month, dateTime2.Day);
            TimeSpan ts = dt1 - dt2;
            this._logger.DebugFormat("登录时间比较:{0}-{1}:{2}", dt1, dt2, ts);
            return ts.TotalDays > daynum;
        }

        /// <summary>
        /// Returns false and sets ErrorMessage when the repository count equals result exactly; any
        /// other count returns true. With result 1 the check blocks on exactly one matching record,
        /// and with 0 it blocks on none.
        /// </summary>
        private bool CriteriaValidate(Expression<Func<app_user, bool>> criteria, int result, string errMessage)
        {
            if (this._viewModel.Repository.GetUsersByCriteria(criteria).Count() == result)
            {
                this._viewModel.ErrorMessage = errMessage;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Matches users whose account_status equals pass and whose account, cellphone, mail or
        /// org_account equals the typed text case-insensitively.
        /// </summary>
        private Expression<Func<app_user, bool>> GetAccountStateCriteria(string account, int pass)
        {
            Expression<Func<app_user, bool>> accountCriteria = PredicateBuilder.True<app_user>();
            accountCriteria = accountCriteria.And(p => p.account_status == pass);
            accountCriteria = accountCriteria.And(p => this.StringCompare(p.account, account) || this.StringCompare(p.cellphone, account) || this.StringCompare(p.mail, account) || this.StringCompare(p.org_account, account));
            return accountCriteria;
        }

        private Expression<Func<app_user, bool>> GetAccountCriteria(string account)
        {
            // Starting from False lets the Or chain add alternatives. The identity part matches by
            // account, by cellphone with cellphone_valid 1, by mail with mail_valid 1, or by
            // org_account.
            Expression<Func<app_user, bool>> identityCriteria = PredicateBuilder.False<app_user>();
            identityCriteria = identityCriteria.Or(p => this.StringCompare(p.account, account))
                .Or(this.GetPhoneCriteria(account, 1))
                .Or(this.GetEmailCriteria(account, 1))
                .Or(GetOrgAccountCriteria(account));
            Expression<Func<app_user, bool>> accountCriteria = PredicateBuilder.True<app_user>();
            // The identity alternatives are then limited to records with account_status 1.
            accountCriteria = accountCriteria.And(p => p.account_status == 1);
            accountCriteria = accountCriteria.And(identityCriteria);
            return accountCriteria;
        }

        /// <summary>
        /// pass is the required cellphone_valid value: 0 when looking for unverified numbers, 1
        /// when GetAccountCriteria needs verified ones.
        /// </summary>
        private Expression<Func<app_user, bool>> GetPhoneCriteria(string account, int pass)
        {
            Expression<Func<app_user, bool>> accountCriteria = PredicateBuilder.True<app_user>();
            accountCriteria = accountCriteria.And(p => this.StringCompare(p.cellphone, account));
            accountCriteria = accountCriteria.And(p => p.cellphone_valid == pass);
            return accountCriteria;
        }

        private Expression<Func<app_user, bool>> GetEmailCriteria(string account, int pass)
        {
            Expression<Func<app_user, bool>> accountCriteria = PredicateBuilder.True<app_user>();
            accountCriteria = accountCriteria.And(p => this.StringCompare(p.mail, account));
            accountCriteria = accountCriteria.And(p => p.mail_valid == pass);
            return accountCriteria;
        }

        private Expression<Func<app_user, bool>> GetPasswordCriteria(string password)
        {
            Expression<Func<app_user, bool>> accountCriteria = PredicateBuilder.True<app_user>();
            // The stored password is compared case-insensitively with the already encrypted input.
            accountCriteria = accountCriteria.And(p => this.StringCompare(p.password, password));
            return accountCriteria;
        }

        private Expression<Func<app_user, bool>> GetOrgAccountCriteria(string orgAccount)
        {
            Expression<Func<app_user, bool>> accountCriteria = PredicateBuilder.True<app_user>();
            accountCriteria = accountCriteria.And(p => this.StringCompare(p.org_account, orgAccount));
            return accountCriteria;
        }

        /// <summary>
        /// Two nulls or equal strings give true, and a null left side against a non-null right side
        /// gives false. Otherwise both sides are lower-cased with the invariant culture and
        /// compared.
        /// </summary>
        private bool StringCompare(string left, string right)
        {
            if (left == right) return true;
            if (left != null)
            {
                return left.ToLowerInvariant() == right.ToLowerInvariant();
            }
            return false;
        }
    }
}
