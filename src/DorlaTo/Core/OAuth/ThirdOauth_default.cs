/*
 * ThirdOauth_default is the fallback handler. Its only change is in SetWebRequestParam, where it
 * adds the account as the request's symbol parameter and does not add the password itself.
 */
using DorlaTo.Common.Global;
using DorlaTo.Core.VModel;
using System.Windows.Forms;
using DorlaTo.Platform.Core.App;
using DorlaTo.ModelService;
using DorlaTo.Core.View;
using DorlaTo.Common;
using DorlaTo.Platform.Core;

namespace DorlaTo.Core.OAuth
{
    public class ThirdOauth_default : AbstractThirdOauth
    {
        public override void SetWebRequestParam(string account, string password,WebRequest request)
        {
            request.AddWebParam("symbol", account);
        }
    }
}
