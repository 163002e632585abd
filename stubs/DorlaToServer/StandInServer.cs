// Stand-in: the HTTP side of the DorlaTo stand-in server. It answers the client's "appRequest" calls (form
// fields serviceId and param, the JSON envelope of WebProtocol) in the envelope that WebResponse parses, and
// the few plain pages and OAuth paths the client calls.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DorlaToServer
{
    /// <summary>One call of the client: its service id and its parameters (envelope and form fields).</summary>
    public class Call
    {
        public string ServiceId;
        public JObject Params = new JObject();
        public JToken Body;
        public HttpListenerRequest Request;
        public Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        /// <summary>Values the answer carries in headers.paramters.</summary>
        public JObject AnswerHeaders = new JObject();

        public string Str(string name, string fallback = null)
        {
            JToken t = Params[name];
            if (t == null || t.Type == JTokenType.Null) return fallback;
            string s = t.Type == JTokenType.String ? (string)t : t.ToString(Formatting.None);
            return s;
        }

        public int Int(string name, int fallback)
        {
            int v;
            return int.TryParse(Str(name), out v) ? v : fallback;
        }
    }

    /// <summary>A refused call: answered with envelope status 0 and the code as body content.</summary>
    public class ServiceError : Exception
    {
        public ServiceError(string code) : base(code) { }
    }

    public class StandInServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, Func<Call, JToken>> _services = new Dictionary<string, Func<Call, JToken>>(StringComparer.OrdinalIgnoreCase);
        private Thread _thread;

        public ServerSettings Settings { get; private set; }
        public Store Store { get; private set; }
        public Accounts Accounts { get; private set; }
        public string BaseAddress { get { return string.Format("http://127.0.0.1:{0}/", Settings.Port); } }

        public StandInServer(ServerSettings settings)
        {
            Settings = settings;
            Store = new Store(settings.DataDir);
            Accounts = new Accounts(settings.AccountsFile, Store);
            AuthServices.Register(this);
            DataServices.Register(this);
            NetDisk.Register(this);
            NetworkdriveServices.Register(this);
            UiServices.Register(this);
        }

        /// <summary>Makes a service id answer with the handler's result as body content.</summary>
        public void Register(string serviceId, Func<Call, JToken> handler)
        {
            _services[serviceId] = handler;
        }

        /// <summary>
        /// Marks an order paid. Only code in this process (a test) can call it: no call of the client
        /// leads here, so the shop never lets a book through unbought.
        /// </summary>
        public bool MarkOrderPaid(string orderId)
        {
            return Store.Update("orders", o => (string)o["id"] == orderId, new JObject { ["state"] = "paid" }) > 0;
        }

        public void Start()
        {
            _listener.Prefixes.Add(BaseAddress);
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "DorlaToServer" };
            _thread.Start();
        }

        public void Dispose()
        {
            try { _listener.Stop(); _listener.Close(); } catch (ObjectDisposedException) { }
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = _listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            try
            {
                string path = ctx.Request.Url.AbsolutePath.Trim('/');
                var raw = new MemoryStream();
                ctx.Request.InputStream.CopyTo(raw);
                string body = Encoding.UTF8.GetString(raw.ToArray());
                if (path.EndsWith("appRequest", StringComparison.OrdinalIgnoreCase))
                    Write(ctx, 200, "application/json", AppRequest(ctx.Request, body, raw.ToArray()));
                else if (path.StartsWith("oauth/", StringComparison.OrdinalIgnoreCase) || path.StartsWith("users/", StringComparison.OrdinalIgnoreCase))
                    OAuthPages.Handle(this, ctx, path, body);
                else if (path.StartsWith("files/", StringComparison.OrdinalIgnoreCase) && ctx.Request.HttpMethod != "GET" && ctx.Request.HttpMethod != "HEAD")
                {
                    // An upload to a place the server gave out (att_Upload, res_getUpInfo, ...): the body is the file.
                    File.WriteAllBytes(Path.Combine(Store.FilesDir, Path.GetFileName(path.Substring(6))), raw.ToArray());
                    Write(ctx, 200, "application/json", new JObject { ["result"] = 1, ["fileId"] = Path.GetFileName(path.Substring(6)) }.ToString(Formatting.None));
                }
                else if (path.StartsWith("files/", StringComparison.OrdinalIgnoreCase))
                    ServeFile(ctx, path.Substring(6));
                else if (path.StartsWith("service/appcenter/getAppList/", StringComparison.OrdinalIgnoreCase))
                {
                    // getAppList/{appKey}/{token}/{page}/{userId}?apps=[...]: the apps of the "apps" records that
                    // name this user in their "users" (no "users" = everybody).
                    string[] parts = path.Split('/');
                    string user = parts.Length > 6 ? parts[6] : "";
                    var apps = Store.Find("apps", a => a["users"] == null || ((JArray)a["users"]).Any(u => (string)u == user));
                    Write(ctx, 200, "application/json", new JObject { ["result"] = 1, ["info"] = "", ["data"] = new JArray(apps) }.ToString(Formatting.None));
                }
                else if (path == "networkdisk/saveCloudFileData.anys")
                    Write(ctx, 200, "application/json", NetDisk.SaveCloudFile(this, ctx.Request.QueryString));
                else if (path == "shop/picget.anys")
                {
                    // A commodity without a stored cover gets a blank picture, as the shop's pages show a missing one.
                    string cover = (string)Store.Get("commodities", "com_id", ctx.Request.QueryString["id"])?["cover"] ?? "";
                    if (cover.Length > 0 && File.Exists(Path.Combine(Store.FilesDir, Path.GetFileName(cover))))
                        ServeFile(ctx, cover);
                    else
                    {
                        byte[] blank = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/x8AAwMCAO+ip1sAAAAASUVORK5CYII=");
                        ctx.Response.StatusCode = 200;
                        ctx.Response.ContentType = "image/png";
                        ctx.Response.ContentLength64 = blank.Length;
                        ctx.Response.OutputStream.Write(blank, 0, blank.Length);
                        ctx.Response.Close();
                    }
                }
                else if (path == "getAvatar.anys")
                    ServeFile(ctx, (string)Store.Get("users", "id", ctx.Request.QueryString["userId"])?["avatar"] ?? "");
                else if (path == "hw/doHandleCustomTopic.anys")
                {
                    // A teacher's own homework topic (form field "topic", JSON text).
                    var topic = Store.Add("custom_topics", new JObject { ["topic"] = HttpUtility.ParseQueryString(body)["topic"], ["time"] = DateTime.Now });
                    Write(ctx, 200, "application/json", new JObject { ["result"] = 1, ["id"] = topic["id"] }.ToString(Formatting.None));
                }
                else if (path == "student/registered/agreement.html")
                    Write(ctx, 200, "text/html", "<html><body>DorlaTo stand-in server</body></html>");
                else
                    Write(ctx, 404, "text/plain", "not found");
            }
            catch (Exception ex)
            {
                try { Write(ctx, 500, "text/plain", ex.Message); } catch (Exception) { }
            }
        }

        /// <summary>Reads form fields (body and query), unwraps the param envelope and runs the service.</summary>
        public string AppRequest(HttpListenerRequest request, string body, byte[] raw = null)
        {
            var call = new Call { Request = request };
            string type = request == null ? null : request.ContentType;
            NameValueCollection form = type != null && type.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase)
                ? Multipart(type, raw, call.Files) : HttpUtility.ParseQueryString(body ?? "");
            form.Add(request == null ? new NameValueCollection() : request.QueryString);
            call.ServiceId = form["serviceId"];
            string param = form["param"];
            if (!string.IsNullOrEmpty(param))
            {
                JObject envelope = JObject.Parse(NetDisk.JsonOf(param));
                if (envelope.SelectToken("headers.paramters") is JObject p) call.Params = p;
                call.Body = envelope.SelectToken("body.content");
            }
            foreach (string key in form.AllKeys)
                if (key != null && key != "serviceId" && key != "param" && call.Params[key] == null)
                    call.Params[key] = form[key];
            Func<Call, JToken> handler;
            if (string.IsNullOrEmpty(call.ServiceId) || !_services.TryGetValue(call.ServiceId, out handler))
                return Log(call, Envelope(0, "unknown service " + call.ServiceId), "unknown");
            try
            {
                return Log(call, Envelope(1, handler(call), call.AnswerHeaders), "ok");
            }
            catch (ServiceError e)
            {
                return Log(call, Envelope(0, e.Message), "refused " + e.Message);
            }
        }

        private static string Log(Call call, string answer, string outcome)
        {
            Console.WriteLine("{0:yyyy-MM-dd HH:mm:ss} {1}: {2}", DateTime.Now, call.ServiceId, outcome);
            return answer;
        }

        /// <summary>The fields of a multipart/form-data body; file parts go into files (field name -> bytes).</summary>
        private static NameValueCollection Multipart(string contentType, byte[] raw, Dictionary<string, byte[]> files)
        {
            var form = new NameValueCollection();
            string boundary = contentType.Split(';').Select(p => p.Trim()).Where(p => p.StartsWith("boundary=")).Select(p => p.Substring(9).Trim('"')).FirstOrDefault();
            if (boundary == null || raw == null) return form;
            Encoding latin = Encoding.GetEncoding("iso-8859-1");
            string text = latin.GetString(raw);
            foreach (string part in text.Split(new[] { "--" + boundary }, StringSplitOptions.None))
            {
                int split = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (split < 0) continue;
                string head = part.Substring(0, split);
                string value = part.Substring(split + 4);
                if (value.EndsWith("\r\n")) value = value.Substring(0, value.Length - 2);
                string name = Header(head, "name"), file = Header(head, "filename");
                if (name == null) continue;
                if (file != null) files[name] = latin.GetBytes(value);
                else form.Add(name, Encoding.UTF8.GetString(latin.GetBytes(value)));
            }
            return form;
        }

        private static string Header(string head, string key)
        {
            int i = head.IndexOf(" " + key + "=\"", StringComparison.OrdinalIgnoreCase);
            if (i < 0) i = head.IndexOf(";" + key + "=\"", StringComparison.OrdinalIgnoreCase);
            if (i < 0) return null;
            int start = i + key.Length + 3;
            int end = head.IndexOf('"', start);
            return end < 0 ? null : head.Substring(start, end - start);
        }

        /// <summary>A body of type "binary": the bytes as Base64 text, as WebResponse.EntityObjects reads them.</summary>
        public static JToken Binary(byte[] data)
        {
            var v = new JValue(Convert.ToBase64String(data));
            v.AddAnnotation(new BinaryBody());
            return v;
        }

        private class BinaryBody { }

        /// <summary>The answer envelope: headers (status 1 = success) and body.content.</summary>
        public static string Envelope(int status, JToken content, JObject headerParams = null)
        {
            var headers = new JObject
            {
                ["ID"] = Store.NewId(),
                ["date"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),
                ["bodyType"] = content != null && content.Annotation<BinaryBody>() != null ? "binary" : content != null && content.Type == JTokenType.String ? "string" : "json",
                ["action"] = "post",
                ["status"] = status,
                ["paramters"] = headerParams ?? new JObject()
            };
            return new JObject { ["headers"] = headers, ["body"] = new JObject { ["content"] = content } }.ToString(Formatting.None);
        }

        private void ServeFile(HttpListenerContext ctx, string id)
        {
            string file = Path.Combine(Store.FilesDir, Path.GetFileName(id));
            if (id.Length == 0 || !File.Exists(file)) { Write(ctx, 404, "text/plain", "not found"); return; }
            long length = new FileInfo(file).Length;
            // "Range: bytes=N-" or "bytes=N-M": that slice with 206 and Content-Range (416 past the end).
            long from = 0, to = length - 1;
            // Only one "bytes=N-" or "bytes=N-M" range matches; a suffix range such as
            // "bytes=-500", a list of ranges or any other form fails the pattern and gets the
            // whole file with 200, which HTTP allows a server that ignores Range, and If-Range is
            // not read.
            var range = System.Text.RegularExpressions.Regex.Match(ctx.Request.Headers["Range"] ?? "", @"^bytes=(\d+)-(\d*)$");
            if (range.Success)
            {
                from = long.Parse(range.Groups[1].Value);
                if (range.Groups[2].Value.Length > 0) to = Math.Min(to, long.Parse(range.Groups[2].Value));
                if (from >= length || from > to)
                {
                    ctx.Response.AddHeader("Content-Range", "bytes */" + length);
                    Write(ctx, 416, "text/plain", "range not satisfiable");
                    return;
                }
                ctx.Response.AddHeader("Content-Range", string.Format("bytes {0}-{1}/{2}", from, to, length));
            }
            ctx.Response.StatusCode = range.Success ? 206 : 200;
            ctx.Response.AddHeader("Accept-Ranges", "bytes");
            ctx.Response.ContentType = "application/octet-stream";
            ctx.Response.ContentLength64 = to - from + 1;
            if (ctx.Request.HttpMethod != "HEAD")
                using (var stream = File.OpenRead(file))
                {
                    stream.Position = from;
                    var buffer = new byte[65536];
                    for (long left = to - from + 1; left > 0;)
                    {
                        int n = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, left));
                        if (n <= 0) break;
                        ctx.Response.OutputStream.Write(buffer, 0, n);
                        left -= n;
                    }
                }
            ctx.Response.Close();
        }

        public static void Write(HttpListenerContext ctx, int status, string contentType, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType + "; charset=utf-8";
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.Close();
        }
    }
}
