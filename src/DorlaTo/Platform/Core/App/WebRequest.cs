/*
 * Builds RestSharp requests that carry a protocol envelope. Create runs the private constructor,
 * which fills a fresh header before it stores the service id, and the parameter methods then edit
 * that header's dictionary.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using Newtonsoft.Json.Linq;
using DorlaTo.Common;
using RestSharp.Deserializers;
using Newtonsoft.Json;

namespace DorlaTo.Platform.Core.App
{
    public class WebRequest : RestRequest
    { 
        private log4net.ILog _logger = log4net.LogManager.GetLogger("moduleCore");

        /// <summary>
        /// This constructor leaves Protocol null; only the other constructor generates one.
        /// </summary>
        private WebRequest()
            : base()
        { }

        private WebRequest(string serviceId, string resource, Method method)
            : base(resource, method)
        {
            GenerateReqeustProtocol();
            this.ServiceId = serviceId;
        }

        public static WebRequest Create(string serviceId, string resource = "", Method method = Method.POST)
        {
            return new WebRequest(serviceId, resource, method);
        }

        public static RestRequest CreateRestRequest(string resource, Method method = Method.POST)
        {
            return new RestRequest(resource, method);
        }

        public string ServiceId { get; set; }
        /// <summary>
        /// 客户端与服务器通讯的协议结构
        /// </summary>
        public WebProtocol<string> Protocol { get; private set; }

        /// <summary>
        /// Stamps the local time as yyyy/MM/dd HH:mm:ss on a 24-hour clock, with body type string,
        /// action post and status 1. Calling it again replaces the envelope and drops any
        /// parameters already added.
        /// </summary>
        public void GenerateReqeustProtocol()
        {
            Protocol = new WebProtocol<string>();
            Protocol.headers.date = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            Protocol.headers.bodyType = "string";
            Protocol.headers.action = "post";
            Protocol.headers.status = 1;
        }

        public void AddWebParam(string key, object value) {
            // Null values are dropped silently, and a key that is already present makes
            // Dictionary.Add throw rather than overwrite.
            if (value == null) return;
            this.Protocol.headers.paramters.Add(key, value);
        }
        public object GetWebParam(string key) { 
            
            // A missing key throws KeyNotFoundException; RemoveParam on a missing key simply does
            // nothing.
            return this.Protocol.headers.paramters[key];
        }

        public void RemoveParam(string key) {
            this.Protocol.headers.paramters.Remove(key);
        }

        public string BodyType { 
            get {
                return this.Protocol.headers.bodyType;
            }
            set {
                this.Protocol.headers.bodyType = value;
            }
        }
    }
}
