/*
 * Defines the JSON envelope exchanged with the server: a header with routing and status fields,
 * plus a body holding a typed content value. Both are turned to and from text with
 * Newtonsoft.Json.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Security.Cryptography;
using DorlaTo.Platform.Core;

namespace DorlaTo.Platform.Core.App
{
    /// <summary>
    /// 与服务器进行通讯的协议格式
    /// </summary>
    /// <typeparam name="T">主体内容的类型</typeparam>
    public class WebProtocol<T>
    {
        public WebProtocol()
        {
            this.headers = new ProtocolHeaheer();
            this.body = new ProtocolBody<T>();
        }

        public ProtocolHeaheer headers { get; private set; }
        public ProtocolBody<T> body { get; private set; }

        internal string ConvertToString() {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Deserializes into a fresh object, then copies its members onto this instance with an
        /// EmitMapper mapper, since an instance cannot replace itself.
        /// </summary>
        internal void ConvertFromString(string content) {
            WebProtocol<T> protocol = JsonConvert.DeserializeObject<WebProtocol<T>>(content);
            EmitMapper.ObjectMapperManager mapper = new EmitMapper.ObjectMapperManager();
            mapper.GetMapper<WebProtocol<T>, WebProtocol<T>>().Map(protocol, this);

        }
    }

    public class ProtocolHeaheer
    {
        public ProtocolHeaheer() { }
        public string ID { get; set; }
        public string date { get; set; }
        public string bodyType { get; set; }
        public string encryptType { get; set; }
        public string action { get; set; }
        public int status { get; set; }

        /// <summary>
        /// A public field, so Json.NET writes it under the key paramters, the same name the header
        /// lookups in WebResponse read.
        /// </summary>
        public Dictionary<string, object> paramters = new Dictionary<string, object>();
    }

    public class ProtocolBody<T>
    {
       
        public T content { get; set; }
    }
}
