/*
 * Lists the five scroll bar visual states, numbered 0 to 4 from Normal to Disabled.
 */
#region Imports

using DorlaTo.BlackBord;
using DorlaTo.BlackBord.Services;

#endregion

namespace DorlaTo.BlackBord.controls
{
    /// <summary>
    /// Scroll bar states.
    /// </summary>
    internal enum ScrollBarState
    {
        Normal = 0,
        Hot = 1,
        Active = 2,
        Pressed = 3,
        Disabled = 4
    }
}
