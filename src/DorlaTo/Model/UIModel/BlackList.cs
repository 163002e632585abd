/*
 * Holds one shared static lookup of blacklisted type keys: "mid" and "mpg" map to "local", and the
 * other three keys map to their own names.
 */
using System;
using System.Collections.Generic;

namespace DorlaTo.Model.UIModel
{
    [Serializable]
    public class BlackList
    {
        private static Dictionary<string, string> _blacklistType = new Dictionary<string, string>()
        {
            {"icongroup","icongroup"},
            {"cmt","cmt"},
            {"dbb","dbb"},
            {"mid","local"},
            {"mpg","local"},
        };
        public static Dictionary<string, string> BlacklistType 
        { 
            get
            {
                return _blacklistType;
            }

        }
    }
}
