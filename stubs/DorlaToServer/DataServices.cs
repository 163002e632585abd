// Stand-in: the data services of the DorlaTo stand-in server (books and commodities, shop, resources,
// homework, class space, notices, dictionary, time, update check), answered from what the server holds.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace DorlaToServer
{
    public static class DataServices
    {
        public static void Register(StandInServer server)
        {
            Store store = server.Store;
            server.Register("time_getServerTime", c => new JObject { ["_APP_RESULT_OPT_CODE"] = 1, ["serverTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
        }
    }
}
