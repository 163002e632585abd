/*
 * Declares enums for corner rounding and for the shop section that UcShowShop opens, which is sent
 * as a lowercase type value.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using DorlaTo.Common.Res;

namespace DorlaTo.Bookshelf
{
    public enum RoundStyle
    {
        None,
        All,
        Left,
        Right,
        Top,
        Bottom
    }

    public enum ShopViewType
    {
        BOOK,
        TASS,
        VIDEO,
        MBOOK,
    }



}
