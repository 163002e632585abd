namespace DorlaTo.Platform.Core.Browser
{
    /// <summary>
    /// The script that every page gets: the "dorlato" object through which C# calls page functions
    /// (dorlato.invoke with an ActionMsg) and pages call C# (dorlato.callCSharp, dorlato.postMessage).
    /// </summary>
    public static class JsHelper
    {
        private const string Common = @"
var dorlato = window.dorlato || {};
dorlato.find = function (path) {
    var f = window, parts = path.split('.');
    for (var i = 0; i < parts.length && f; i++) f = f[parts[i]];
    return f;
};
dorlato.invoke = function (msg) {
    var f = dorlato.find(msg.action);
    if (typeof f !== 'function') return;
    var result = f.apply(window, msg.arguments || []);
    if (msg.callback) dorlato.callCSharp({ id: msg.id, action: msg.callback, arguments: [result] });
};
dorlato.onMessage = function (body) { if (typeof dorlato.messageReceived === 'function') dorlato.messageReceived(body); };
dorlato.onError = function (error) { if (typeof dorlato.errorReceived === 'function') dorlato.errorReceived(error); };
window.dorlato = dorlato;
";

        /// <summary>
        /// A local file path made fit for a page's src/href: backslashes become '/', each part is
        /// URL-escaped and a drive ("C:") is kept; null or empty gives "".
        /// </summary>
        public static string LocalUrlEncode(string localPath)
        {
            if (string.IsNullOrEmpty(localPath))
                return "";
            string[] parts = localPath.Replace('\\', '/').Split('/');
            for (int i = 0; i < parts.Length; i++)
            {
                bool drive = i == 0 && parts[i].Length == 2 && parts[i][1] == ':';
                if (!drive)
                    parts[i] = System.Uri.EscapeDataString(parts[i]);
            }
            return string.Join("/", parts);
        }

        /// <summary>
        /// Gecko: messages to C# are DOM events ("callFunction", "callMe") that the browser listens to.
        /// </summary>
        public static string GetGeckofxInjection()
        {
            return "(function(){" + Common + @"
dorlato.post = function (name, data) {
    document.dispatchEvent(new MessageEvent(name, { 'view': window, 'bubbles': true, 'cancelable': false, 'data': data }));
};
dorlato.callCSharp = function (msg) { dorlato.post('callFunction', JSON.stringify(msg)); };
dorlato.postMessage = function (body) { dorlato.post('callMe', typeof body === 'string' ? body : JSON.stringify(body)); };
})();";
        }

        /// <summary>
        /// Webkit: the extension registered in the render process offers the native
        /// dorlato_postFunctionMessage.
        /// </summary>
        public static string GetWebkitInjectionString()
        {
            return Common + @"
native function dorlato_postFunctionMessage();
dorlato.callCSharp = function (msg) { dorlato_postFunctionMessage(JSON.stringify(msg)); };
dorlato.postMessage = function (body) { dorlato_postFunctionMessage(typeof body === 'string' ? body : JSON.stringify(body)); };
";
        }
    }
}
