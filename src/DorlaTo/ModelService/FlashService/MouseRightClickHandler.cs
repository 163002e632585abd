/*
 * Declares one event-handler signature for right-click notifications.
 */
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Common;
namespace DorlaTo.ModelService.FlashService
{
    /// <summary>
    /// Handlers receive the sender and a MouseRightClickArgs.
    /// </summary>
    public delegate void MouseRightClickHandler(object sender, MouseRightClickArgs e);
}
