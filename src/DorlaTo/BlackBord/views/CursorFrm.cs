using System.Drawing;
using DorlaTo.Common.Extension;

namespace DorlaTo.BlackBord.views
{
    /// <summary>
    /// The eraser window for the big eraser (174 px, see Shape0).
    /// </summary>
    public class CursorFrm : CursorFrmSmall
    {
        public CursorFrm()
        {
            ClientSize = new Size(174, 174);
            pboxcursor.SetImage(t => t.Image, Common.Res.ImageResource.blackbord_cleararea);
        }
    }

    /// <summary>
    /// The eraser window for the middle eraser (100 px, see Shape0).
    /// </summary>
    public class CursorFrmMiddle : CursorFrmSmall
    {
        public CursorFrmMiddle()
        {
            ClientSize = new Size(100, 100);
            pboxcursor.SetImage(t => t.Image, Common.Res.ImageResource.blackbord_brush_clearareaMiddle);
        }
    }
}
