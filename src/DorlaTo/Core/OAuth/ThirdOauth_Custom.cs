/*
 * ThirdOauth_Custom overrides nothing, so it runs exactly as AbstractThirdOauth does.
 */
using DorlaTo.Core;
using DorlaTo.Common.Global;
using DorlaTo.Core.VModel;
using System.Windows.Forms;
using DorlaTo.ModelService;
using DorlaTo.Common;
using DorlaTo.Core.View;

namespace DorlaTo.Core.OAuth
{
    public class ThirdOauth_Custom : AbstractThirdOauth
    {
    }
}
