using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Read.View
{
    /// <summary>
    /// The nearly clear borderless window the multimedia reader keeps over its page (owned by the
    /// reader: it moves, hides and closes with it).
    /// </summary>
    public class FrmOpacity : Form
    {
        public FrmOpacity()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.White;
            Opacity = 0.01;
        }
    }
}
