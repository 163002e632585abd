/*
 * Wraps a platform web service for account checks and user sync, and signs users in through an
 * auth manager. Every service call goes through GetWebClientResult. It resolves a WebClient from
 * the Unity container, posts the caller's parameters plus the platform and app keys from the
 * global product resource, and returns the deserialized entity. The login methods return false on
 * success and true otherwise. SyrerelLogin authenticates first, then syncs the account, and only
 * then rewrites the caller's account to the server's login name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RestSharp;
using System.IO;
using DorlaTo.Core.OAuth;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common.Global;
using DorlaTo.Core.Models;
using DorlaTo.Common.Json;
using Unity;
using DorlaTo.Platform.Core;
using DorlaTo.Common.CharHelper;

namespace TortaZa
{
    public class SyrerelServerAuth
    {
        /// <summary>
        /// 账号校验
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public bool CheckUserIsExist(string userID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("account", userID);
            // Returns the service's result flag as is, so true means checkAccountSync reports the
            // account.
            var result = GetWebClientResult<ResutlCheckUser>("checkAccountSync", parameters).result;
            return result;
        }

        /// <summary>
        /// 配置服务端信息
        /// </summary>
        /// <returns></returns>
        public static WebClient SetWebClient()
        {
            // A fresh resolve happens on every call. GetWebClientResult may then change BaseUrl,
            // so whether that change is shared depends on how WebClient is registered in the
            // container.
            WebClient client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            return client;
        }

        /// <summary>
        /// 获取接口数据列表
        /// </summary>
        /// <param name="interfaceID"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public T GetWebClientResult<T>(string interfaceID, Dictionary<string, object> parameters, string baseurl = null)
        {
            var client = SetWebClient();
            if (baseurl != null)
                client.BaseUrl = baseurl;
            // interfaceID selects the remote endpoint. Every request is a POST with the fixed
            // "appRequest" value.
            WebRequest request = WebRequest.Create(interfaceID, "appRequest", Method.POST);
            foreach (var item in parameters)
            {
                request.AddWebParam(item.Key, item.Value);
            }
            // These keys are added after the caller's parameters, so every call carries them
            // whatever the caller passed.
            var platformKey = GlobalVariant.Instance.ProductProject.Resource.platformKey;
            var appKey = GlobalVariant.Instance.ProductProject.Resource.appKey;
            request.AddWebParam("platformKey", platformKey);
            request.AddWebParam("appKey", appKey);
            WebResponse<T> response = client.Execute<T>(request);
            return response.Entity;
        }

        public bool checkAndSyncAccount(string id, string name, string guid, string userid)
        {
            id = id.Trim();
            name = name.Trim();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("account", id);
            parameters.Add("name", name);
            parameters.Add("userType", "27");
            parameters.Add("role", "0");
            parameters.Add("guid", guid);
            parameters.Add("userid", userid);
            var result = GetWebClientResult<ResutlAnsyUser>("checkAndSyncAccount", parameters);
            // Codes 5 and 3 both count as success here, whereas AsyncUser accepts only 5. Any
            // other code, such as 4, returns false.
            if (result.result == 5 || result.result == 3)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool QuaveroLogin(string account, string password, ref  string ErrorMessage)
        {
            // Starts true and is cleared only on success, so a true return means the login did not
            // go through.
            bool issyrerel = true;
            //账号存在
            if (!CheckUserIsExist(account))
            {
                // A missing account is created through AsyncUser with the "username" domain value,
                // or a fixed default name when that value is null or empty.
                var userName = DomainHelper.GetDomainValue<string>("username");
                if (string.IsNullOrEmpty(userName))
                {
                    userName = "机构甲用户";
                }
                if (!AsyncUser(account, userName))
                {
                    ErrorMessage = "账号同步失败";
                }
                else
                {
                    issyrerel = false;
                }
            }
            else if (CheckUserIsExist(account))
            {
                // Reached only after a second CheckUserIsExist call. If that call returns false,
                // the method returns true and leaves ErrorMessage unchanged.
                issyrerel = false;
            }
            return issyrerel;
        }

        /// <summary>
        /// Same flow as QuaveroLogin, differing only in the fallback user name.
        /// </summary>
        public bool ZalrarexLogin(string account, string password, ref  string ErrorMessage)
        {
            bool issyrerel = true;
            //账号存在
            if (!CheckUserIsExist(account))
            {
                var userName = DomainHelper.GetDomainValue<string>("username");
                if (string.IsNullOrEmpty(userName))
                {
                    userName = "机构乙用户";
                }
                if (!AsyncUser(account, userName))
                {
                    ErrorMessage = "账号同步失败";
                }
                else
                {
                    issyrerel = false;
                }
            }
            else if (CheckUserIsExist(account))
            {
                issyrerel = false;
            }
            return issyrerel;
        }


        public bool AsyncUser(string id, string name)
        {
            // Trim throws on a null id or name, so callers must pass non-null values.
            id = id.Trim();
            name = name.Trim();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("account", id);
            parameters.Add("name", name);
            parameters.Add("userType", "27");
            parameters.Add("role", "0");
            var result = GetWebClientResult<ResutlAnsyUser>("userSync", parameters);
            // For userSync, only code 5 is success.
            if (result.result == 5)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 账号登录校验
        /// </summary>
        /// <param name="account"></param>
        /// <param name="password"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool SyrerelLogin(ref string account, string password, ref  string ErrorMessage)
        {
            bool issyrerel = true;

            // Takes the first address resolved for the local host name and sends its text form
            // with the login. An empty address list would throw IndexOutOfRangeException.
            var hostName = System.Net.Dns.GetHostName();
            System.Net.IPHostEntry ipInfo = System.Net.Dns.GetHostEntry(hostName);
            System.Net.IPAddress ip = ipInfo.AddressList[0];
            IAuthManager manager = new IAuthManager();
            // The password goes through DataEncrypt before login. The manager returns JSON, which
            // is parsed into LoginResult.
            string login_result = manager.login(account, DorlaTo.Core.Encrypt.DataEncrypt(password), ip.ToString());
            LoginResult logininfo = JsonHelper.GetObjectByJson<LoginResult>(login_result);

            if (logininfo.result)
            {
                //识别账号身份
                if (logininfo.user.attrMap.IDENTIFY != 1 && logininfo.user.attrMap.IDENTIFY != 4)
                {
                    // Accounts whose IDENTIFY attribute is anything other than 1 or 4 are refused
                    // here, before any sync is attempted.
                    ErrorMessage = "登录的帐号不是教师，本平台仅支持教师登录";
                }
                else
                {
                    //账户同步
                    if (!checkAndSyncAccount(logininfo.user.loginname.Trim(), logininfo.user.name, logininfo.guid.Trim(), logininfo.user.id.Trim()))
                    {
                        // The sync sends the trimmed login name, guid and user id. The display
                        // name is trimmed inside checkAndSyncAccount.
                        ErrorMessage = "账号同步失败";
                    }
                    else
                    {
                        // Only after both the identity check and the sync pass is the caller's
                        // account replaced and the result cleared to false.
                        GetAccount(ref account, ref ErrorMessage, ref issyrerel, logininfo);
                    }
                }
            }
            else
            {
                ErrorMessage = "用户不存在";
            }
            return issyrerel;
        }

        /// <summary>
        /// Overwrites the ref account with the trimmed server-side login name and marks the login
        /// as successful. ErrorMessage is left untouched.
        /// </summary>
        private static void GetAccount(ref string account, ref string ErrorMessage, ref bool issyrerel, LoginResult logininfo)
        {
            account = logininfo.user.loginname.Trim();
            issyrerel = false;
        }
    }
}
