/*
 * Runs a three-step OAuth 1.0 sign-in against the education platform at the configured URL, then
 * syncs the signed-in user to a separate account service. ResquestToken fetches a temporary token
 * and builds the authorize URL. AccessToken trades the caller-supplied token, secret and verifier
 * for an access token. getStepEcho then loads basic user data. getUserInfo loads the extra data
 * for that user's type. Results live in public fields of one shared instance, so the order
 * matters: getStepEcho must run before getUserInfo, CheckUser and AnsyUser, because all three read
 * userbasic.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Common.Json;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Global;
using DorlaTo.Common;
using log4net;
using Unity;
using RestSharp;
namespace DorlaTo.Core.OAuth
{
    public class OauthAPIHelper
    {
        private ILog _logger = LogManager.GetLogger("moduleCore");
        /// <summary>
        /// Filled by getStepEcho or getUserInfo when the response body cannot be read as the
        /// expected user model, by parsing the same body as ErrorCodes instead.
        /// </summary>
        public ErrorCodes error;
        //用户基本信息model
        public UserBaseInfo userbasic;
        //学生额外信息model
        public UserInfoExStudent userinfo_st;
        //教师额外信息model
        public UserInfoExTeacher usetinfo_te;
        //教育局额外信息model
        public UserInfoExAdmin usetinfo_AD;
        //是否成功获取meinfo
        public bool _IsSuccess=false;
        /// <summary>
        /// Copied into every OauthSignModel before signing, together with the secret below; each
        /// request in this class is signed with HMAC-SHA1 using these values.
        /// </summary>
        private string ConsumerKey = "YOUR_CONSUMER_KEY";
        private string ConsumerSecret = "YOUR_CONSUMER_SECRET";
        /// <summary>
        /// Endpoint paths such as "oauth/RequestToken" are appended to this value with no
        /// separator, so the configured value must already end with a slash.
        /// </summary>
        private string urlPath = ConfigAppSettingsHelper.GetInstance().GetStringValue("shanxiUrl", "api.eduplatform.example");

        /// <summary>
        /// Set by ResquestToken to the authorize URL that carries the temporary token. It is
        /// assigned before the token is checked, so it is set even when the token lookup returned
        /// "error".
        /// </summary>
        public string urlShouQuan = string.Empty;
        /// <summary>
        /// Created on first access through Instance and shared by every caller afterwards, so the
        /// token and user-info fields are shared across the whole process.
        /// </summary>
        private static OauthAPIHelper _instance = null;
        public static OauthAPIHelper Instance
        {
            get {
                if (_instance == null)
                {
                    _instance = new OauthAPIHelper();
                }
                return OauthAPIHelper._instance;
            }
        }
        //保存临时令牌
        public string _mtoken { get; set; }

        public string _msecret { get; set; }
        //保存授权码
        public string _oauth_verfier { get; set; }
        //保存访问令牌
        public string _accessToken { get; set; }
        public string _accessSecret { get; set; }
        public string ErrorMessage
        {
            get;
            set;
        }
        /// <summary>
        /// 获取临时令牌
        /// </summary>
        /// <returns></returns>
        public bool ResquestToken()
        {
            //返回值是否成功
            bool _IsSuccess = false;
            //创建oauth model对象并且填写相关属性值
            OauthSignModel model = new OauthSignModel();
            model.ConsumerKey = ConsumerKey;
            model.ConsumerSecret = ConsumerSecret;
            model.Nonce = OauthWebServiceHelper.NonceCreate();
            model.SignatureMethod = "HMAC-SHA1";
            model.Timestamp = OauthWebServiceHelper.TimestampCreate();
            model.Version = "1.0";
            // "oob" is the OAuth 1.0 out-of-band callback: the platform shows the verifier to the
            // user instead of redirecting, and the user supplies it for AccessToken.
            model.Callback = "oob";
            model.Scope = "basic user_more";
            // No token, secret or verifier exists yet at this first step, so they are sent empty.
            model.Token = "";
            model.Secret = "";
            model.Verifier = "";
            model.HttpMethod = httpMethod.GET;
            model.ApiUrl = urlPath + "oauth/RequestToken";

            //基于oauth model对象，创建oauth签名串
            model.Signature = OauthWebServiceHelper.SignatureCreateEx(model, apiType.requestToken);
            //基于oauth model对象，创建oauth出示化url
            HttpWebRequest rToken = (HttpWebRequest)WebRequest.Create(OauthWebServiceHelper.UrlCreateEx(model, apiType.requestToken));
            // The 30000 ms timeout means 30 seconds; a timeout surfaces as a WebException and is
            // caught below.
            rToken.Method = "GET";
            rToken.Timeout = 30000;
            try
            {
                StringBuilder sb = new StringBuilder();
                //发送请求并且向服务器获取response实例
                HttpWebResponse resposeToken = (HttpWebResponse)rToken.GetResponse();
                //获取相应的响应流
                Stream tokenResponse = resposeToken.GetResponseStream();
                //读取响应流的数据
                StreamReader reader = new StreamReader(tokenResponse, Encoding.GetEncoding("gb2312"));
                // The body is read as gb2312 in 265-char chunks until Read returns 0, and each
                // chunk is appended to sb; the same loop appears in every request method here.
                char[] buffer = new char[265];
                int q = reader.Read(buffer, 0, 265);
                while (q > 0)
                {
                    String s1 = new String(buffer, 0, q);
                    sb.Append(s1);
                    q = reader.Read(buffer, 0, 265);
                }
                reader.Close();
                tokenResponse.Close();
                //分理出需要返回的数据
                string token = getAuth(sb.ToString(), "oauth_token");
                // Both values come from a form-encoded body such as
                // "oauth_token=abc&oauth_token_secret=xyz"; see getAuth for how a body without '&'
                // maps to "error".
                string secret = getAuth(sb.ToString(), "oauth_token_secret");
                //填写需要的用于下一次请求用的oauth model对象
                model.Token = token;
                model.Secret = secret;
                // The same model, now holding the temporary token and secret, is reused so that
                // the authorize URL is built from the token just received.
                model.ApiUrl = urlPath + "oauth/Authorize";
                //基于oauth model对象向服务器获取请求授权的地址
                string url = OauthWebServiceHelper.UrlCreateEx(model, apiType.authorize);
                urlShouQuan = url;
                //判断是否正确的获取相应的返回信息
                if (token != "error")
                {
                    // Only on success are the temporary values kept, so the caller can later pass
                    // them to AccessToken along with the verifier.
                    _mtoken = token;
                    _msecret = secret;
                    _IsSuccess = true;
                }
                else
                {
                    _IsSuccess = false;
                }
            }
            catch (WebException we)
            {
                // we.Response is null when no response arrived, for example after a timeout, so
                // the header is read only when it is present. Only WebException is caught; any
                // other exception reaches the caller.
                HttpWebResponse hwr = (HttpWebResponse)we.Response;
                this._logger.Debug("陕西平台授权出错信息：" + (hwr != null ? hwr.Headers["WWW-Authenticate"] : string.Empty));
                this._logger.Debug("陕西平台授权出错信息--ResquestToken：" + we.Message + "---" + we.StackTrace);
                _IsSuccess = false;
            }
            return _IsSuccess;
        }


        /// <summary>
        /// 获取访问令牌
        /// </summary>
        /// <param name="mtoken"></param>
        /// <param name="msecret"></param>
        /// <param name="oauth_verfier"></param>
        /// <returns></returns>
        public bool AccessToken(string mtoken, string msecret, string oauth_verfier)
        {
            //返回是否成功
            bool _IsSuccess = false;
            //大致过程跟上面一样，都是创建oauth model对象，生成签名串，向服务器请求
            OauthSignModel model = new OauthSignModel();
            model.ConsumerKey = ConsumerKey;
            model.ConsumerSecret = ConsumerSecret;
            model.Nonce = OauthWebServiceHelper.NonceCreate();
            model.SignatureMethod = "HMAC-SHA1";
            model.Timestamp = OauthWebServiceHelper.TimestampCreate();
            model.Version = "1.0";
            // The temporary token and secret from ResquestToken and the verifier the user obtained
            // are all supplied by the caller rather than read from the fields.
            model.Token = mtoken;
            model.Secret = msecret;
            model.Verifier = oauth_verfier;
            model.HttpMethod = httpMethod.GET;
            model.ApiUrl = urlPath + "oauth/accessToken";
            model.Signature = OauthWebServiceHelper.SignatureCreateEx(model, apiType.accessToken);
            HttpWebRequest aToken = (HttpWebRequest)WebRequest.Create(OauthWebServiceHelper.UrlCreateEx(model, apiType.accessToken));
            aToken.Method = "GET";
            aToken.Timeout = 30000;
            try
            {
                StringBuilder sb = new StringBuilder();
                HttpWebResponse responseToken = (HttpWebResponse)aToken.GetResponse();
                Stream tokenResponse = responseToken.GetResponseStream();
                StreamReader tokenReader = new StreamReader(tokenResponse, Encoding.GetEncoding("gb2312"));
                char[] tokenBuffer = new char[265];
                int t = tokenReader.Read(tokenBuffer, 0, 265);
                while (t > 0)
                {
                    String s1 = new String(tokenBuffer, 0, t);
                    sb.Append(s1);
                    t = tokenReader.Read(tokenBuffer, 0, 265);
                }
                tokenReader.Close();
                tokenResponse.Close();
                string accesstoken = getAuth(sb.ToString(), "oauth_token");
                string sKey = getAuth(sb.ToString(), "oauth_token_secret");
                // Success is judged here by the secret, unlike ResquestToken, which checks the
                // token; either check fails only when the body had no '&'.
                if (sKey != "error")
                {
                    _accessSecret = sKey;
                    _accessToken = accesstoken;
                    _IsSuccess= true;
                }
                else
                {
                    _IsSuccess= false;
                }
            }
            catch (WebException we)
            {
                HttpWebResponse hwr = (HttpWebResponse)we.Response;
                this._logger.Debug("陕西平台授权出错信息：" + (hwr != null ? hwr.Headers["WWW-Authenticate"] : string.Empty));
                this._logger.Debug("陕西平台授权出错信息--Access Token：" + we.Message + "---" + we.StackTrace);
                _IsSuccess = false;
            }
            return _IsSuccess;
        }
        /// <summary>
        /// 检验当前登陆状态
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="accessSecret"></param>
        /// <returns></returns>
        public bool getStepEcho(string accessToken, string accessSecret)
        {
            bool _IsSuccess = false;
            OauthSignModel model = new OauthSignModel();
            model.Nonce = OauthWebServiceHelper.NonceCreate();
            model.SignatureMethod = "HMAC-SHA1";
            model.Timestamp = OauthWebServiceHelper.TimestampCreate();
            model.Version = "1.0";
            model.ConsumerKey = ConsumerKey;
            model.ConsumerSecret = ConsumerSecret;
            model.Token = accessToken;
            model.Secret = accessSecret;
            model.HttpMethod = httpMethod.GET;
            model.ApiUrl = urlPath + "users/me.json";
            // The access token and secret are used as the token pair, so this call succeeds only
            // after AccessToken.
            model.Signature = OauthWebServiceHelper.SignatureCreateEx(model, apiType.getStepEcho);
            HttpWebRequest rToken = (HttpWebRequest)WebRequest.Create(OauthWebServiceHelper.UrlCreateEx(model, apiType.getStepEcho));
            rToken.Method = "GET";
            rToken.Timeout = 30000;
            try
            {
                StringBuilder sb = new StringBuilder();
                HttpWebResponse resposeToken = (HttpWebResponse)rToken.GetResponse();
                Stream tokenResponse = resposeToken.GetResponseStream();
                StreamReader reader = new StreamReader(tokenResponse, Encoding.GetEncoding("GB2312"));
                char[] buffer = new char[265];
                int q = reader.Read(buffer, 0, 265);
                while (q > 0)
                {
                    String s1 = new String(buffer, 0, q);
                    sb.Append(s1);
                    q = reader.Read(buffer, 0, 265);
                }
                reader.Close();
                tokenResponse.Close();
                
                try
                {
                    // A body that deserializes as UserBaseInfo counts as success. If deserializing
                    // throws, the body is treated as an ErrorCodes response instead.
                    userbasic = JsonHelper.GetObjectByJson<UserBaseInfo>(sb.ToString());
                    _IsSuccess = true;
                }
                catch (Exception)
                {
                    error = JsonHelper.GetObjectByJson<ErrorCodes>(sb.ToString());
                    _IsSuccess = false;
                }
            }
            catch (WebException we)
            {
                HttpWebResponse hwr = (HttpWebResponse)we.Response;
                this._logger.Debug("陕西平台授权出错信息：" + (hwr != null ? hwr.Headers["WWW-Authenticate"] : string.Empty));
                this._logger.Debug("陕西平台授权出错信息--getStepEcho：" + we.Message + "---" + we.StackTrace);
                _IsSuccess = false;
            }
            return _IsSuccess;
        }

        /// <summary>
        /// 获取用户额外信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="accessSecret"></param>
        /// <returns></returns>
        public bool getUserInfo(string accessToken, string accessSecret)
        {
            bool _IsSuccess = false;
            OauthSignModel model = new OauthSignModel();
            model.Nonce = OauthWebServiceHelper.NonceCreate();
            model.SignatureMethod = "HMAC-SHA1";
            model.Timestamp = OauthWebServiceHelper.TimestampCreate();
            model.Version = "1.0";
            model.ConsumerKey = ConsumerKey;
            model.ConsumerSecret = ConsumerSecret;
            model.Token = accessToken;
            model.Secret = accessSecret;
            model.HttpMethod = httpMethod.GET;
            model.ApiUrl = urlPath + "users/meinfo.json";
            // The meinfo endpoint is signed and addressed with the same apiType as getStepEcho,
            // since both are plain GETs carrying the access token.
            model.Signature = OauthWebServiceHelper.SignatureCreateEx(model, apiType.getStepEcho);
            HttpWebRequest rToken = (HttpWebRequest)WebRequest.Create(OauthWebServiceHelper.UrlCreateEx(model, apiType.getStepEcho));
            rToken.Method = "GET";
            rToken.Timeout = 30000;
            try
            {
                StringBuilder sb = new StringBuilder();
                HttpWebResponse resposeToken = (HttpWebResponse)rToken.GetResponse();
                Stream tokenResponse = resposeToken.GetResponseStream();
                StreamReader reader = new StreamReader(tokenResponse, Encoding.GetEncoding("GB2312"));
                char[] buffer = new char[265];
                int q = reader.Read(buffer, 0, 265);
                while (q > 0)
                {
                    String s1 = new String(buffer, 0, q);
                    sb.Append(s1);
                    q = reader.Read(buffer, 0, 265);
                }
                reader.Close();
                tokenResponse.Close();
                try
                {
                    // Type "1" is parsed as teacher data and "2" as education-bureau data; any
                    // other value is parsed as student data. If userbasic is null, the exception
                    // lands in the catch below and the body is parsed as ErrorCodes.
                    if (userbasic.UserType == "1")
                    {
                        usetinfo_te = JsonHelper.GetObjectByJson<UserInfoExTeacher>(sb.ToString());
                    }
                    else if(userbasic.UserType=="2")
                    {
                        usetinfo_AD=JsonHelper.GetObjectByJson<UserInfoExAdmin>(sb.ToString());
                    }
                    else
                    {
                        userinfo_st=JsonHelper.GetObjectByJson<UserInfoExStudent>(sb.ToString());
                    }
                    _IsSuccess = true;
                }
                catch (Exception)
                {
                    error = JsonHelper.GetObjectByJson<ErrorCodes>(sb.ToString());
                    _IsSuccess = false;
                }
            }
            catch (WebException we)
            {
                HttpWebResponse hwr = (HttpWebResponse)we.Response;
                this._logger.Debug("陕西平台授权出错信息：" + (hwr != null ? hwr.Headers["WWW-Authenticate"] : string.Empty));
                this._logger.Debug("陕西平台授权出错信息--getUserInfo：" + we.Message + "---" + we.StackTrace);
                _IsSuccess = false;
            }
            return _IsSuccess;
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="authParamName"></param>
        /// <returns></returns>
        private string getAuth(string auth, string authParamName)
        {
            string authValue = string.Empty;
            // A body without '&' yields "error". Otherwise the result is the text after the first
            // '=' of the first segment that contains the name as a substring. If no segment
            // matches, the result is string.Empty, not "error".
            if (auth.IndexOf('&') > -1)
            {
                // Example: "oauth_token=abc&oauth_token_secret=xyz" with "oauth_token_secret"
                // skips segment 0 and returns "xyz". With "oauth_token", segment 0 matches first
                // and "abc" is returned; this relies on oauth_token coming before the secret. A
                // matching segment with no '=' throws IndexOutOfRangeException.
                string[] ss1 = auth.Split('&');
                for (int i = 0; i < ss1.Length; i++)
                {
                    if (ss1[i].IndexOf(authParamName) > -1)
                    {
                        authValue = ss1[i].Split('=')[1];
                        break;
                    }
                }
            }
            else
            {
                authValue = "error";
            }
            return authValue;
        }

        /// <summary>
        /// 出错返回错误信息
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public string oauthApiError(string code)
        {
            // Only "parameter_absent" has a message. Any other code, including null, returns an
            // empty string.
            string message = string.Empty;
            switch (code)
            { 
                case "parameter_absent":

                    message = "服务器校验出现异常，请重新登录账户！";
                    break;
            }
            return message;
        }

        #region 统一平台同步用户
        
        
        /// <summary>
        /// Posts the signed-in account name to checkAccountSync using the client's default base URL
        /// and returns the response's result flag. userbasic must already be set by getStepEcho.
        /// </summary>
        public bool CheckUser()
        {
            _logger.DebugFormat("调用接口[陕西平台用户是否存在] checkAccountSync");
            var @params = new Dictionary<string, object>()
            { 
                {"account" , userbasic.UserName}
            };
            return GetWebClientResult<ResutlCheckUser>("checkAccountSync", @params).result;
        }
        public bool AnsyUser()
        {
            _logger.DebugFormat("调用接口[用户同步] accountSync");
            var @params = new Dictionary<string, object>()
            { 
                {"account" , userbasic.UserName},
                {"name" , userbasic.RealName},
                {"userType" , "27"}
            };
            // Teachers (type "1") are sent as role "0" with teacher location data. Every other
            // type, students included, is sent as role "1" and reads usetinfo_AD, so that field
            // must have been filled by getUserInfo or a NullReferenceException follows.
            if (userbasic.UserType=="1")
            {
                @params.Add("role","0");
                @params.Add("city", usetinfo_te.City);
                @params.Add("county", usetinfo_te.County);
                @params.Add("school", usetinfo_te.School);
            }
            else
            {
                @params.Add("role", "1");
                @params.Add("city", usetinfo_AD.City);
                @params.Add("county", usetinfo_AD.County);
                @params.Add("school", usetinfo_AD.School);
            }
            // This call goes to the host from the "Synchost" setting instead of the client's
            // default base URL.
            var result = GetWebClientResult<ResutlAnsyUser>("accountSync", @params, ConfigAppSettingsHelper.GetInstance().GetStringValue("Synchost", "http://usersync.example/")).result;
            // Only a result code of 5 counts as a successful sync; every other code returns false.
            if(result==5)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resolves a client, optionally overrides its base URL, builds a POST request for the
        /// given interface, and adds the caller's parameters followed by platformKey and appKey
        /// from the global product resource. It then returns the deserialized Entity of the
        /// response.
        /// </summary>
        private T GetWebClientResult<T>(string interfaceID, Dictionary<string, object> parameters, string baseurl = null)
        {
            var client = SetWebClient();
            if (baseurl != null)
            {
                ((RestClient)client).BaseUrl = baseurl;
            }
            var request = DorlaTo.Platform.Core.App.WebRequest.Create(interfaceID, "appRequest", Method.POST);
            foreach (var item in parameters)
            {
                request.AddWebParam(item.Key, item.Value);
            }
            string platform = GlobalVariant.Instance.ProductProject.Resource.platformKey;
            string appkey = GlobalVariant.Instance.ProductProject.Resource.appKey;
            request.AddWebParam("platformKey", platform);
            request.AddWebParam("appKey", appkey);
            return client.Execute<T>(request).Entity;
        }

        /// <summary>
        /// The client is resolved from the Unity container via the service locator on each call;
        /// whether each call gets a new client depends on how the container registers WebClient.
        /// </summary>
        private static DorlaTo.Platform.Core.App.WebClient SetWebClient()
        {
            return DorlaTo.Platform.Core.App.MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<DorlaTo.Platform.Core.App.WebClient>();
        }


        #endregion
    }
}
