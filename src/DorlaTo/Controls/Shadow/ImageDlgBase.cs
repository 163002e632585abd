using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Controls.Shadow
{
    /// <summary>
    /// Base of the blackboard's pop-up pickers: a borderless window drawn with the picture in
    /// DlgBgImg.
    /// </summary>
    public class ImageDlgBase : Form
    {
        private Image _dlgBgImg;

        public ImageDlgBase()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackgroundImageLayout = ImageLayout.Stretch;
        }

        /// <summary>
        /// The window's background picture.
        /// </summary>
        public Image DlgBgImg
        {
            get { return _dlgBgImg; }
            set
            {
                _dlgBgImg = value;
                BackgroundImage = value;
            }
        }
    }
}
