using System.Windows.Forms;

namespace DorlaTo.Teach.Controls
{
    /// <summary>
    /// A see-through layer laid over the whole preview while it is shown, so that mouse moves
    /// reach the preview window instead of the page's objects.
    /// </summary>
    public class UcCourseOverlay : UserControl
    {
        public UcCourseOverlay()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = System.Drawing.Color.Transparent;
        }
    }
}
