using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace DorlaTo.Common
{
    /// <summary>
    /// HTTP form posts: the parameters go as application/x-www-form-urlencoded.
    /// </summary>
    public static class HttpService
    {
        /// <summary>
        /// Posts the parameters (key=UrlEncode(value) joined by &amp;, encoded with
        /// requestEncoding) to url. timeout is in milliseconds; userAgent and cookies are sent when
        /// given. An error status comes back as the response, not as an exception.
        /// </summary>
        public static HttpWebResponse CreatePostHttpResponse(string url, IDictionary<string, string> parameters, int? timeout, string userAgent, Encoding requestEncoding, CookieCollection cookies)
        {
            Encoding encoding = requestEncoding ?? Encoding.UTF8;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            if (!string.IsNullOrEmpty(userAgent))
                request.UserAgent = userAgent;
            if (timeout.HasValue)
                request.Timeout = timeout.Value;
            if (cookies != null)
            {
                request.CookieContainer = new CookieContainer();
                request.CookieContainer.Add(request.RequestUri, cookies);
            }
            string data = parameters == null ? string.Empty
                : string.Join("&", parameters.Select(p => p.Key + "=" + HttpUtility.UrlEncode(p.Value ?? string.Empty, encoding)));
            byte[] body = encoding.GetBytes(data);
            request.ContentLength = body.Length;
            using (Stream stream = request.GetRequestStream())
                stream.Write(body, 0, body.Length);
            try
            {
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                HttpWebResponse response = ex.Response as HttpWebResponse;
                if (response == null) throw;
                return response;
            }
        }

        /// <summary>
        /// The response body as text (see CommonHttpHelper.GetResponseString).
        /// </summary>
        public static string GetResponseString(HttpWebResponse response)
        {
            return CommonHttpHelper.GetResponseString(response);
        }
    }
}
