/*
 * Builds login results from a user already validated by MeltaToOAuth.Instance. It takes the
 * account from that user's id instead of the typed credentials and shows FrmMeltaToLogin as the
 * login window.
 */
using DorlaTo.Core.VModel;
using DorlaTo.Core.View;

namespace DorlaTo.Core.OAuth
{
     internal class ThirdOauth_ValteRen : AbstractThirdOauth
     {
         public override ThirdOauthResult CommonAuthe(string account, string password,string ErrorMessage)
         {
             // Success is decided by MeltaToOAuth.Instance.UserValidationSuccess. The error text
             // comes from OauthAPIHelper.Instance.ErrorMessage when that is non-empty, and
             // otherwise from the caller's ErrorMessage.
             if (MeltaToOAuth.Instance.UserValidationSuccess)
             {
                 string errorText = "";
                 if (string.IsNullOrEmpty(OauthAPIHelper.Instance.ErrorMessage))
                 {
                     errorText = ErrorMessage;
                 }
                 else
                 {
                     errorText = OauthAPIHelper.Instance.ErrorMessage;
                 }

                 return new ThirdOauthResult()
                  {
                      ThirdAccount = MeltaToOAuth.Instance.User.id,
                      ThirdPassword = "000000",
                      ThirdFirst = false,
                      ThirdErrorMessage = errorText
                  };
             }
             return new ThirdOauthResult()
                 {
                     ThirdFirst = false
                 };
         }
         /// <summary>
         /// Always returns Result false, with Account read from MeltaToOAuth.Instance.User.id. That
         /// User must be set before this is called or the read throws.
         /// </summary>
         public override PrepareOauthResult PrepareAuth(string account, string password)
         {
               return new PrepareOauthResult()
                 {
                      Account = MeltaToOAuth.Instance.User.id,
                      Password = "000000",
                      Result=false
                  };
         }

         /// <summary>
         /// 登录界面
         /// </summary>
         public override ILoginView LoginView(DorlaTo.Core.VModel.LoginViewModel vm)
         {
            return  new DorlaTo.Core.View.FrmMeltaToLogin(vm);
         }
     }
}
