/*
 * Groups a FlashCtrl and a name string into one value type.
 */
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Common;
namespace DorlaTo.ModelService.FlashService
{
    public struct Params
    {
        public FlashCtrl player;
        public string playername;
    }
}
