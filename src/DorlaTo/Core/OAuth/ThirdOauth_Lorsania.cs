/*
 * Builds login results for a user already validated through OauthAPIHelper.Instance. It uses that
 * helper's stored user name in place of the typed credentials and shows FrmMeltaToLogin as the
 * login window.
 */
using DorlaTo.Core.VModel;
using DorlaTo.Core.View;

namespace DorlaTo.Core.OAuth
{
     public class ThirdOauth_Lorsania : AbstractThirdOauth
     {
         /// <summary>
         /// Ignores account and password. On success, ThirdAccount comes from userbasic.UserName
         /// and ThirdPassword is a fixed string. On failure, the result carries only ThirdFirst
         /// false, with no account.
         /// </summary>
         public override ThirdOauthResult CommonAuthe(string account, string password,string ErrorMessage)
         {

             if (OauthAPIHelper.Instance._IsSuccess)
             {

                 string ErrorMessage1 = "";
                 // The helper's own error text wins. The caller's ErrorMessage is used only when
                 // the helper's text is null or empty.
                 if (string.IsNullOrEmpty(OauthAPIHelper.Instance.ErrorMessage))
                 {
                     ErrorMessage1 = ErrorMessage;
                 }
                 else
                 {
                     ErrorMessage1 = OauthAPIHelper.Instance.ErrorMessage;
                 }
                
                 return new ThirdOauthResult()
                  {
                      ThirdAccount = OauthAPIHelper.Instance.userbasic.UserName,
                      ThirdPassword = "00000",
                      ThirdFirst = false,
                      ThirdErrorMessage = ErrorMessage1
                  };
             }
             return new ThirdOauthResult()
                 {
                     ThirdFirst = false
                 };
         }
         /// <summary>
         /// Always reports Result false. Account is read from OauthAPIHelper.Instance.userbasic, so
         /// userbasic must be set before this is called or the read throws.
         /// </summary>
         public override PrepareOauthResult PrepareAuth(string account, string password)
         {
               return new PrepareOauthResult()
                 {
                      Account = OauthAPIHelper.Instance.userbasic.UserName,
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
