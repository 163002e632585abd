/*
 * Gives the two scroll bar orientations, with Horizontal as 0 and Vertical as 1.
 */
#region Imports

using DorlaTo.BlackBord;
using DorlaTo.BlackBord.Services;

#endregion

namespace DorlaTo.BlackBord.controls
{
    /// <summary>
    /// Scroll bar orientation
    /// </summary>
    public enum ScrollBarOrientation
    {
        Horizontal = 0,
        Vertical = 1
    }
}
