/*
 * Thin Json.NET wrappers: one static generic deserializer, and three makeEditMsg overloads that
 * put an action name under "action" and the arguments under "arguments", then serialize that pair
 * to a JSON string.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

using System.Runtime.Serialization.Json;
namespace DorlaTo.Common.Json
{
    public class JsonHelper
    {
        public static T GetObjectByJson<T>(String jsonstring)
        {
            return JsonConvert.DeserializeObject<T>(jsonstring);
        }

        /// 生成request发射的消息
        public string makeEditMsg(string action, string[] args)
        {
            Dictionary<string, object> objects = new Dictionary<string, object>();
            objects.Add("action", action);
            objects.Add("arguments", args);
            return JsonConvert.SerializeObject(objects);
        }

        /// <summary>
        /// Takes any args type; a string[] or object[] argument binds to the non-generic overloads
        /// instead, but all three build the same shape, e.g. ("save", 5) gives
        /// {"action":"save","arguments":5}.
        /// </summary>
        public string makeEditMsg<T>(string action, T args)
        {
            Dictionary<string, object> objects = new Dictionary<string, object>();
            objects.Add("action", action);
            objects.Add("arguments", args);
            return JsonConvert.SerializeObject(objects);
        }
        public string makeEditMsg(string action, object[] args)
        {
            Dictionary<string, object> objects = new Dictionary<string, object>();
            objects.Add("action", action);
            objects.Add("arguments", args);
            return JsonConvert.SerializeObject(objects);
        }
    }
}
