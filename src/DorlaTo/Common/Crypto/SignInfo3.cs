/*
 * Creates a SignInfo preset for version v1_3: valid from now until DateTime.MaxValue, with
 * ResVersion taken from the current file time, empty resource fields and tag, and UserPlatformID
 * "1".
 */
using System;
using System.Linq.Expressions;

namespace DorlaTo.Common.Crypto
{
    /// <summary>
    /// Ver3加密签名信息
    /// </summary>
    public class SignInfo3:SignInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SignInfo3()
        {
            this.BeginDateTime = DateTime.Now;
            this.Criteria = null;
            this.CryptoVersion = DorlaTo.Common.ICore.CryptoVersion.v1_3;
            this.EndDateTime = DateTime.MaxValue;
            this.ResName = "";
            this.ResPlatformID = "";
            this.ResVersion = DateTime.Now.ToFileTime().ToString();
            this.Tag = "";
            this.UserPlatformID = "1";
        }
    }
}
