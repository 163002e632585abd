/*
 * Copies the cookies the shared WebClient holds for up to four service URIs into CEF's global
 * cookie store; WebkitKernel.SetCookie posts this task to the CEF IO thread. The four blocks
 * repeat the same steps: skip a URI that is null, ask WebClient.Cookies for the cookies that match
 * it, and set each one on the global manager keyed by that URI's string.
 */
using Xilium.CefGlue;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.Platform.Core.Browser.webkit
{
    // 运行中需设置cookie到webkit中
    class SetCookieTask : CefTask
    {
        protected override void Execute()
        {
            CefCookieManager cefCookieManager = CefCookieManager.Global;

            #region 设置 Valtetro
            // A null URI skips only its own block, so the other URIs are still copied.
            if (WebClient.ValtetroUri != null)
            {
                System.Net.CookieCollection cookies = WebClient.Cookies.GetCookies(WebClient.ValtetroUri);
                foreach (System.Net.Cookie sysCookie in cookies)
                {
                    // webkit的cookie设置必须是单个的形式，而webClient的cookies是多个集合
                    CefCookie webkitCookie = new CefCookie();
                    // Only Name and Value are copied; the source cookie's domain, path, expiry and
                    // secure settings are left unset on the CefCookie.
                    webkitCookie.Name = sysCookie.Name;
                    webkitCookie.Value = sysCookie.Value;
                    cefCookieManager.SetCookie(WebClient.ValtetroUri.ToString(), webkitCookie);
                }
            }
            #endregion

            #region 设置 CAS 身份验证
            if (WebClient.CasUri != null)
            {
                // GetCookies returns only the cookies that match this URI, so the same store can
                // yield a different set in each block.
                System.Net.CookieCollection cookies = WebClient.Cookies.GetCookies(WebClient.CasUri);
                foreach (System.Net.Cookie sysCookie in cookies)
                {
                    // webkit的cookie设置必须是单个的形式，而webClient的cookies是多个集合
                    CefCookie webkitCookie = new CefCookie();
                    webkitCookie.Name = sysCookie.Name;
                    webkitCookie.Value = sysCookie.Value;
                    cefCookieManager.SetCookie(WebClient.CasUri.ToString(), webkitCookie);
                }
            }
            #endregion

            #region 设置 Resplatform cookie
            if (WebClient.ResPlatformUri != null)
            {
                // Each cookie is set with its own SetCookie call, one at a time, from this task.
                System.Net.CookieCollection cookies = WebClient.Cookies.GetCookies(WebClient.ResPlatformUri);
                foreach (System.Net.Cookie sysCookie in cookies)
                {
                    // webkit的cookie设置必须是单个的形式，而webClient的cookies是多个集合
                    CefCookie webkitCookie = new CefCookie();
                    webkitCookie.Name = sysCookie.Name;
                    webkitCookie.Value = sysCookie.Value;
                    cefCookieManager.SetCookie(WebClient.ResPlatformUri.ToString(), webkitCookie);
                }
            }
            #endregion

            #region 设置 ResPlatform CAS 的cookie
            if (WebClient.ResPlatformCasUri != null)
            {
                System.Net.CookieCollection cookies = WebClient.Cookies.GetCookies(WebClient.ResPlatformCasUri);
                foreach (System.Net.Cookie sysCookie in cookies)
                {
                    // webkit的cookie设置必须是单个的形式，而webClient的cookies是多个集合
                    CefCookie webkitCookie = new CefCookie();
                    webkitCookie.Name = sysCookie.Name;
                    webkitCookie.Value = sysCookie.Value;
                    cefCookieManager.SetCookie(WebClient.ResPlatformCasUri.ToString(), webkitCookie);
                }
            }
            #endregion
         
        }
    }
}
