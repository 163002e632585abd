/*
 * Wraps a RestSharp response. When the call did not error, the constructor copies its fields and,
 * except for string payloads, parses the content into a WebProtocol envelope. The success check
 * combines the transport result, HTTP 200 and the header status flag. The error-text and property
 * getters read a lazily parsed JObject of the raw content, which works even when no envelope was
 * built.
 */
using System;
using RestSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DorlaTo.Common;
using RestSharp.Deserializers;

namespace DorlaTo.Platform.Core.App
{
    public class WebResponse<T> : RestResponse
    {
        private JObject _jsonBody;
        private log4net.ILog _logger = log4net.LogManager.GetLogger("ServiceInterface");

        public WebResponse(IRestResponse response) {

            // On a transport error only the message is logged; nothing is copied and Protocol
            // stays null, so AccessSccuessed is false.
            if (response.ResponseStatus == ResponseStatus.Error)
            {
                _logger.Debug("服务器错误:" + response.ErrorMessage);
            }
            else
            {
                Clone(response);
                try
                {
                    //转换为字符串的时候不需要解析，所以直接传进去servie层
                    if (typeof(T) != typeof(string))
                        Protocol = response.GetProtocol<T>();
                }
                catch (Exception)
                {
                    // Protocol stays null when parsing throws, and the raw content is logged.
                    _logger.Error("解析服务器返回内容错误:" + response.Content);
                }
            }
        }

        private void Clone(IRestResponse response) {
            base.Content = response.Content;
            base.ContentEncoding = response.ContentEncoding;
            base.ContentLength = response.ContentLength;
            base.ContentType = response.ContentType;
            base.Cookies = response.Cookies;
            base.ErrorException = response.ErrorException;
            base.ErrorMessage = response.ErrorMessage;
            base.Headers = response.Headers;
            base.RawBytes = response.RawBytes;
            base.Request = response.Request;
            base.ResponseStatus = response.ResponseStatus;
            base.ResponseUri = response.ResponseUri;
            base.Server = response.Server;
            base.StatusCode = response.StatusCode;
            base.StatusDescription = response.StatusDescription;
        }

        /// <summary>
        /// 服务器返回的协议封装
        /// </summary>
        public WebProtocol<T> Protocol { get; private set; }

        /// <summary>
        /// 服务器处理状态
        /// </summary>
        public bool AccessSccuessed
        {
            get
            {
                // Example: HTTP 200 with a header status of 0 gives false. So does any non-200
                // code, or any response whose envelope was not parsed, including every
                // string-typed one.
                if (this.ResponseStatus == ResponseStatus.Completed && this.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    if (Protocol == null) return false;
                    return Protocol.headers.status == 1;
                }
                else return false;
            }
        }

        /// <summary>
        /// 服务器执行的错误信息
        /// </summary>
        public string PlatformError
        {
            get
            {
                // On success the error text is read from body.content of the raw JSON; otherwise a
                // summary is built from the status, code and description.
                if (this.ResponseStatus == ResponseStatus.Completed && this.StatusCode == System.Net.HttpStatusCode.OK)
                    return JsonBody.SelectToken("body.content").Value<string>();
                else
                    return string.Format("ResponseStatus:{0}-StatusCode:{1}-StatusDescription:{2}", this.ResponseStatus, this.StatusCode, this.StatusDescription);
            }
        }

        /// <summary>
        /// 实体对象
        /// </summary>
        public T Entity
        {
            get
            {
                // Needs a parsed Protocol, which string-typed responses never get.
                return (T)Protocol.body.content;
            }
        }

        public byte[] EntityObjects() {
            // Only a body marked binary is decoded; for example, content AQID gives the bytes 1,
            // 2, 3.
            if (Protocol.headers.bodyType == "binary")
            {
                return Convert.FromBase64String(Protocol.body.content.ToString());
            }
            return null;
        }

         private JObject JsonBody
        {
            get
            {   
                // Parsed once and then cached; while Content is empty the value stays null and
                // each later read checks again.
                if(_jsonBody == null &&  !string.IsNullOrEmpty(this.Content))
                {
                    _jsonBody = JObject.Parse(this.Content);
                }
                return _jsonBody;
            }
        }

        /// <summary>
        /// 获取content对象针对的属性值
        /// </summary>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="propName"></param>
        /// <returns></returns>
        public TValue GetPropertieFromBody<TValue>(string propName) {
            // propName extends the JSON path, so a dotted name such as "a.b" reaches a nested
            // member.
            // An empty name reads body.content itself.
            return JsonBody.SelectToken(("body.content." + propName).TrimEnd('.')).Value<TValue>();
        }

        /// <summary>
        /// Reads from the header's parameter dictionary, using the same dotted-path and
        /// trailing-dot rule as the body getter.
        /// </summary>
        public TValue GetPropertyFromHeader<TValue>(string propName)
        {
            return JsonBody.SelectToken(("headers.paramters." + propName).TrimEnd('.')).Value<TValue>();
        }
    }

    public static class IRestResponseExtenstion {
        public static WebProtocol<T> GetProtocol<T>(this IRestResponse response) {
            // The Error callback marks each deserialization error as handled, so a member that
            // fails to convert is skipped rather than ending the parse.
            return JsonConvert.DeserializeObject<WebProtocol<T>>(response.Content, new JsonSerializerSettings
       {
           Error = (sender, e) => { e.ErrorContext.Handled = true; },
           Converters = { new BooleanConverter() },
       });  
        }
    }
}
