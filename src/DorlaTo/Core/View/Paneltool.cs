using System.Windows.Forms;

namespace DorlaTo.Core.View
{
    /// <summary>
    /// The content panel of the tool dialogs: a panel that draws its background picture double
    /// buffered, so the buttons on it don't flicker.
    /// </summary>
    public class Paneltool : Panel
    {
        public Paneltool()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }
    }
}
