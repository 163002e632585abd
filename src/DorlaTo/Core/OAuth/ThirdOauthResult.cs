/*
 * Carries login outcomes from the third-party handlers back to their callers. ThirdOauthResult
 * holds the account, password, error text and first-login flag from CommonAuthe.
 * PrepareOauthResult holds the account, password and result flag from PrepareAuth.
 */
namespace DorlaTo.Core.OAuth
{
    public class ThirdOauthResult
    {
        /// <summary>
        /// 第三方账号
        /// </summary>
        public string ThirdAccount { get; set; }
        public string ThirdPassword { get; set; }

        /// <summary>
        /// 第三方异常返回的信息
        /// </summary>
        public string ThirdErrorMessage { get; set; }

        /// <summary>
        /// 第三方登录是否首次
        /// </summary>
        public bool ThirdFirst { get; set; }
    }
    public class PrepareOauthResult
    {

        public string Account { get; set; }

        public string Password { get; set; }
        public bool Result { get; set; }
    }
}
