/*
 * Runs a three-legged OAuth 1.0 exchange with a remote platform, then registers the signed-in user
 * with a separate sync service. The single shared instance carries state from step to step.
 * ResquestToken stores the request token in _mtoken/_msecret and the approval URL in urlShouQuan.
 * AccessToken exchanges that pair plus the user's verifier for _accessToken/_accessSecret.
 * getStepEcho loads userbasic, and getUserInfo then fills a teacher, admin or student record
 * chosen by userbasic.UserType, which CheckUser and AnsyUser post through GetWebClientResult. Each
 * OAuth step builds a fresh OauthSignModel, signs it, sends a GET with a 30-second timeout and
 * reads the whole body as GB2312 text.
 */
using System;
using System.Net;
using System.Text;
using System.Threading;

using System.Collections.Generic;
using System.IO;
using log4net;
using DorlaTo.Common.CharHelper;
using DorlaTo.Model.CommidityModel;
using System.Linq;
using DorlaTo.Common.Json;
using DorlaTo.Platform.Core.App;
using Unity;
using DorlaTo.Common.Global;
using WebRequest = System.Net.WebRequest;
using WebClient = DorlaTo.Platform.Core.App.WebClient;


namespace DorlaTo.ModelService.OAuth
{

    /// <summary>
    /// OauthAPI服务器辅助类
    /// 此类下的所有方法全部为oauth
    /// </summary>
    public class OauthAPIHelper
    {
        /// <summary>
        /// Every WebException in the OAuth steps is written here at Debug level, together with any
        /// WWW-Authenticate header of the failed response.
        /// </summary>
        private ILog _logger = LogManager.GetLogger("moduleCore");
        /// <summary>
        /// Consumer credentials of this application; every signed request copies both into its
        /// OauthSignModel, and under HMAC-SHA1 the consumer secret is part of the signing key.
        /// </summary>
        private string ConsumerKey = "YOUR_CONSUMER_KEY";
        private string ConsumerSecret = "YOUR_CONSUMER_SECRET";
        /// <summary>
        /// Base address read once from the shanxiUrl setting when the instance is built; endpoint
        /// paths such as "oauth/RequestToken" are appended with no separator, so the setting must
        /// end where those paths begin.
        /// </summary>
        private string urlPath = ConfigAppSettingsHelper.GetInstance().GetStringValue("shanxiUrl", "api.eduplatform.example");
        
        /// <summary>
        /// Backing field for Instance; stays null until the first access.
        /// </summary>
        private static OauthAPIHelper _instance;
        //succss or failse
        public ErrorCodes error = null;
        /// <summary>
        /// Filled by getStepEcho; getUserInfo, CheckUser and AnsyUser all read it, so getStepEcho
        /// must succeed before any of them runs.
        /// </summary>
        public UserBaseInfo userbasic = null;
        /// <summary>
        /// getUserInfo fills one of these three records per call, chosen by userbasic.UserType, and
        /// AnsyUser reads the record chosen by the same mapping, so the two methods must keep it in
        /// step.
        /// </summary>
        public UserInfoExStudent userinfo_st = null;
        public UserInfoExTeacher usetinfo_te = null;
        public UserInfoExAdmin usetinfo_AD = null;
        //校本平台的头像位置
        public string urlShouQuan = string.Empty;
        public bool _IsSuccess = false;
        /// <summary>
        /// Request token and secret, stored by ResquestToken only when it succeeds; otherwise the
        /// earlier values stay.
        /// </summary>
        public string _mtoken { get; set; }
        public string _msecret { get; set; }
        public string _oauth_verfier { get; set; }
        /// <summary>
        /// Access token and secret, stored by AccessToken on success; getStepEcho and getUserInfo
        /// take them as arguments rather than reading these properties.
        /// </summary>
        public string _accessToken { get; set; }
        public string _accessSecret { get; set; }
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Lazily creates the shared instance on first read, so every caller of Instance sees the
        /// same token and user fields.
        /// </summary>
        public static OauthAPIHelper Instance
        {
            get
            {
                if (_instance == null)
                   _instance = new OauthAPIHelper();
                return _instance;
            }
        }

        #region WebRequest部分
        
        /// <summary>
        /// Resquest Token并获得oauthToken,oauthTokenSecret
        /// </summary>
        /// <returns>是否成功</returns>
        public bool ResquestToken()
        {
            
            // Step one asks for an unauthorized request token. On success the token pair goes to
            // _mtoken/_msecret, and the user must open urlShouQuan to approve it. The method
            // returns false when the body has no '&' or when the request raises a WebException.
            bool issuccess = false;
            //初始化签名对象
            OauthSignModel oauthSignModel = new OauthSignModel();
            oauthSignModel.ConsumerKey = ConsumerKey;
            oauthSignModel.ConsumerSecret = ConsumerSecret;
            // A new nonce and timestamp are made for each request, since OAuth 1.0 needs every
            // signed request to be unique.
            oauthSignModel.Nonce = OauthWebServiceHelper.NonceCreate();
            oauthSignModel.SignatureMethod = "HMAC-SHA1";
            oauthSignModel.Timestamp =  OauthWebServiceHelper.TimestampCreate();
            oauthSignModel.Version = "1.0";
            // "oob" asks the server to show the verifier to the user instead of redirecting, so
            // the verifier has to be passed back to AccessToken by hand; Token, Secret and
            // Verifier are blank because no token exists yet.
            oauthSignModel.Callback = "oob";
            oauthSignModel.Scope ="basic user_more";
            oauthSignModel.Token = "";
            oauthSignModel.Secret = "";
            oauthSignModel.Verifier = "";
            oauthSignModel.HttpMethod = httpMethod.GET;
            oauthSignModel.ApiUrl = urlPath + "oauth/RequestToken";
            // The signature is stored on the model, and UrlCreateEx then turns that same model
            // into the request URL.
            oauthSignModel.Signature = OauthWebServiceHelper.SignatureCreateEx(oauthSignModel
                , apiType.RequestToken);
            string urlExRequesttoken = OauthWebServiceHelper.UrlCreateEx(oauthSignModel
                , apiType.RequestToken);
            HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(urlExRequesttoken);
            webrequest.Method = "GET";
            // After 30000 ms GetResponse throws a WebException, which the catch below turns into
            // false.
            webrequest.Timeout = 30000;
            try
            {
                StringBuilder stringBuilder = new StringBuilder();
                HttpWebResponse webrespointe = (HttpWebResponse)webrequest.GetResponse();
                Stream webstream = webrespointe.GetResponseStream();
                StreamReader resStreamReader = new StreamReader(webstream,
                 Encoding.GetEncoding("gb2312"));
                // Reads the body in 265-character chunks until Read returns 0 and joins them; the
                // text is decoded as GB2312 whatever charset the response declares.
                char[] bufferArray = new char[265];
                int charCount = resStreamReader.Read(bufferArray, 0, 265);
                //read the source code get returned of webClient
                while (charCount > 0)
                {
                    string codeString = new string(bufferArray, 0, charCount);
                    stringBuilder.Append(codeString);
                    charCount = resStreamReader.Read(bufferArray, 0, 265);
                }
                resStreamReader.Close();
                webstream.Close();
                // getAuth scans the form-encoded body: "oauth_token=abc&oauth_token_secret=xyz"
                // gives "abc" and "xyz", while a body with no '&' gives "error" for both.
                string oauth_Token = getAuth(stringBuilder.ToString(), "oauth_token");
                string oauth_TokenScert = getAuth(stringBuilder.ToString(), "oauth_token_secret");
                //请求授权
                oauthSignModel.Token = oauth_Token;
                oauthSignModel.Secret = oauth_TokenScert;
                // The Authorize URL is built from the same model, its earlier nonce and signature
                // included, with the new token, secret and address swapped in.
                oauthSignModel.ApiUrl = urlPath + "oauth/Authorize";
                string urlShouQuanEx = OauthWebServiceHelper.UrlCreateEx(oauthSignModel, apiType.Authorize);
                urlShouQuan = urlShouQuanEx;
                // Success only means the body had an '&'; a body with '&' but no oauth_token
                // segment yields an empty token and still counts as success.
                if (oauth_Token != "error")
                {
                    _mtoken = oauth_Token;
                    _msecret = oauth_TokenScert;
                    issuccess = true;
                }
                else
                {
                    issuccess = false;
                }
            }
            catch (WebException webException)
            {
                // Response is null when no HTTP reply arrived, for example on timeout, so the
                // header is logged only when present.
                HttpWebResponse response = (HttpWebResponse)webException.Response;
                _logger.Debug("陕西平台授权出错信息：" + (response != null ? response.Headers["WWW-Authenticate"] : ""));
                _logger.Debug("陕西平台授权出错信息--ResquestToken：" + webException.Message + "---" + webException.StackTrace);
                issuccess = false;
            }
            return issuccess;
        }
            

        
        /// <summary>
        /// 获得接入令牌所使用的token和secret
        /// </summary>
        /// <param name="mtoken">授权的TOKEN</param>
        /// <param name="msecret">授权的SECRET</param>
        /// <param name="oauth_verfier">校验码</param>
        /// <returns></returns>
        public bool AccessToken(string mtoken, string msecret,string oauth_verfier)
        {
            // Step two exchanges the approved request token and the user's verifier for an access
            // token. The pair is stored in _accessToken/_accessSecret only when the body contains
            // '&'. Otherwise, or on a WebException, the method returns false.
            bool issuccess = false;
            OauthSignModel oauthSignModel = new OauthSignModel();
            oauthSignModel.ConsumerKey = ConsumerKey;
            oauthSignModel.ConsumerSecret = ConsumerSecret;
            oauthSignModel.Nonce = OauthWebServiceHelper.NonceCreate();
            oauthSignModel.SignatureMethod = "HMAC-SHA1";
            oauthSignModel.Timestamp = OauthWebServiceHelper.TimestampCreate();
            oauthSignModel.Version = "1.0";
            // The request token and secret sign this call, so they must be the pair from
            // ResquestToken that the user approved.
            oauthSignModel.Token = mtoken;
            oauthSignModel.Secret = msecret;
            oauthSignModel.Verifier = oauth_verfier;
            oauthSignModel.HttpMethod = httpMethod.GET;
            oauthSignModel.ApiUrl = urlPath + "oauth/accessToken";
            oauthSignModel.Signature = OauthWebServiceHelper.SignatureCreateEx(oauthSignModel, apiType.AccessToken);
            string urlExRequesttoken = OauthWebServiceHelper.UrlCreateEx(oauthSignModel, apiType.AccessToken);
            HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(urlExRequesttoken);
            webrequest.Method = "GET";
            webrequest.Timeout = 30000;
            try
            {
                StringBuilder stringBuilder = new StringBuilder();
                HttpWebResponse webrespointe = (HttpWebResponse)webrequest.GetResponse();
                Stream webstream = webrespointe.GetResponseStream();
                StreamReader resStreamReader = new StreamReader(webstream,
                 Encoding.GetEncoding("gb2312"));
                char[] bufferArray = new char[265];
                int charCount = resStreamReader.Read(bufferArray, 0, 265);
                //read the source code get returned of webClient
                while (charCount > 0)
                {
                    string codeString = new string(bufferArray, 0, charCount);
                    stringBuilder.Append(codeString);
                    charCount = resStreamReader.Read(bufferArray, 0, 265);
                }
                resStreamReader.Close();
                webstream.Close();
                string accessToken = getAuth(stringBuilder.ToString(), "oauth_token");
                string accessSecret = getAuth(stringBuilder.ToString(), "oauth_token_secret");
                // getAuth returns "error" for both values together, so testing the secret alone
                // gives the same result as testing the token.
                if (accessSecret != "error")
                {
                    _accessSecret = accessSecret;
                    _accessToken = accessToken;
                    issuccess = true;
                }
                else
                {
                    issuccess = false;
                }
            }
            catch (WebException webException)
            {
                HttpWebResponse response = (HttpWebResponse)webException.Response;
                _logger.Debug("陕西平台授权出错信息：" + (response != null ? response.Headers["WWW-Authenticate"] : ""));
                _logger.Debug("陕西平台授权出错信息--Access Token：" + webException.Message + "---" + webException.StackTrace);
                issuccess = false;
            }

            return issuccess;
        }

        /// <summary>
        /// 获得用户并向服务其请求校验正确是否
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="accessSecret"></param>
        /// <returns></returns>
        public bool getStepEcho(string accessToken, string accessSecret)
        {
            // Step three reads the signed-in user from users/me.json with the access token pair.
            // The body is parsed as UserBaseInfo into userbasic; if that throws, it is parsed as
            // ErrorCodes into error and false is returned.
            bool issuccess = false;
            OauthSignModel oauthSignModel = new OauthSignModel();
            oauthSignModel.Nonce = OauthWebServiceHelper.NonceCreate();
            oauthSignModel.SignatureMethod = "HMAC-SHA1";
            oauthSignModel.Timestamp = OauthWebServiceHelper.TimestampCreate();
            oauthSignModel.Version = "1.0";
            oauthSignModel.ConsumerKey = ConsumerKey;
            oauthSignModel.ConsumerSecret = ConsumerSecret;
            oauthSignModel.Token = accessToken;
            oauthSignModel.Secret = accessSecret;
            oauthSignModel.HttpMethod = httpMethod.GET;
            oauthSignModel.ApiUrl = urlPath + "users/me.json";
            oauthSignModel.Signature = OauthWebServiceHelper.SignatureCreateEx(oauthSignModel, apiType.getStepEcho);
            string urlExStepEcho = OauthWebServiceHelper.UrlCreateEx(oauthSignModel, apiType.getStepEcho);
            HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(urlExStepEcho);
            webrequest.Method = "GET";
            webrequest.Timeout = 30000;
            try
            {
                StringBuilder stringBuilder = new StringBuilder();
                HttpWebResponse webrespointe = (HttpWebResponse)webrequest.GetResponse();
                Stream webstream = webrespointe.GetResponseStream();
                StreamReader resStreamReader = new StreamReader(webstream,
                 Encoding.GetEncoding("GB2312"));
                char[] bufferArray = new char[265];
                int charCount = resStreamReader.Read(bufferArray, 0, 265);
                while (charCount > 0)
                {
                    string codeString = new string(bufferArray, 0, charCount);
                    stringBuilder.Append(codeString);
                    charCount = resStreamReader.Read(bufferArray, 0, 265);
                }
                resStreamReader.Close();
                webstream.Close();
                
                try
                {
                    // Any deserialization failure is treated as an error reply; if the ErrorCodes
                    // parse also throws, that exception leaves the method, because the outer catch
                    // handles only WebException.
                    userbasic = JsonHelper.GetObjectByJson<UserBaseInfo>(stringBuilder.ToString());
                    issuccess = true;
                }
                catch (Exception ex)
                {
                    error = JsonHelper.GetObjectByJson<ErrorCodes>(stringBuilder.ToString());
                    issuccess = false;
                }

            }
            catch (WebException webException)
            {
                HttpWebResponse response = (HttpWebResponse)webException.Response;
                _logger.Debug("陕西平台授权出错信息：" + (response != null ? response.Headers["WWW-Authenticate"] : ""));
                _logger.Debug("陕西平台授权出错信息--getStepEcho：" + webException.Message + "---" + webException.StackTrace);
                issuccess = false;
            }

            return issuccess;
        }

        /// <summary>
        /// 获得用户个人信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="accessSecret"></param>
        /// <returns></returns>
        public bool getUserInfo(string accessToken, string accessSecret)
        {
           // Step four reads users/meinfo.json into the detail record that matches
           // userbasic.UserType. It is signed and built with apiType.getStepEcho, like the
           // users/me.json call, and differs from that call only in address and in how the body is
           // parsed.
           bool issuccess = false;
            OauthSignModel oauthSignModel = new OauthSignModel();
            oauthSignModel.Nonce = OauthWebServiceHelper.NonceCreate();
            oauthSignModel.SignatureMethod = "HMAC-SHA1";
            oauthSignModel.Timestamp = OauthWebServiceHelper.TimestampCreate();
            oauthSignModel.Version = "1.0";
            oauthSignModel.ConsumerKey = ConsumerKey;
            oauthSignModel.ConsumerSecret = ConsumerSecret;
            oauthSignModel.Token = accessToken;
            oauthSignModel.Secret = accessSecret;
            oauthSignModel.HttpMethod = httpMethod.GET;
            oauthSignModel.ApiUrl = urlPath + "users/meinfo.json";
            oauthSignModel.Signature = OauthWebServiceHelper.SignatureCreateEx(oauthSignModel, apiType.getStepEcho);
            string urlExStepEcho = OauthWebServiceHelper.UrlCreateEx(oauthSignModel, apiType.getStepEcho);
            HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(urlExStepEcho);
            webrequest.Method = "GET";
            webrequest.Timeout = 30000;
            try
            {
                StringBuilder stringBuilder = new StringBuilder();
                HttpWebResponse webrespointe = (HttpWebResponse)webrequest.GetResponse();
                Stream webstream = webrespointe.GetResponseStream();
                StreamReader resStreamReader = new StreamReader(webstream,
                 Encoding.GetEncoding("GB2312"));
                char[] bufferArray = new char[265];
                int charCount = resStreamReader.Read(bufferArray, 0, 265);
                while (charCount > 0)
                {
                    string codeString = new string(bufferArray, 0, charCount);
                    stringBuilder.Append(codeString);
                    charCount = resStreamReader.Read(bufferArray, 0, 265);
                }
                resStreamReader.Close();
                webstream.Close();

                try
                {
                    // UserType "1" maps to UserInfoExTeacher, "2" to UserInfoExAdmin, and any
                    // other value, null included, to UserInfoExStudent. A null userbasic throws
                    // here and is handled by the catch below as an error reply.
                    if (userbasic.UserType == "1")
                    {
                        usetinfo_te = JsonHelper.GetObjectByJson<UserInfoExTeacher>(stringBuilder.ToString());
                    }
                    else if (userbasic.UserType == "2")
                    {
                        usetinfo_AD = JsonHelper.GetObjectByJson<UserInfoExAdmin>(stringBuilder.ToString());
                    }
                    else
                    {
                        userinfo_st = JsonHelper.GetObjectByJson<UserInfoExStudent>(stringBuilder.ToString());
                    }
                    issuccess = true;
                }
                catch (Exception ex)
                {
                    error = JsonHelper.GetObjectByJson<ErrorCodes>(stringBuilder.ToString());
                    issuccess = false;
                }

            }
            catch (WebException webException)
            {
                HttpWebResponse response = (HttpWebResponse)webException.Response;
                _logger.Debug("陕西平台授权出错信息：" + (response != null ? response.Headers["WWW-Authenticate"] : ""));
                _logger.Debug("陕西平台授权出错信息--getUserInfo：" + webException.Message + "---" + webException.StackTrace);
                issuccess = false;
            }
            return issuccess;
        }


        /// <summary>
        /// Pulls one value out of a form-encoded reply. It returns "error" when the text has no
        /// '&amp;' and an empty string when no segment contains the name. Otherwise it returns the
        /// text after the first '=' of the first segment containing the name anywhere. Example: for
        /// "oauth_token=abc&amp;oauth_token_secret=xyz" and name "oauth_token_secret", the first
        /// segment lacks the name and the second has it, so "xyz" is returned.
        /// </summary>
        string getAuth(string auth, string authParamName)
        {
            string authToken = string.Empty;
            if (auth.IndexOf('&') > -1)
            {
                string[] authArray = auth.Split('&');
                for (int i = 0; i < authArray.Length; i++)
                {
                    if (authArray[i].IndexOf(authParamName) > -1)
                    {
                        authToken = authArray[i].Split('=')[1];
                        break;
                    }
                }
            }
            else
            {
                authToken = "error";
            }
            return authToken;
        }

        /// <summary>
        /// 退出用户操作和异常处理返回的数据
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public string oauthApiError(string code)
        {
            // Every code, parameter_absent included, yields an empty string.
            string ss = string.Empty;
            switch (code)
            {
                case "parameter_absent":
                    ss = "";
                    break;
                default:
                    break;
            }
            return ss;
        }


        #endregion

        #region 数据同步的相关操作


        /// <summary>
        /// 业务系统中用户是否存在
        /// </summary>
        /// <returns></returns>
        public bool CheckUser()
        {
            // Asks the sync service, at the WebClient's own base address, whether
            // userbasic.UserName already has an account; userbasic must have been filled by
            // getStepEcho.
            _logger.DebugFormat("调用接口[陕西平台用户是否存在] checkAccountSync");
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("account", userbasic.UserName);
            return GetWebClientResult<ResutlCheckUser>("checkAccountSync", dic).result;
        }
        /// <summary>
        /// 业务系统中用户同步接口
        /// </summary>
        /// <returns></returns>
        public bool AnsyUser()
        {
            // Registers the user with the sync service from userbasic and the detail record chosen
            // by UserType, so getStepEcho and getUserInfo must both have succeeded. The role is
            // "0" for UserType "1" and "1" for every other value.
            _logger.DebugFormat("调用接口[用户同步] accountSync");
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("account", userbasic.UserName);
            dic.Add("name", userbasic.RealName);
            dic.Add("userType", "27");
            if (userbasic.UserType == "1")
            {
                dic.Add("role", "0");
                dic.Add("city", usetinfo_te.City);
                dic.Add("county", usetinfo_te.County);
                dic.Add("school", usetinfo_te.School);
            }
            else if (userbasic.UserType == "2")
            {
                dic.Add("role", "1");
                dic.Add("city", usetinfo_AD.City);
                dic.Add("county", usetinfo_AD.County);
                dic.Add("school", usetinfo_AD.School);
            }
            else
            {
                dic.Add("role", "1");
                dic.Add("city", userinfo_st.City);
                dic.Add("county", userinfo_st.County);
                dic.Add("school", userinfo_st.School);
            }
            //访问指定的接口地址
            ResutlAnsyUser returnedCodes = GetWebClientResult<ResutlAnsyUser>("accountSync", dic,
                ConfigAppSettingsHelper.GetInstance().GetStringValue("Synchost", "http://sync.service.example/"));
            // This call goes to the Synchost address instead of the client's own; only a result of
            // 5 counts as success, and every other value returns false.
            if (returnedCodes.result == 5)
                return true;
            else
                return false;
        }
        #endregion
        #region 共用方法


        /// <summary>
        /// Resolves a WebClient, optionally points it at baseurl, and posts interfaceID with the
        /// caller's parameters followed by platformKey and appKey from GlobalVariant. It returns
        /// the deserialized Entity of type T.
        /// </summary>
        private T GetWebClientResult<T>(string interfaceID, Dictionary<string, object> parameters, string baseurl = null)
        {
            var client = SetWebClient();
            // When baseurl is null the resolved client keeps its own base address, which CheckUser
            // relies on.
            if (baseurl != null) client.BaseUrl = new Uri(baseurl);
            var request = DorlaTo.Platform.Core.App.WebRequest.Create(interfaceID, "appRequest",RestSharp.Method.POST);
            foreach (var param in parameters)
            {
                request.AddWebParam(param.Key, param.Value);
            }
            string platformKey = GlobalVariant.Instance.ProductProject.Resource.platformKey;
            string appKey = GlobalVariant.Instance.ProductProject.Resource.appKey;
            request.AddWebParam("platformKey", platformKey);
            request.AddWebParam("appKey", appKey);
            var response = client.Execute<T>(request);
            return response.Entity;
        }

        private static WebClient SetWebClient()
        {
            // The Unity container builds the WebClient, so whether callers share one instance
            // depends on how the container registered that type.
            var container = MyApp.ServiceLocator.GetInstance<IUnityContainer>();
            return container.Resolve<WebClient>();
        }

        #endregion
    }
}
