/*
 * Fetches the app list from a remote service: it builds a time-stamped token, puts it with the
 * key, user id and JSON-encoded version list into a GET URL, and deserializes the reply into
 * AppResult, also kept in _appResult.
 */
using Newtonsoft.Json;
using System;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace AppPermission
{
    public class AppList : IAppList
    {
        private AppResult _appResult;
        private AppListInitParameter _parameter;
        private string _desKey = "XXXXXXXX";

        public AppList(AppListInitParameter parameter)
        {
            _parameter = parameter;
        }

        public AppResult GetApps()
        {
            try
            {
                // Milliseconds since the Unix epoch, so each call yields a different token.
                long ts = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
                string appInfo = string.Format("{0}|{1}", _parameter.appKey, ts);
                string ts1 = Tools.DESEncrypt(appInfo, _desKey);

                string subPath = string.Format("service/appcenter/getAppList/{0}/{1}/{2}/{3}?apps=", _parameter.appKey, ts1, 1, _parameter.userId);
                string jsonStr = JsonConvert.SerializeObject(_parameter.appVerParameter);

                WebClient webClient = new WebClient();
                webClient.Encoding = Encoding.UTF8;
                // subPath has no leading slash, so baseUrl must end with one.
                string getUrl = _parameter.baseUrl + subPath + HttpUtility.UrlEncode(jsonStr);
                string result = webClient.DownloadString(getUrl);
                _appResult = JsonConvert.DeserializeObject<AppResult>(result);

                return _appResult;
            }
            catch (Exception)
            {
                // Network, encryption and JSON failures all surface as null, which CanAccess
                // treats as no access.
                return null;
            }

        }
    }
}
