using System.IO;
using System.Net;
using System.Text;

namespace DorlaTo.Common
{
    /// <summary>
    /// Plain HTTP POST of a text body and reading of the answer.
    /// </summary>
    public static class CommonHttpHelper
    {
        /// <summary>
        /// Posts data (encoded with encoding) to url with the given content type; an empty
        /// userAgent leaves the header out. An error status comes back as the response, not as
        /// an exception.
        /// </summary>
        public static HttpWebResponse CreatePostHttpResponse(string url, string data, string userAgent, string contentType, Encoding encoding)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = contentType;
            if (!string.IsNullOrEmpty(userAgent))
                request.UserAgent = userAgent;
            byte[] body = (encoding ?? Encoding.UTF8).GetBytes(data ?? string.Empty);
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
        /// The response body as text (in the response's character set, UTF-8 when none is given).
        /// </summary>
        public static string GetResponseString(HttpWebResponse response)
        {
            Encoding encoding = Encoding.UTF8;
            if (!string.IsNullOrEmpty(response.CharacterSet))
            {
                try { encoding = Encoding.GetEncoding(response.CharacterSet); }
                catch (System.ArgumentException) { }
            }
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
                return reader.ReadToEnd();
        }
    }
}
