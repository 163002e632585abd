/*
 * Wraps RestSharp's client for calls to a configured platform host, and every instance shares one
 * static cookie container and an optional proxy. Intiailize must run first: it reads the host from
 * app settings, publishes it to MyApp, creates the cookie store, seeds fixed cookies and installs
 * a certificate check. A synchronous send logs the request, records the send time, applies the
 * proxy and, once the reply arrives, tells MyApp.NetworkContext whether any HTTP response came
 * back. The typed overload first adds the service parameters to the request.
 */
using DorlaTo.Common.CharHelper;
using log4net;
using RestSharp;
using System;
using System.Text;
using System.Net;
using System.Net.Security;

namespace DorlaTo.Platform.Core.App
{
    public class WebClient : RestClient
    {
        /// <summary>
        /// Created by Intiailize; until then constructors attach null and SetCookie or GetCasCook
        /// fail.
        /// </summary>
        public static CookieContainer Cookies;

        /// <summary>
        /// When non-null it is copied onto a client just before each send that calls SetProxy.
        /// </summary>
        public static IWebProxy WebProxy;

        private static ILog _logger = LogManager.GetLogger("ServiceInterface");

        public static Uri ValtetroUri { get; set; }
        public static Uri CasUri { get; set; }
        public static Uri ResPlatformUri { get; set; }
        public static Uri ResPlatformCasUri { get; set; }


        /// <summary>
        /// The order matters: ValtetroUri and Cookies must exist before SetCookieDomain writes into
        /// them.
        /// </summary>
        public static void Intiailize()
        {
            ValtetroUri = new Uri(HostString);
            MyApp.HostUri = ValtetroUri;//将host绑定到上下文
            MyApp.ResPlatformHostUri = new Uri(ConfigAppSettingsHelper.GetInstance().GetStringValue("resPlatformHost", HostString));
            Cookies = new CookieContainer();
            SetCookieDomain();
            ServerCertificateValidation();
        }
        /// <summary>
        /// Sets a process-wide ServicePointManager callback, so it affects every HTTPS connection
        /// in the application. The callback accepts a certificate only when SslPolicyErrors is
        /// None.
        /// </summary>
        private static void ServerCertificateValidation()
        {
            ServicePointManager.ServerCertificateValidationCallback =
            new System.Net.Security.RemoteCertificateValidationCallback(
                (sender1, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; }
            );
        }

        /// <summary>
        /// Read from app settings on every access, falling back to the built-in default when the
        /// key is absent.
        /// </summary>
        private static string HostString
        {
            get
            {
                return ConfigAppSettingsHelper.GetInstance().GetStringValue("host", "http://v3.school-platform.example/");
            }
        }

        /// <summary>
        /// Both constructors bind the shared static container, so cookies set by one client are
        /// sent by all.
        /// </summary>
        public WebClient() { SetCookieContiner(); BaseUrl = new Uri(HostString); }
        public WebClient(string baseUrl) : base(baseUrl) { SetCookieContiner(); }

        public WebResponse<T> Execute<T>(WebRequest request)
        {
            // Parameters are added to the request object itself before logging, so the log shows
            // them.
            GenerateRequestParamter(request);
            PrintRequest(request);
            SetLastSendTime();//记录发送时间
            SetProxy();
            var response = new WebResponse<T>(base.Execute(request));
            // Runs only after base.Execute returns.
            NetworkIsConnection(response);
            return response;
        }


        public override IRestResponse Execute(IRestRequest request)
        {
            PrintRequest(request);
            SetLastSendTime();//记录发送时间
            SetProxy();
            var response = base.Execute(request);
            NetworkIsConnection(response);
            return response;
        }
        /// <summary>
        /// 设置最近发送请求时间
        /// </summary>
        private void SetLastSendTime()
        {
            if (MyApp.NetworkContext == null)
                return;
            MyApp.NetworkContext.SetlastSendTime();
        }

        /// <summary>
        /// 设置网络是否连通
        /// </summary>
        /// <param name="response"></param>
        private void NetworkIsConnection(IRestResponse response)
        {
            if (MyApp.NetworkContext == null)
                return;
            // RestSharp reports status 0 when no HTTP response was received, which is recorded as
            // state 0. Any received status, even 500, counts as connected.
            if (response.StatusCode == 0)
                MyApp.NetworkContext.SetNetworkState(0);//网络异常

            else
                MyApp.NetworkContext.SetNetworkState(1);//网络正常

        }


        /// <summary>
        /// Only logs. It adds no service parameters, records no send time, applies no proxy and
        /// reports no network state.
        /// </summary>
        public RestRequestAsyncHandle ExecuteAsync<T>(WebRequest request, Action<IRestResponse, RestRequestAsyncHandle> callback)
        {
            PrintRequest(request);
            return base.ExecuteAsync(request, callback);
        }


        /// <summary>
        /// Like the typed Execute, but the callback gets the raw response and network state is not
        /// updated.
        /// </summary>
        public RestRequestAsyncHandle Execute2Async<T>(WebRequest request, Action<IRestResponse, RestRequestAsyncHandle> callback)
        {
            GenerateRequestParamter(request);
            PrintRequest(request);
            SetLastSendTime();
            SetProxy();
            return base.ExecuteAsync(request, callback);
        }

        private void PrintRequest(IRestRequest request)
        {
            if (_logger.IsDebugEnabled)
                _logger.DebugFormat("{2}发送请求:{0}?{1}", BuildUri(request).ToString(), EncodeParameters(request), WebProxy == null ? "" : "使用代理");
        }


        /// <summary>
        /// 拼接请求参数用于日志输出
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        private string EncodeParameters(IRestRequest request)
        {
            StringBuilder s = new StringBuilder();

            foreach (Parameter p in request.Parameters)
            {
                // Places "&" before every parameter after the first; for a=1 and b=2 this gives
                // "a=1&b=2".
                if (s.Length > 1)
                    s.Append("&");
                s.AppendFormat("{0}={1}", p.Name, p.Value.ToString());
            }

            return s.ToString();
        }

        /// <summary>
        /// 生成访问接口 要求的Http参数
        /// </summary>
        /// <param name="request"></param>
        private void GenerateRequestParamter(WebRequest request)
        {
            request.AddParameter("serviceId", request.ServiceId);//为request添加系统配置的 serviceiD
            if (request.Protocol.headers.paramters.ContainsKey("platformKey"))
            {
                request.AddParameter("platformKey", request.GetWebParam("platformKey"));
                request.AddParameter("appKey", request.GetWebParam("appKey"));
            }
            // The whole protocol object travels as one serialized "param" value.
            string prama = request.Protocol.ConvertToString();
            request.AddParameter("param", prama);//将request内容转换为JSON
        }

        private void SetProxy()
        {
            // A null WebProxy leaves the client's current Proxy unchanged, so a proxy assigned
            // earlier stays in use.
            if (WebProxy != null)
            {
                Proxy = WebProxy;
            }
        }

        public string LimitLogLength(string value)
        {
            // A 1500-character value becomes its first 1000 characters plus "...", 1003 in all.
            if (value.Length > 1000)
                return value.Substring(0, 1000) + "...";
            return value;
        }


        public static void SetCookie(Uri uri, string name, string value, string path = "/")
        {
            // Looks the name up among cookies the container would send to uri. A match is updated
            // in place, otherwise a new cookie is added.
            var cookie = Cookies.GetCookies(uri)[name];

            if (cookie == null)
            {
                cookie = new Cookie();
                cookie.Name = name;
                cookie.Value = value;
                // A leading dot scopes the cookie to the host and its subdomains, for example
                // ".a.example".
                cookie.Domain = "." + uri.Host;
                cookie.Path = path;
                Cookies.Add(uri, cookie);
            }
            else
            {
                cookie.Value = value;
                cookie.Domain = "." + uri.Host;
                cookie.Path = path;
            }
        }

        /// <summary>
        /// Requires ValtetroUri and Cookies to be set, which Intiailize does before calling it.
        /// </summary>
        public static void SetCookieDomain()
        {
            SetCookie(ValtetroUri, "userType", "teacher");
            SetCookie(ValtetroUri, "client_agent", "window");
            SetCookie(ValtetroUri, "viewSize", "big");
        }

        /// <summary>
        /// 设置cookie容器
        /// </summary>
        private void SetCookieContiner()
        {
            CookieContainer = Cookies;
        }

        /// <summary>
        /// 获得cas中的cookie
        /// </summary>
        /// <param name="cookieName"></param>
        /// <returns></returns>
        public static string GetCasCook(string cookieName)
        {
            // CasUri must be assigned before this is called. The method returns null when no
            // cookie of that name would be sent to it.
            Cookie cookie = Cookies.GetCookies(CasUri)[cookieName];
            if (cookie == null) return null;
            else return cookie.Value;

        }

    }
}
