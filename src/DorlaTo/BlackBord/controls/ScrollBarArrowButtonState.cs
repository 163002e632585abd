/*
 * Lists ten arrow button states, implicitly numbered 0 to 9: five up states, then the same five
 * for the down arrow.
 */
#region Imports

using DorlaTo.BlackBord;
using DorlaTo.BlackBord.Services;

#endregion

namespace DorlaTo.BlackBord.controls
{
    /// <summary>
    /// Arrow button states
    /// </summary>
    internal enum ScrollBarArrowButtonState
    {
        UpNormal,
        UpHot,
        UpActive,
        UpPressed,
        UpDisabled,

        DownNormal,
        DownHot,
        DownActive,
        DownPressed,
        DownDisabled
    }
}
