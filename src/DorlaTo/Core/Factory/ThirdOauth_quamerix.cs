/*
 * Wraps the outcome of BranchServerAuth.quamerixAuthlogin in a ThirdOauthResult, so this login
 * fits the AbstractThirdOauth contract.
 */
using DorlaTo.Core.OAuth;
using DorlaTo.Core.VModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Model.ServerModel;

namespace DorlaTo.Core.Factory
{
    public class ThirdOauth_quamerix : AbstractThirdOauth
    {
        public override ThirdOauthResult CommonAuthe(string account, string password, string ErrorMessage)
        {
            BranchServerAuth newAuth = new BranchServerAuth();
            // The login call may rewrite account and ErrorMessage through ref; only these local
            // copies change, since both arrive here by value.
            if (newAuth.quamerixAuthlogin(ref account, password, ref ErrorMessage))
            {
                return new ThirdOauthResult()
                {
                    ThirdAccount = account,
                    ThirdErrorMessage = ErrorMessage,
                    ThirdFirst = true
                };
            }
            else
            {
                // On failure any message the login call wrote is not copied into the result.
                return new ThirdOauthResult() { ThirdAccount = account, ThirdFirst = false };
            }

        }
    }
}
