/*
 * Declares OblaroAuth, an empty class whose only member is a parameterless constructor.
 */
using DorlaTo.Common;
using Newtonsoft.Json;

namespace DorlaTo.Core.OAuth
{
    /// <summary>
    /// 第三方身份接入认证
    /// </summary>
    public class OblaroAuth
    {
        public OblaroAuth()
        {

        }      
    }
}
