/*
 * Declares scroll bar selectors and scroll info mask flags whose names and values follow the Win32
 * SB_ and SIF_ constants.
 */
#region Imports

using System.Windows.Forms;

#endregion

namespace DorlaTo.BlackBord.Services
{
    /// <summary>
    /// Scroll bar type
    /// </summary>
    internal enum ScrollBarDirection
    {
        SB_HORZ = 0,
        SB_VERT = 1,
        SB_CTL = 2,
        SB_BOTH = 3
    }

    /// <summary>
    /// Scroll info mask
    /// </summary>
    internal enum ScrollInfoMask
    {
        SIF_RANGE = 0x1,
        SIF_PAGE = 0x2,
        SIF_POS = 0x4,
        SIF_DISABLENOSCROLL = 0x8,
        SIF_TRACKPOS = 0x10,
        /// <summary>
        /// SIF_ALL sums the range, page, position and track flags to 0x17, leaving out
        /// SIF_DISABLENOSCROLL.
        /// </summary>
        SIF_ALL = SIF_RANGE + SIF_PAGE + SIF_POS + SIF_TRACKPOS
    }
}
