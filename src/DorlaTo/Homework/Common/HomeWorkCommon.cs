using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorlaTo.Homework.Common
{
    /// <summary>
    /// Messages to the homework pages: {"action": ..., "arguments": ...}, the form JsonHelper.makeEditMsg writes.
    /// </summary>
    public static class HomeWorkCommon
    {
        public static string makeEditMsg<T>(string action, T args)
        {
            return JsonConvert.SerializeObject(new Dictionary<string, object> { { "action", action }, { "arguments", args } });
        }
    }
}
