using System.Windows.Forms;

namespace DorlaTo.Teach.Controls
{
    /// <summary>
    /// The preview's place for the preview tools of its objects: it lies hidden on the preview
    /// window and goes with it.
    /// </summary>
    public class UcPreviewToolWindow : UserControl
    {
        public UcPreviewToolWindow(Form owner)
        {
            Visible = false;
            if (owner != null && !owner.IsDisposed)
            {
                owner.Controls.Add(this);
            }
        }
    }
}
