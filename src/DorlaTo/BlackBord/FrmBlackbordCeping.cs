using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace DorlaTo.BlackBord
{
    /// <summary>
    /// The blackboard opened by the courseware editor for a handwritten insert: the board
    /// without its own window frame logic, and GetImageBytes gives what was written as a JPEG.
    /// </summary>
    public class FrmBlackbordCeping : FrmBlackbord
    {
        /// <summary>
        /// True when the board is opened for an insert (the editor waits for its picture).
        /// </summary>
        public bool IsInsert { get; private set; }

        public FrmBlackbordCeping(bool isInsert)
        {
            IsInsert = isInsert;
            ShowInTaskbar = !isInsert;
        }

        /// <summary>
        /// The board as it stands, as JPEG bytes; null once the window is gone.
        /// </summary>
        public byte[] GetImageBytes()
        {
            if (IsDisposed || ClientSize.Width <= 0 || ClientSize.Height <= 0)
            {
                return null;
            }
            using (Bitmap bmp = new Bitmap(ClientSize.Width, ClientSize.Height))
            using (MemoryStream ms = new MemoryStream())
            {
                DrawToBitmap(bmp, new Rectangle(Point.Empty, ClientSize));
                bmp.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }
    }
}
