/*
 * Declares an empty PririvioAuth class and ErrorInfoXM. ErrorInfoXM's public success and message
 * fields hold an error reply as two strings.
 */
using DorlaTo.Common;
using Newtonsoft.Json;

namespace DorlaTo.Core.OAuth
{
    /// <summary>
    /// 第三方身份接入认证
    /// </summary>
    public class PririvioAuth
    {
        public PririvioAuth() {
          
        }
    }
    /// <summary>
    /// 报错返回对象
    /// </summary>
    public class ErrorInfoXM
    {
        public string success;

        public string message;
        
    }
}
