using System;

namespace DorlaTo.Core.View
{
    /// <summary>
    /// Saved sign-in details for one user; Auto and RemberPassword are independent flags, and
    /// Password is held as a plain string.
    /// </summary>
    public class Data
    {
        /// <summary>
        /// 账号
        /// </summary>
        public String Account { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public String Password { get; set; }

        /// <summary>
        /// 自动登陆
        /// </summary>
        public bool Auto { get; set; }

        /// <summary>
        /// 记住密码
        /// </summary>
        public bool RemberPassword { get; set; }
    }
}
