// Stand-in: the unified platform's OAuth 1.0 paths as the client calls them (oauth/RequestToken,
// oauth/Authorize, oauth/accessToken, users/me.json, users/meinfo.json). The authorize page is a plain
// sign-in form checked against the accounts the server holds.
using System;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;

namespace DorlaToServer
{
    public static class OAuthPages
    {
        public static void Handle(StandInServer server, HttpListenerContext ctx, string path, string body)
        {
            Store store = server.Store;
            var q = ctx.Request.QueryString;
            var form = HttpUtility.ParseQueryString(body ?? "");
            string token = form["oauth_token"] ?? q["oauth_token"];
            string lower = path.ToLowerInvariant();
            // Requests are matched by oauth_token alone: this stub never reads oauth_signature,
            // oauth_nonce or oauth_timestamp and never checks the consumer key, unlike an OAuth
            // 1.0 server, which recomputes the signature with the consumer and token secrets and
            // answers 401 when it does not match.
            switch (lower)
            {
                case "oauth/requesttoken":
                    {
                        var t = store.Add("oauth_tokens", new JObject { ["kind"] = "request", ["secret"] = Store.NewId(), ["consumer"] = q["oauth_consumer_key"] });
                        Text(ctx, 200, string.Format("oauth_token={0}&oauth_token_secret={1}&oauth_callback_confirmed=true", t["id"], t["secret"]));
                        return;
                    }
                case "oauth/authorize":
                    {
                        var t = store.Get("oauth_tokens", "id", token);
                        if (t == null || (string)t["kind"] != "request") { Text(ctx, 401, "oauth_problem=token_rejected"); return; }
                        string account = form["account"], password = form["password"], error = "";
                        if (ctx.Request.HttpMethod == "POST")
                        {
                            var user = server.Accounts.Find(account);
                            if (user != null && (string)user["password"] == password)
                            {
                                // The oauth_callback sent to oauth/RequestToken is not kept, so
                                // the browser always goes to this server's own page, unlike an
                                // OAuth 1.0 server, which redirects to the client's callback with
                                // oauth_token and oauth_verifier in its query unless that callback
                                // was "oob".
                                string verifier = Store.NewId();
                                store.Update("oauth_tokens", r => (string)r["id"] == token, new JObject { ["verifier"] = verifier, ["account"] = account });
                                // The client takes the verifier from the fragment of the page it is sent to.
                                ctx.Response.Redirect(server.BaseAddress + "oauth/authorized#" + verifier);
                                ctx.Response.Close();
                                return;
                            }
                            error = "<p>Wrong account or password.</p>";
                        }
                        StandInServer.Write(ctx, 200, "text/html", string.Format(
                            "<html><body><form method=\"post\" action=\"Authorize?oauth_token={0}\">{1}" +
                            "Account <input name=\"account\"/> Password <input name=\"password\" type=\"password\"/>" +
                            "<input type=\"hidden\" name=\"oauth_token\" value=\"{0}\"/><input type=\"submit\" value=\"Sign in\"/></form></body></html>",
                            HttpUtility.HtmlAttributeEncode(token), error));
                        return;
                    }
                case "oauth/authorized":
                    StandInServer.Write(ctx, 200, "text/html", "<html><body>Signed in.</body></html>");
                    return;
                case "oauth/accesstoken":
                    {
                        var t = store.Get("oauth_tokens", "id", token);
                        string verifier = q["oauth_verifier"] ?? q["oauth_verfier"];
                        if (t == null || t["verifier"] == null || (string)t["verifier"] != verifier) { Text(ctx, 401, "oauth_problem=verifier_invalid"); return; }
                        store.Remove("oauth_tokens", r => (string)r["id"] == token);
                        var a = store.Add("oauth_tokens", new JObject { ["kind"] = "access", ["secret"] = Store.NewId(), ["account"] = t["account"] });
                        Text(ctx, 200, string.Format("oauth_token={0}&oauth_token_secret={1}", a["id"], a["secret"]));
                        return;
                    }
                case "users/me.json":
                case "users/meinfo.json":
                    {
                        var t = store.Get("oauth_tokens", "id", token);
                        var user = t == null || (string)t["kind"] != "access" ? null : server.Accounts.Find((string)t["account"]);
                        if (user == null) { Text(ctx, 401, "{\"error\":\"token_rejected\"}"); return; }
                        JObject answer = path.EndsWith("me.json")
                            ? new JObject
                            {
                                ["UserName"] = user["account"], ["RealName"] = user["name"], ["Sex"] = user["sex"],
                                // 1 teacher, 7 student (user_type 26 on this platform)
                                ["UserType"] = (long?)user["user_type"] == 26 ? "7" : "1", ["Face"] = user["face"], ["SchoolType"] = user["school_type"],
                            }
                            : new JObject
                            {
                                ["School"] = user["school"], ["Province"] = user["province"], ["City"] = user["city"], ["County"] = user["county"],
                                ["SubjectName"] = user["subject"], ["GradeName"] = user["grade"], ["Position"] = user["position"],
                            };
                        Text(ctx, 200, answer.ToString(Newtonsoft.Json.Formatting.None));
                        return;
                    }
            }
            Text(ctx, 404, "not found");
        }

        /// <summary>The client reads these answers as GB2312 text.</summary>
        private static void Text(HttpListenerContext ctx, int status, string text)
        {
            Encoding enc;
            try { enc = Encoding.GetEncoding("gb2312"); } catch (Exception) { enc = Encoding.UTF8; }
            byte[] data = enc.GetBytes(text);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/plain; charset=" + enc.WebName;
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.Close();
        }
    }
}
