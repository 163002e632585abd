/*
 * Wraps the sign-in side of an external account service: it checks whether an authenticated user
 * already exists on the local platform, creates them there if not, and offers plain HTTP GET/POST
 * helpers. CheckUser drives the flow: it stores the user, calls CheckUserIsExist, and falls back
 * to AsyncUser, with both going through GetWebClientResult to the sync host. Configuration comes
 * from app settings into public fields when the single shared instance is built. State kept on
 * that instance (User, UserValidationSuccess, ErrorText and the cookie container) is shared by
 * every caller that goes through Instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Global;
using RestSharp;
using Unity;
using Newtonsoft.Json.Linq;
using DorlaTo.Core.Models;
using DorlaTo.ModelService.OAuth;
using WebClient = DorlaTo.Platform.Core.App.WebClient;
using MyApp = DorlaTo.Platform.Core.App.MyApp;


namespace DorlaTo.Core.OAuth
{
    /// <summary>
    /// 中国移动认证
    /// </summary>
    class MeltaToOAuth
    {
        /// <summary>
        /// Backing field for Instance; null until the first access.
        /// </summary>
        private static MeltaToOAuth instance;
        public static MeltaToOAuth Instance
        {
            get
            {
                // Built on first access and then reused, so the settings fields below are read
                // from configuration only once per process.
                if (instance == null) instance = new MeltaToOAuth();
                return instance;
            }
        }

        #region Properties
        /// <summary>
        /// Each setting falls back to an empty string when missing, except redirectUri, which falls
        /// back to "oob".
        /// </summary>
        public string clientID = ConfigAppSettingsHelper.GetInstance().GetStringValue("meltaToClientID", string.Empty);
        public string clientSecret = ConfigAppSettingsHelper.GetInstance().GetStringValue("meltaToClientSecret", string.Empty);
        public string redirectUri = ConfigAppSettingsHelper.GetInstance().GetStringValue("meltaToRedirectUri", "oob");
        public string syncHost = ConfigAppSettingsHelper.GetInstance().GetStringValue("Synchost", string.Empty);
        public string urlBase = ConfigAppSettingsHelper.GetInstance().GetStringValue("meltaToOAuthUrl", string.Empty);
        public string urlUserBase = ConfigAppSettingsHelper.GetInstance().GetStringValue("meltaToUserUrl", string.Empty);

        public string SubscriptionUrl = ConfigAppSettingsHelper.GetInstance().GetStringValue("meltaToSubscriptionUrl", string.Empty);

        public string meltaToBuyUrl = ConfigAppSettingsHelper.GetInstance().GetStringValue("meltaToBuy", string.Empty);        
        public string meltaToTYUserID = ConfigAppSettingsHelper.GetInstance().GetStringValue("TYUserId", string.Empty);
        public string meltaToSelectPackage = ConfigAppSettingsHelper.GetInstance().GetStringValue("meltaToSelectPackage", string.Empty);

        public string ErrorText
        {
            get;
            set;
        }
        /// <summary>
        /// Shared by every HttpPost call, so cookies set by one response are sent with later posts
        /// from this instance.
        /// </summary>
        private CookieContainer cookie = new CookieContainer();
        public bool isMouseDown = false;
        public DorlaTo.Core.Models.MobileUser User { get; set; }
        public bool UserValidationSuccess { get; set; }
        public bool ShowAsControl = false;
        #endregion


        /// <summary>
        /// Sends a POST "appRequest" for the given interface ID through the container-resolved
        /// client, adding the caller's parameters first and then platformKey and appKey from the
        /// global product resource. When baseurl is null, the client's own base address is kept.
        /// </summary>
        private T GetWebClientResult<T>(string interfaceID, Dictionary<string, object> parameters, string baseurl = null)
        {
            var client = SetWebClient();
            if (baseurl != null)
            {
                client.BaseUrl = new Uri(baseurl);
            }
            var request = DorlaTo.Platform.Core.App.WebRequest.Create(interfaceID, "appRequest", Method.POST);
            foreach (var item in parameters)
            {
                request.AddWebParam(item.Key, item.Value);
            }
            var platformKey = GlobalVariant.Instance.ProductProject.Resource.platformKey;
            var appKey = GlobalVariant.Instance.ProductProject.Resource.appKey;
            request.AddWebParam("platformKey", platformKey);
            request.AddWebParam("appKey", appKey);
            // Returns only the Entity part of the typed response; other response details are
            // discarded.
            return client.Execute<T>(request).Entity;
        }

        /// <summary>
        /// 获取web客户端
        /// </summary>
        /// <returns>web客户端</returns>
        private static WebClient SetWebClient()
        {
            // A client is resolved from the Unity container on each call rather than cached here.
            return MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
        }


        /// <summary>
        /// 检查本地平台用户是否存在
        /// </summary>
        public bool CheckUserIsExist(string userID)
        {
            // The platform identifies the user by the "account" key, filled from the external
            // user's id.
            Dictionary<string, Object> parameter = new Dictionary<string, Object>();
            parameter.Add("account", userID);
            var result = GetWebClientResult<ResutlCheckUser>("checkAccountSync",
               parameter, syncHost);
            // The returned flag is used directly as "already exists" by CheckUser.
            return result.result;
        }

        /// <summary>
        /// 异步中国移动用户
        /// </summary>
        public bool AsyncUser(DorlaTo.Core.Models.MobileUser user)
        {
            // Registers the external user on the sync host, using the same id as the account so a
            // later CheckUserIsExist call can find it.
            Dictionary<string, Object> parameter = new Dictionary<string, Object>();
            parameter.Add("account", user.id);
            parameter.Add("name", user.name);
            parameter.Add("userType", "27");
            parameter.Add("role", "0");
            var result = GetWebClientResult<ResutlAnsyUser>("accountSync",
               parameter, syncHost);

            // Only a result code of exactly 5 counts as success; any other value makes this return
            // false.
            if (result.result == 5)
            {

                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the user already exists or was just registered. On failure, errText
        /// and ErrorText are set to the sync-failure message. On success, errText is empty and
        /// ErrorText is left as it was.
        /// </summary>
        public bool CheckUser(DorlaTo.Core.Models.CMResult user, out string errText)
        {
            errText = "";
            // Stored before any check, so User holds this body even when validation fails.
            this.User = user.body;
            //检查本地平台用户是否存在
            if (!CheckUserIsExist(user.body.id))
            {
                if (AsyncUser(user.body))
                {
                    this.UserValidationSuccess = true;
                }
                else
                {
                    errText = "同步帐号失败";
                    ErrorText = errText;
                    this.UserValidationSuccess = false;
                }
            }
            else
            {
                this.UserValidationSuccess = true;
            }
            return UserValidationSuccess;
        }

        /// <summary>
        /// Http（GET）访问URL.
        /// </summary>
        /// <param name="Url">URL地址.</param>
        /// <param name="postDataStr">参数.</param>
        /// <returns>得到的文本.</returns>
        public string HttpGet(string Url, string postDataStr)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url + (postDataStr == "" ? "" : "?") + postDataStr);
                request.Method = "GET";
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; Trident/4.0; QQWubi 133; SLCC2; .NET CLR 2.0.50727; .NET CLR 3.5.30729; .NET CLR 3.0.30729; Media Center PC 6.0; CIBA; InfoPath.2)";
                request.ContentType = "text/html;charset=UTF-8";
                request.Credentials = CredentialCache.DefaultCredentials;//重要的东西,默认的一些验证

                //获取执行结果
                Stream myResponseStream = ((HttpWebResponse)request.GetResponse()).GetResponseStream();
                StreamReader myStreamReader = new StreamReader(myResponseStream, Encoding.GetEncoding("utf-8"));
                string retString = myStreamReader.ReadToEnd();
                myStreamReader.Close();
                myResponseStream.Close();
                return retString;
            }
            catch (Exception)
            {
                // Any failure, including a non-success HTTP status, yields an empty string.
                return "";
            }
        }

        /// <summary>
        /// Http（POST）访问URL.
        /// </summary>
        /// <param name="Url">URL地址.</param>
        /// <param name="postDataStr">参数.</param>
        /// <returns>得到的文本.</returns>
        public string HttpPost(string Url, string postDataStr)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                // Content length is counted in gb2312 bytes to match the writer below; a count in
                // another encoding would disagree with the bytes actually written for non-ASCII
                // data.
                request.ContentLength = Encoding.GetEncoding("gb2312").GetByteCount(postDataStr);
                // Attaching the shared container lets the request send stored cookies and store
                // new ones from the response.
                request.CookieContainer = cookie;
                request.Credentials = CredentialCache.DefaultCredentials;
                Stream myRequestStream = request.GetRequestStream();
                StreamWriter myStreamWriter = new StreamWriter(myRequestStream, Encoding.GetEncoding("gb2312"));
                myStreamWriter.Write(postDataStr);
                myStreamWriter.Close();
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                response.Cookies = cookie.GetCookies(response.ResponseUri);
                Stream myResponseStream = response.GetResponseStream();
                StreamReader myStreamReader = new StreamReader(myResponseStream, Encoding.GetEncoding("utf-8"));
                string retString = myStreamReader.ReadToEnd();
                myStreamReader.Close();
                myResponseStream.Close();

                return retString;
            }
            catch (Exception ex)
            {
                // A failure comes back as the exception's message text rather than an empty string
                // as in HttpGet, so callers get it in place of a response body.
                return ex.Message;
            }
        }
        
        
        /// <summary>
        /// Holds one integer field for a result option code.
        /// </summary>
        public class ChangePackages
        {
            public int _APP_RESULT_OPT_CODE;
        }
    }
}
