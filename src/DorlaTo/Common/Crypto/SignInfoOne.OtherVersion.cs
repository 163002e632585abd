/*
 * Fills a version-one signature from the current global user. Validity runs from construction time
 * to DateTime.MaxValue, organisation, region and account fields copy that user, resource fields
 * and Tag start empty, and Criteria starts null.
 */
using System;
using System.Linq.Expressions;
using ICore = DorlaTo.Common.ICore;

namespace DorlaTo.Common.Crypto
{
    /// <summary>
    /// 适用于业务的加密签名。
    /// </summary>
    public class SignInfoOne : SignInfo
    {
        public SignInfoOne()
        {
            // Read once, so every user-derived field below comes from the same user object.
            var user = Global.GlobalVariant.Instance.User;
            BeginDateTime = DateTime.Now;
            Criteria = null;
            CryptoVersion = ICore.CryptoVersion.One;
            EndDateTime = DateTime.MaxValue;
            OrgName = user.org_name;
            OrgPlatformID = user.org_id;
            RegionName = user.area_names;
            RegionPlatformID = user.area_ids;
            ResName = "";
            ResPlatformID = "";
            // ToFileTime counts 100-nanosecond intervals since 1601 UTC, so a later construction
            // time gives a larger number in this text.
            ResVersion = DateTime.Now.ToFileTime().ToString();
            Tag = "";
            UserAccount = user.account;
            UserPlatformID = user.id;
        }
    }
}
