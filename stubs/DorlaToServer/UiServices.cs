// Stand-in: the services of the DorlaTo stand-in server that the web-page UI (006) calls: the user's bought
// packages, which are the user's paid orders, each with its commodity's type and metadata.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace DorlaToServer
{
    public static class UiServices
    {
        public static void Register(StandInServer server)
        {
            Store store = server.Store;
            server.Register("shop_getUserPackageList", c => new JObject
            {
                ["packageList"] = new JArray(store.Find("orders", o => (string)o["userId"] == c.Str("userId") && (string)o["state"] == "paid")
                    .Select(o => new { o, com = store.Get("commodities", "com_id", (string)o["comId"]) })
                    .Where(p => p.com != null)
                    .Select(p => new JObject
                    {
                        ["PACKAGE_ITEM_ID"] = p.o["id"], ["COM_TYPE"] = p.com["com_type"] ?? 0, ["COM_TYPE_NAME"] = p.com["com_type_name"],
                        ["GRADE_LEVEL"] = p.com["grade_level"], ["SUBJECT"] = p.com["subject"], ["PUBLISHER"] = p.com["publisher"], ["BOOK_NUMBER"] = 1,
                    }))
            });
        }
    }
}
