using System.Drawing;
using DorlaTo.Read.VideoCenter;

namespace DorlaTo.Read
{
    /// <summary>
    /// The reader's tool window frame (icon, title, close button, drag by the title): the video
    /// centre's FrmVideoBase under the name the reader's windows use.
    /// </summary>
    public class FrmReadBase : FrmVideoBase
    {
        public FrmReadBase()
        {
        }

        public FrmReadBase(Image icon = null, string label = null)
            : base(icon, label)
        {
        }
    }
}
