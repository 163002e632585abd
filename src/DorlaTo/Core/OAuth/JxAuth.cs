/*
 * Declares an empty DornevikAuth class and plain property types for login replies.
 * ResultValidateJX pairs an error message with a JXUser. ResultLoginJX carries a validation flag,
 * result text and a token. JXUser holds the user's profile and session fields.
 */
using DorlaTo.Common;
using Newtonsoft.Json;

namespace DorlaTo.Core.OAuth
{
    /// <summary>
    /// 第三方身份接入认证
    /// </summary>
    public class DornevikAuth
    {
        public DornevikAuth()
        {

        }      
    }

    /// <summary>
    /// 检验用户登录
    /// </summary>
    public class ResultValidateJX
    {
        public string ErrorMsg { get; set; }
        public JXUser User { get; set; }
    }
    /// <summary>
    /// 登录返回结果
    /// </summary>
    public class ResultLoginJX
    {
        /// <summary>
        /// The validation flag is held as text rather than a bool, so it keeps whatever value the
        /// reply supplies.
        /// </summary>
        public string IsValidate { get; set; }
        public string resultStr { get; set; }
        public string Token { get; set; }
    }
    /// <summary>
    /// Every property here is a string, dates such as LoginTime, RefreshTime and Birthday included.
    /// Parsing them into other types is left to the code that reads them.
    /// </summary>
    public class JXUser
    {
        public string OnlineID { get; set; }
        /// <summary>
        /// 第三方UnionCode
        /// </summary>
        public string UserID { get; set; }
        public string UserName { get; set; }
        public string Ticket { get; set; }
        public string RoleName { get; set; }
        public string Email { get; set; }
        public string CnName { get; set; }
        public string LoginTime { get; set; }
        public string RefreshTime { get; set; }

        public string UserFrom { get; set; }
        public string LoginIP { get; set; }
        public string IsValidate { get; set; }
        public string ColumnID { get; set; }
        public string ColumnPath { get; set; }
        public string TName { get; set; }
        public string Sex { get; set; }
        public string Birthday { get; set; }
        public string UserPhoto { get; set; }
        public string IdCard { get; set; }
        public string Telephone { get; set; }
        public string TeachingSubject { get; set; }
        public string XueDuan { get; set; }
        public string ServerType { get; set; }
        public string ClassId { get; set; }
        public string ClassName { get; set; }
        public string AreaName { get; set; }
        public string resultStr { get; set; }
        public string UniqueId { get; set; }
        public string Token { get; set; }
    }

}
