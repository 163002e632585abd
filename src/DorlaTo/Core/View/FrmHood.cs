using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Core.View
{
    /// <summary>
    /// The hood of the main window: a see-through frame over the working area that Form715 shows
    /// while its title is dragged to the top edge of the screen, as a preview of maximizing.
    /// </summary>
    public class FrmHood : Form
    {
        public FrmHood()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            BackColor = Color.White;
            Opacity = 0.3;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Size = new Size(area.Width - 4, area.Height - 4);
        }

        /// <summary>The hood never takes the focus from the window being dragged.</summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }
}
