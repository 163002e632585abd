/*
 * Shows one of three images on a picture box according to the mouse: UpImage at rest, OverImage
 * once the pointer has rested over it, and DownImage while a button is held. The three mouse
 * handlers hooked up in the constructor share the isHover flag, and MouseUp uses it to pick its
 * image.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DorlaTo.Read.Controls.CustomButton
{
    public class PictureButton : PictureBox
    {
        public Image DownImage
        {
            get;
            set;
        }

        public Image OverImage
        {
            get;
            set;
        }

        private Image upImage;

        public Image UpImage
        {
            get { return upImage; }
            set
            {
                // Assigning UpImage also displays it at once, so it is the image shown before any
                // mouse activity.
                upImage = value;
                this.Image = value;
            }
        }

        /// <summary>
        /// Set by MouseHover and cleared by MouseLeave, so on release the button shows the hover
        /// image only if the pointer is still over it.
        /// </summary>
        private bool isHover = false;
        public PictureButton():base()
        {
            // MouseHover fires only after the pointer rests over the control for a moment, not on
            // entry, so OverImage appears with a short delay.
            this.MouseHover += (sender, e) =>
            {
                isHover = true;
                Image = OverImage; 
            };

            this.MouseLeave += (sender, e) => {
                isHover = false;
                Image = UpImage;
            };

            this.MouseDown += (sender, e) => {
               
                Image = DownImage; 
            };

            this.MouseUp += (sender, e) =>
            {
                if (isHover)
                {
                    Image = OverImage;
                }
                else
                {
                    Image = UpImage;
                }
            };
        }
    }
}
