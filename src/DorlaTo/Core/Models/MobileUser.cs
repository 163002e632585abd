using System.Collections.Generic;

namespace DorlaTo.Core.Models
{
    /// <summary>
    /// The token answer of the mobile OAuth server (token?grant_type=authorization_code...).
    /// </summary>
    public class MoblieResponse
    {
        public string access_token { get; set; }
    }

    /// <summary>
    /// The user answer of the mobile OAuth server: its user is in body.
    /// </summary>
    public class CMResult
    {
        public MobileUser body { get; set; }
    }

    /// <summary>
    /// A user of the mobile OAuth server; id becomes the account of the local platform.
    /// </summary>
    public class MobileUser
    {
        public string id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// The subscription answer: body.groupPays holds one map a package group, product id to 1
    /// when subscribed.
    /// </summary>
    public class SubscriptionStatu
    {
        public SubscriptionBody body { get; set; }
    }

    public class SubscriptionBody
    {
        public List<Dictionary<int, int>> groupPays { get; set; }
    }
}
