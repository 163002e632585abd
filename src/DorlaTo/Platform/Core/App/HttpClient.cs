using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace DorlaTo.Platform.Core.App {
    /// <summary>
    /// http请求协议类
    /// </summary>
    public class HttpRequestProtocol {
        /// <summary>
        /// Json.NET serializes the dictionary as a JSON object under the key "paramters", spelled
        /// exactly as the field name.
        /// </summary>
        public Dictionary<String, Object> paramters = new Dictionary<String, Object>();
        public String ConvertToString() {
            // Produces text such as {"paramters":{"id":1}}.
            return JsonConvert.SerializeObject(this);
        }
    }

    /// <summary>
    /// http响应协议类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class HttpResponseProtocol<T> {
        /// <summary>
        /// app执行结果
        /// </summary>
        public String APP_OP_RESULT {
            get; set;
        }

        /// <summary>
        /// 异常标志
        /// </summary>
        public int APP_OP_EXCEPTION {
            get; set;
        }

        /// <summary>
        /// app页面返回的消息
        /// </summary>
        public String APP_OP_MSG {
            get; set;
        }

        /// <summary>
        /// 内容
        /// </summary>
        public T APP_OP_CONTENT {
            get; set;
        }
    }

    /// <summary>
    /// http响应协议类
    /// </summary>
    public class TTTTTT {
        /// <summary>
        /// app执行结果
        /// </summary>
        public String APP_OP_RESULT {
            get; set;
        }

        /// <summary>
        /// 异常标志
        /// </summary>
        public int APP_OP_EXCEPTION {
            get; set;
        }

        /// <summary>
        /// app页面返回的消息
        /// </summary>
        public String APP_OP_MSG {
            get; set;
        }

        /// <summary>
        /// 内容
        /// </summary>
        public t1 APP_OP_CONTENT {
            // Same fields as HttpResponseProtocol, but the content type is fixed to t1.
            get; set;
        }
    }

}
