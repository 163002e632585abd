using System;
using System.Globalization;

namespace DorlaTo.Model.ServerModel
{
    /// <summary>
    /// Answer of time_getServerTime: the server's clock as "yyyy-MM-dd HH:mm:ss".
    /// </summary>
    public class ServerTimeRet
    {
        public int _APP_RESULT_OPT_CODE { get; set; }
        public string serverTime { get; set; }

        public DateTime GetDateTime()
        {
            return DateTime.Parse(serverTime, CultureInfo.InvariantCulture);
        }
    }
}
