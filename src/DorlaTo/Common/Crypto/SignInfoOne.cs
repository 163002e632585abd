/*
 * Fills a version-one signature record from the current user in GlobalVariant. It is valid from
 * now until DateTime.MaxValue, takes organisation, region and user identifiers from the user,
 * leaves the resource fields empty and sets ResVersion from the current time.
 */
using DorlaTo.Common.Global;
using DorlaTo.Common.ICore;
using DorlaTo.Model.Database;
using System;
using System.Linq.Expressions;

namespace DorlaTo.Common.Crypto
{
    public class SignInfoOne : SignInfo
    {

        #region Public Constructors

        public SignInfoOne()
        {
            // If no user is set, reading org_name below throws NullReferenceException.
            app_user user = GlobalVariant.Instance.User;
            this.BeginDateTime = DateTime.Now;
            this.Criteria = null;
            this.CryptoVersion = CryptoVersion.one;
            this.EndDateTime = DateTime.MaxValue;
            this.OrgName = user.org_name;
            this.OrgPlatformID = user.org_id;
            this.RegionName = user.area_names;
            this.RegionPlatformID = user.area_ids;
            this.ResName = "";
            this.ResPlatformID = "";
            // ToFileTime counts 100-nanosecond intervals since 1601 UTC, so a later instance gets
            // a larger number string.
            this.ResVersion = DateTime.Now.ToFileTime().ToString();
            this.Tag = "";
            this.UserAccount = user.account;
            this.UserPlatformID = user.id;

        }

        #endregion Public Constructors

    }
}
