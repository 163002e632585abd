/*
 * Works out which app_user to sign in with. GetUser takes the first domain argument as a ticket
 * and resolves it through UserResInfo and UserInfSvrManager to an organisation account and its
 * center_user_key. Along the way it stores the fetched user info in
 * GlobalVariant.Instance.Userinfo. With no ticket, or if any step of that lookup throws, it falls
 * back to the first user from the user DAO. It returns null when no organisation account was
 * found, or on any outer failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Global;
using DorlaTo.Model;
using DorlaTo.Model.Database;
using DorlaTo.ICore;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;

using RestSharp;


namespace DorlaTo.ModelService.ResPlatformService
{
    public class ResPlatformUserHelper
    {
        log4net.ILog _logger = log4net.LogManager.GetLogger("ResPlatformUserHelper");
        public app_user GetUser()
        {
            try
            {
                app_user user = new app_user();
                string orgAccount = null;
                // All stored users are loaded first so that both the no-ticket branch and the
                // catch block can fall back to the first one.
                IEnumerable<app_user> results = MyApp.Facade.DaoLayer().CreateUserDao().GetUsersByCriteria(f => true);

                try
                {
                    string[] args = DomainHelper.GetDomainValue<string[]>("args");
                    string ticket = null;
                    if (args != null && args.Length >= 1)
                    {
                        ticket = args[0];
                        
                    }
                    else
                    {
                        // Missing args give a fixed non-empty string, so the no-ticket branch runs
                        // only when args[0] itself is null or empty.
                        ticket = "YOUR_DEFAULT_TICKET";
                    }
                    _logger.Debug("票据：" + (string.IsNullOrEmpty(ticket) ? "无" : "***"));
                    if (string.IsNullOrEmpty(ticket))
                    {
                        _logger.Debug("进入没有票据登陆！");
                        if (results.Count() > 0)
                        {
                            user.account = orgAccount = results.FirstOrDefault().account;
                        }
                        else
                        {
                            _logger.Debug("没有用户登陆过");
                        }
                    }
                    else//有票据
                    {
                        UserResInfo uris = new UserResInfo();
                        orgAccount = uris.Getorgacount(ticket);

                        UserInfSvrManager userinfo = new UserInfSvrManager();

                        UserinfoSysResult usr = userinfo.user_getUserInfoByOrgAccount(orgAccount);

                        GlobalVariant.Instance.Userinfo = usr;
                        // An empty center_user_key triggers accountSync and a second lookup, and
                        // the refreshed result replaces the global user info before the key is
                        // read.
                        if (string.IsNullOrEmpty(usr.result.sysUser.center_user_key))
                        {
                            userinfo.accountSync(orgAccount, usr.result.sysUser.School_Org_id);
                            usr = userinfo.user_getUserInfoByOrgAccount(orgAccount);
                            GlobalVariant.Instance.Userinfo = usr;
                        }
                        // The returned account is center_user_key, not orgAccount.
                        user.account = usr.result.sysUser.center_user_key;

                        _logger.Debug("机构id：" + user.account);
                    }
                }
                catch (Exception e)
                {
                    // Any failure in the ticket lookup lands here, and
                    // GlobalVariant.Instance.Userinfo may still hold the result of the first
                    // lookup.
                    _logger.Debug(e);
                    _logger.Debug("进入没有票据登陆！");
                    if (results.Count() > 0)
                    {
                        user.account = orgAccount = results.FirstOrDefault().account;
                    }
                    else
                    {
                        _logger.Debug("没有用户登陆过");
                    }
                }
                user.password = "123456";
                user.remember_password = 0;
                user.auto_login = 1;
                // Success depends on orgAccount, not user.account. A ticket that resolved
                // orgAccount still returns the user even if center_user_key stayed empty.
                if (string.IsNullOrEmpty(orgAccount))
                {
                    user = null;
                }
                return user;

            }
            catch (Exception e)
            {
                _logger.Debug(e);
                return null;
            }
        }
    }
}
