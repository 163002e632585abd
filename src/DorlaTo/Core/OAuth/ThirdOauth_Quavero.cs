/*
 * Checks the typed account and password with BranchServerAuth.QuaveroLogin and wraps the outcome
 * in a ThirdOauthResult.
 */
using DorlaTo.Core.VModel;
using DorlaTo.Core.View;

namespace DorlaTo.Core.OAuth
{
     public class ThirdOauth_Quavero : AbstractThirdOauth
     {
         public override ThirdOauthResult CommonAuthe(string account, string password,string ErrorMessage)
         {
             BranchServerAuth branchAuth = new BranchServerAuth();
             // ErrorMessage goes by ref, so text set by the login flows into ThirdErrorMessage.
             // Success also marks ThirdFirst true, and failure drops that text.
             if (branchAuth.QuaveroLogin(account, password, ref ErrorMessage))
             {
                 return new ThirdOauthResult()
                  {
                      ThirdAccount = account,
                      ThirdErrorMessage = ErrorMessage,
                      ThirdFirst = true
                  };
             }
             return new ThirdOauthResult()
                 {
                     ThirdFirst = false
                 };
         }
     }
}
