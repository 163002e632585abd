/*
 * Creates a SignInfo preset for version V2_1, which GetCryptoBytes maps to the fixed OneKey
 * material, with the same default time window, fields and UserPlatformID "1" as SignInfo3.
 */
using System;
using System.Linq.Expressions;

namespace DorlaTo.Common.Crypto
{
    public class SignInfo4:SignInfo
    {
        public SignInfo4()
        {
            this.BeginDateTime = DateTime.Now;
            this.Criteria = null;
            this.CryptoVersion = DorlaTo.Common.ICore.CryptoVersion.V2_1;
            this.EndDateTime = DateTime.MaxValue;
            this.ResName = "";
            this.ResPlatformID = "";
            this.ResVersion = DateTime.Now.ToFileTime().ToString();
            this.Tag = "";
            this.UserPlatformID = "1";
        }
    }
}
