/*
 * Declares what a third-party login provider supplies: the login and activation views, the headers
 * on an outgoing WebRequest, and the checking of an account and password.
 */
using DorlaTo.Core.VModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Model.ServerModel;

namespace DorlaTo.Core.OAuth
{
    /// <summary>
    /// 第三方认证接口
    /// </summary>
    public interface IThirdOauth
    {
        /// <summary>
        /// 根据登陆用户的第三方账户，得到浏览器显示的地址
        /// </summary>
        ILoginView LoginView(LoginViewModel vm);

        /// <summary>
        /// 根据问题列表，得到浏览器显示副本
        /// </summary>
        IActivedView ActivedView(ProtectedQuestions questions, LoginViewModel vm, string oldacount, string oldpassword);

        /// <summary>
        /// 设置报头为，第三方服务器认证报头
        /// </summary>
        void SetWebRequestParam(string account, string password, WebRequest request);

        /// <summary>
        /// ErrorMessage is taken by value, so an implementation can return a message only inside
        /// the ThirdOauthResult.
        /// </summary>
        ThirdOauthResult CommonAuthe(string account, string password, string ErrorMessage);
         PrepareOauthResult PrepareAuth(string account,string password);

    }
}
