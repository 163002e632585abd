/*
 * Copies cookies from the app's web client cookie container into CEF's global cookie manager so
 * the embedded browser shares them. For each of four URIs that is set, every cookie the container
 * holds for that URI is rebuilt with only its name and value and stored against that URI's string.
 * The four blocks are independent.
 */
using Xilium.CefGlue;
using DorlaTo.Platform;
using DorlaTo.Platform.Core;
using App = DorlaTo.Platform.Core.App;

namespace DorlaTo.Homework.View
{
    class SetCookieTask : CefTask
    {
        protected override void Execute()
        {
            CefCookieManager cookieManager = CefCookieManager.Global;
            var item = new CefCookie();

            // An unset URI is skipped, because CookieContainer.GetCookies throws on null.
            if (App.WebClient.ValtetroUri != null)
            {
                foreach (System.Net.Cookie cookie in App.WebClient.Cookies.GetCookies(App.WebClient.ValtetroUri))
                {
                    // A fresh CefCookie per cookie; domain, path, expiry and secure flags are not
                    // copied.
                    item = new CefCookie();
                    item.Name = cookie.Name;
                    item.Value = cookie.Value;
                    // The cookie is scoped by the URI passed here rather than by the source
                    // cookie's own domain.
                    cookieManager.SetCookie(App.WebClient.ValtetroUri.ToString(), item);
                }
            }
            // Same copy, repeated for the CAS URI.
            if (App.WebClient.CasUri != null)
            {
                foreach (System.Net.Cookie cookie in App.WebClient.Cookies.GetCookies(App.WebClient.CasUri))
                {
                    item = new CefCookie();
                    item.Name = cookie.Name;
                    item.Value = cookie.Value;
                    cookieManager.SetCookie(App.WebClient.CasUri.ToString(), item);
                }
            }
            if (App.WebClient.ResPlatformUri != null)
            {
                foreach (System.Net.Cookie cookie in App.WebClient.Cookies.GetCookies(App.WebClient.ResPlatformUri))
                {
                    item = new CefCookie();
                    item.Name = cookie.Name;
                    item.Value = cookie.Value;
                    cookieManager.SetCookie(App.WebClient.ResPlatformUri.ToString(), item);
                }
            }
            // The last block; a cookie the container returns for several URIs is set once per URI.
            if (App.WebClient.ResPlatformCasUri != null)
            {
                foreach (System.Net.Cookie cookie in App.WebClient.Cookies.GetCookies(App.WebClient.ResPlatformCasUri))
                {
                    item = new CefCookie();
                    item.Name = cookie.Name;
                    item.Value = cookie.Value;
                    cookieManager.SetCookie(App.WebClient.ResPlatformCasUri.ToString(), item);
                }
            }
        }
    }
}
