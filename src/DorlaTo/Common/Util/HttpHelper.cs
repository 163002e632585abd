using System;
using System.IO;
using System.Net;
using System.Text;
using DorlaTo.Common.CharHelper;

namespace DorlaTo.Common.Util
{
    /// <summary>
    /// Asks the server for the address of a micro-lesson video.
    /// </summary>
    public static class HttpHelper
    {
        /// <summary>
        /// What GetVideoUrl gives when the server cannot be reached.
        /// </summary>
        public const string ConnectFailed = "服务器连接失败";

        /// <summary>
        /// The server address: the "host" setting.
        /// </summary>
        public static string BaseUrl
        {
            get { return ConfigAppSettingsHelper.GetInstance().GetStringValue("host", "http://127.0.0.1:8080/"); }
        }

        /// <summary>
        /// The path part of the last video address found ("/video/a.mp4"), for playing a local copy.
        /// </summary>
        public static string HttpPah { get; private set; }

        /// <summary>
        /// The video address of lesson pid in book entityId, from GET {host}weike/videoUrl;
        /// empty when the server knows no video, ConnectFailed when it cannot be reached.
        /// </summary>
        public static string GetVideoUrl(string pid, string entityId)
        {
            HttpPah = string.Empty;
            string url = BaseUrl.TrimEnd('/') + "/weike/videoUrl?pid=" + Uri.EscapeDataString(pid ?? "")
                         + "&entityId=" + Uri.EscapeDataString(entityId ?? "");
            string result;
            try
            {
                result = GetHttp(url).Trim();
            }
            catch (WebException ex)
            {
                var response = ex.Response as HttpWebResponse;
                if (response != null && response.StatusCode == HttpStatusCode.NotFound) return string.Empty;
                return ConnectFailed;
            }
            Uri video;
            if (Uri.TryCreate(result, UriKind.Absolute, out video))
                HttpPah = video.AbsolutePath;
            return result;
        }

        /// <summary>
        /// The body of a GET request, as UTF-8 text.
        /// </summary>
        public static string GetHttp(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.Timeout = 10000;
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }
}
