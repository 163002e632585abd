/*
 * Fetches a QuareniaEntity from a fixed web API. It builds an escaped GET query string and
 * deserializes the JSON reply. Any failure yields null rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using Newtonsoft.Json;

namespace DorlaTo.Read.Service
{
    public class QuareniaBI
    {
        string sxUrl = "http://www.lessons-service.example/webapi/uclass/sendDMLXList.php";
        /// <summary>
        /// Sends the arguments as the query parameters TextbookID, CIDSID, uid and encoding, with
        /// encoding defaulting to "encode".
        /// </summary>
        public QuareniaEntity GetQuareniaInfo(string bookid, string cidsid, string uid, string encode = "encode")
        {
            var parameters = new Dictionary<string, object>();
            parameters.Add("TextbookID", bookid);
            parameters.Add("CIDSID", cidsid);
            parameters.Add("uid", uid);
            parameters.Add("encoding", encode);

            return GetWebClientResult<QuareniaEntity>(sxUrl, parameters);
        }

        private T GetWebClientResult<T>(string sxUrl, Dictionary<string, object> parameters)
        {
            try
            {
                string param = "";
                foreach (var item in parameters)
                {
                    // Each pair gets a leading '&', with key and value escaped; a null value gives
                    // an empty value, e.g. "&uid=".
                    param += string.Format("&{0}={1}", Uri.EscapeDataString(item.Key), Uri.EscapeDataString(Convert.ToString(item.Value) ?? ""));
                }
                // Drops the first '&': "&TextbookID=1&uid=2" becomes "TextbookID=1&uid=2". With no
                // parameters, Substring throws, and the catch below returns default.
                param = param.Substring(1);
                WebClient wc = new WebClient();
                wc.Encoding = Encoding.UTF8;
                var resultJson = wc.DownloadString(string.Format("{0}?{1}", sxUrl, param));
                // Null JSON values are skipped, so those properties keep their defaults.
                var Model = JsonConvert.DeserializeObject<T>(resultJson, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                });
                return Model;
            }
            catch (Exception)
            {
                // Network, HTTP and JSON errors all end here, giving null for class types such as
                // QuareniaEntity.
                return default(T);
            }
        }
    }
}
