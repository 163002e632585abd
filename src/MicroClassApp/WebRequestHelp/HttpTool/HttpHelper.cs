using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;

namespace MicroClassApp.WebRequestHelp.HttpTool
{
    /// <summary>
    /// Calls of the cloud drive server: the address is BaseUrl (setting SkyDriveUrl) and the
    /// relative request the caller builds.
    /// </summary>
    public static class HttpHelper
    {
        public static string BaseUrl = "";

        /// <summary>
        /// The answer text of a GET of BaseUrl + url, or "0xFFFF" when the request fails.
        /// </summary>
        public static string GetHttp(string url)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    return client.DownloadString(BaseUrl + url);
                }
            }
            catch (Exception)
            {
                return "0xFFFF";
            }
        }
    }

    public static class NetManager
    {
        /// <summary>True when the machine has a network connection.</summary>
        public static bool CheckNetStatus()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
