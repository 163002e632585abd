// Stand-in: the cookie store of Xilium.CefGlue, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Xilium.CefGlue
{
    public sealed class CefCookie
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Domain { get; set; }
        public string Path { get; set; }
        public bool Secure { get; set; }
        public bool HttpOnly { get; set; }
        public DateTime? Expires { get; set; }
    }

    public abstract class CefSetCookieCallback
    {
        protected abstract void OnComplete(bool success);

        internal void Complete(bool success) { OnComplete(success); }
    }

    public abstract class CefCompletionCallback
    {
        protected abstract void OnComplete();
    }

    public sealed class CefCookieManager
    {
        private static readonly CefCookieManager _global = new CefCookieManager();
        private readonly List<CefCookie> _cookies = new List<CefCookie>();

        public static CefCookieManager Global
        {
            get { return _global; }
        }

        public static CefCookieManager GetGlobal(CefCompletionCallback callback)
        {
            return _global;
        }

        /// <summary>
        /// Stores the cookie for the host of url (replacing one of the same name and host).
        /// </summary>
        public bool SetCookie(string url, CefCookie cookie)
        {
            Uri uri;
            if (cookie == null || string.IsNullOrEmpty(cookie.Name) || !Uri.TryCreate(url, UriKind.Absolute, out uri))
                return false;
            var stored = new CefCookie
            {
                Name = cookie.Name,
                Value = cookie.Value,
                Domain = string.IsNullOrEmpty(cookie.Domain) ? uri.Host : cookie.Domain,
                Path = string.IsNullOrEmpty(cookie.Path) ? "/" : cookie.Path,
                Secure = cookie.Secure,
                HttpOnly = cookie.HttpOnly,
                Expires = cookie.Expires,
            };
            lock (_cookies)
            {
                _cookies.RemoveAll(c => c.Name == stored.Name && c.Domain == stored.Domain && c.Path == stored.Path);
                _cookies.Add(stored);
            }
            return true;
        }

        public bool SetCookie(string url, CefCookie cookie, CefSetCookieCallback callback)
        {
            bool result = SetCookie(url, cookie);
            if (callback != null) callback.Complete(result);
            return result;
        }

        /// <summary>
        /// The cookies stored for the host of url.
        /// </summary>
        public IList<CefCookie> GetCookies(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri)) return new CefCookie[0];
            lock (_cookies)
            {
                return _cookies.Where(c => uri.Host.EndsWith(c.Domain.TrimStart('.'), StringComparison.OrdinalIgnoreCase)).ToList();
            }
        }

        public bool DeleteCookies(string url, string cookieName)
        {
            lock (_cookies)
            {
                return _cookies.RemoveAll(c => c.Name == cookieName) > 0;
            }
        }
    }
}
