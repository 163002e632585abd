/*
 * Shows one resource as a picture above a caption, and turns a click anywhere on it into a single
 * OnResourceClick event. NormalImage and Title read and write the child picture box and label
 * directly, so the control keeps no copy of either value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// 资源条目
    /// </summary>
    public partial class ResourceItem : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raised with the ResourceItem itself as sender and empty args, whichever of its three
        /// surfaces was clicked.
        /// </summary>
        public event EventHandler<EventArgs> OnResourceClick;

        public Image NormalImage
        {
            set 
            {
                pictureResourceLogo.Image = value;
            }
            get
            {
                return pictureResourceLogo.Image;
            }
        }

        public string Title
        {
            set
            {
                lblResourceName.Text = value;
            }
            get
            {
                return lblResourceName.Text;
            }
        }

        public ResourceItem()
        {
            InitializeComponent();
            Color tempColor;
            // The chained assignment makes the label, the picture box and the control itself
            // transparent, so the parent's background shows behind the white caption.
            lblResourceName.BackColor = pictureResourceLogo.BackColor = this.BackColor = tempColor = Color.Transparent;
            lblResourceName.ForeColor = Color.White;

            // A click on a child control does not raise the parent's Click, so the picture and
            // label are wired to the same handler. Without this, clicking the image would raise
            // nothing.
            this.Click += new EventHandler(ResourceItem_Click);
            pictureResourceLogo.Click += new EventHandler(ResourceItem_Click);
            lblResourceName.Click += new EventHandler(ResourceItem_Click);
            this.MouseEnter += new EventHandler(ResourceItem_MouseEnter);
            pictureResourceLogo.MouseEnter += new EventHandler(ResourceItem_MouseEnter);
            lblResourceName.MouseEnter += new EventHandler(ResourceItem_MouseEnter);
            this.MouseLeave += new EventHandler(ResourceItem_MouseLeave);
            pictureResourceLogo.MouseLeave += new EventHandler(ResourceItem_MouseLeave);
            lblResourceName.MouseLeave += new EventHandler(ResourceItem_MouseLeave);
        }

        private void ResourceItem_Click(object sender, System.EventArgs e)
        {
            // The event is null when nobody has subscribed.
            if (this.OnResourceClick != null)
            {
                this.OnResourceClick(this, EventArgs.Empty);
            }
        }

        private void ResourceItem_MouseEnter(object sender, System.EventArgs e)
        {
        }

        private void ResourceItem_MouseLeave(object sender, System.EventArgs e)
        {
        }
    }
}
