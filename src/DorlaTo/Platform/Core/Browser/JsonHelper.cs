/*
 * Converts the JSON messages exchanged with page script. SerializeMsg and DeserializeMsg map to
 * ActionMsg, whose lowercase property names match the JSON keys. GenerateMessageId issues
 * thread-safe unique ids. makeEditMsg builds a smaller action/arguments object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using DorlaTo.Platform.ICore;

namespace DorlaTo.Platform.Core.Browser
{
    public static class JsonHelper
    {
        private static long _msgId = 1;
        private static readonly object _objLocked = new object();

        public static string SerializeMsg(string msgId,string callback,string action,object[] args)
        {
            var msg = new ActionMsg();
            msg.id = msgId;
            msg.callback = callback;
            msg.action = action;
            msg.arguments = args;
            return JsonConvert.SerializeObject(msg);
        }
        public static ActionMsg DeserializeMsg(string script)
        {
            JsonSerializerSettings setting = new JsonSerializerSettings();
            setting.Error  =ErrorHandler;
            return JsonConvert.DeserializeObject<ActionMsg>(script, setting);
        }
        /// <summary>
        /// Only prints the error. Because Handled is never set, Json.NET still rethrows after this
        /// runs.
        /// </summary>
        private static void ErrorHandler(object currentObject, ErrorEventArgs arg) 
        {
            if (arg.ErrorContext != null && arg.ErrorContext.Error != null)
                Console.WriteLine(arg.ErrorContext.Error);
        }

        public static string GenerateMessageId()
        {
            // The lock keeps the increment atomic across threads. Ids run "csmsg_1", "csmsg_2",
            // and so on for the process lifetime.
            lock (_objLocked)
            {
                return "csmsg_" + (_msgId++);
            }
        }

        /// <summary>
        /// Produces only the "action" and "arguments" keys, with no id or callback.
        /// </summary>
        public static string makeEditMsg<T>(string action, T args)
        {
            Dictionary<string, Object> d = new Dictionary<string, Object>();
            d.Add("action", action);
            d.Add("arguments", args);
            return JsonConvert.SerializeObject(d);
        }
    }

    public class ActionMsg
    {
        public string id { get; set; }
        public string callback { get; set; }
        public string action { get; set; }
        public object[] arguments { get; set; }
    }
}
