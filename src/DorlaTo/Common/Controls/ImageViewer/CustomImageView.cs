/*
 * Shows one image file in an ImageBox that fills the control, above a bottom strip whose three
 * buttons stay centered. Setting ImagePath loads the file as an in-memory bitmap copy. All three
 * buttons share one click handler that switches on each button's Tag: "auto" fits the image to the
 * box, "fact" shows it at 100 percent zoom, and "other" raises EventViewImage with the current
 * path. Button images are assigned only at run time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Res;

namespace DorlaTo.Common.Controls.ImageViewer
{
    public partial class CustomImageView : UserControl
    {
        private string _imgpath;
        
        public event Action<string> EventViewImage;

        public string ImagePath
        {
            get
            {
                return _imgpath;
            }

            set
            {
                // A null value is ignored and keeps the previous path and image; any other value,
                // even the same path, reloads the file.
                if (value != null)
                {
                    _imgpath = value;

                    this.LoadImage();
                }
            }
        }

        public CustomImageView()
        {
            InitializeComponent();

            this.initImg();
            this.Resize+=new EventHandler(CustomImageView_Resize);
            this.panel1.Paint += new PaintEventHandler(panel1_Paint);
        }

        void panel1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(new Pen(Color.FromArgb(137, 213, 247)), new Point(1, 1), new Point(this.panel1.Width, 1)); 
        }

        private void CustomImageView_Resize(object sender, EventArgs e)
        {
            // Recenters the strip on every resize; width 662 and strip width 169 give x = 493 / 2
            // = 246 with integer division.
            pnlcenter.Location = new Point((this.Width -  pnlcenter.Width) / 2, pnlcenter.Location.Y);
        }

        private void initImg()
        {
            // In the designer the buttons keep the null images set in InitializeComponent.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            this.btnactualsize.DownImage = ImageResource.read_imageview_Actualsize_down;
            this.btnactualsize.HoverImage = ImageResource.read_imageview_Actualsize_over;
            this.btnactualsize.NormalImage = ImageResource.read_imageview_Actualsize;
            this.btnactualsize.SelectedImage = ImageResource.read_imageview_Actualsize_down;
            
            this.btnfull.DownImage = ImageResource.read_imageview_full_down;
            this.btnfull.HoverImage = ImageResource.read_imageview_full_over;
            this.btnfull.NormalImage = ImageResource.read_imageview_full;
            this.btnfull.SelectedImage = ImageResource.read_imageview_full_down;
            
            this.btnclose.DownImage = ImageResource.read_imageview_Plugopen_down;
            this.btnclose.HoverImage = ImageResource.read_imageview_Plugopen_over;
            this.btnclose.NormalImage = ImageResource.read_imageview_Plugopen;
            this.btnclose.SelectedImage = ImageResource.read_imageview_Plugopen_down;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Button a = sender as Button;

            // The Tag strings come from the designer file; any other Tag falls through and does
            // nothing.
            switch (a.Tag.ToString())
            {
                case "auto":

                    this.imageBox.SizeToFit = true;
                    this.imageBox.Zoom = 100;
                    
                    break;
                
                case "fact":

                    this.imageBox.SizeToFit = false;
                    this.imageBox.Zoom = 100;
                    
                    break;

                case "other":
                    
                    // The path is null until ImagePath has been set.
                    if(EventViewImage!=null)EventViewImage(_imgpath);

                    break;
            }
        }

        //加载图片
        private void LoadImage()
        {
            // Image.FromFile keeps the file locked while the image lives, so it is copied and
            // disposed at once. A failure here throws out of the ImagePath setter after the path
            // has been stored.
            Image img = Image.FromFile(_imgpath);
            Bitmap tp = new Bitmap(img);

            img.Dispose();

            imageBox.Image = tp;
        }
    }
}
