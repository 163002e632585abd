/*
 * Serializable holder for the account of the most recent login.
 */
using System;

namespace DorlaTo.Model.Database
{
    [Serializable]
    public class AppSystemConfig
    {
        public string LastLoginUserAccount { get; set; }//最近一次登录的用户账号
    }
}
