/*
 * Shows a "load failed" panel with an icon, two gray labels and a refresh button, and passes
 * refresh button clicks on to subscribers of RefreshClick. The constructor builds the designer
 * layout and sets fonts, then, outside design mode, hooks the resize and click handlers and loads
 * the icon, the button images and white button text. On each resize the panel is centered
 * horizontally and keeps its vertical position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Extension;

namespace DorlaTo.Common.Controls
{
    public partial class ErrorPage : UserControl
    {
        /// <summary>
        /// Raised with this control as sender each time the refresh button is clicked; the
        /// subscriber decides what to reload.
        /// </summary>
        public event EventHandler RefreshClick;

        public ErrorPage()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because the labels and button must already exist to
            // take the new fonts.
            SetFontForControl();
            if (!this.DesignMode)
            {
                // Handlers and image resources are attached only when the control is not in design
                // mode.
                Registor();
                LoadImage();
            }
        }

        private void SetFontForControl()
        {
            label2.Font = FontHelper.Instance.SongTiFont(16f, FontStyle.Regular);
            refreshBtn.Font = FontHelper.Instance.SongTiFont(30f, FontStyle.Regular);
            label1.Font = FontHelper.Instance.SongTiFont(30f, FontStyle.Regular);
        }

        private void Registor()
        {
            this.SizeChanged += new EventHandler(FrmShopError_SizeChanged);
            refreshBtn.Click += new EventHandler(refreshBtn_Click);
        }

        private void UnRegistor()
        {
            this.SizeChanged -= new EventHandler(FrmShopError_SizeChanged);
            refreshBtn.Click -= new EventHandler(refreshBtn_Click);
        }

        private void LoadImage()
        {
            // The designer gives the button black text; these lines switch the text to white for
            // every button state, so it stays white whichever state image is showing.
            iconPic.Image = Res.ImageResource.shop_error_icon;
            refreshBtn.SetImage(t => t.NormalImage, Res.ImageResource.shop_error_refresh);
            refreshBtn.SetImage(t => t.SelectedImage, Res.ImageResource.shop_error_refresh);
            refreshBtn.SetImage(t => t.DownImage, Res.ImageResource.shop_error_refresh);
            refreshBtn.SetImage(t => t.HoverImage, Res.ImageResource.shop_error_refresh);
            refreshBtn.ForeColor = Color.White;
            refreshBtn.NormalFontColor = Color.White;
            refreshBtn.SelectedFontColor = Color.White;
            refreshBtn.DownFontColor = Color.White;
            refreshBtn.HoverFontColor = Color.White;
        }

        private void UnloadImage()
        {
            // Clears the icon and all four state images that LoadImage set.
            iconPic.Image = null;
            refreshBtn.SetImage(t => t.NormalImage, null);
            refreshBtn.SetImage(t => t.SelectedImage, null);
            refreshBtn.SetImage(t => t.DownImage, null);
            refreshBtn.SetImage(t => t.HoverImage, null);
        }

        private void OnRefreshClick()
        {
            // Checks for null because the event has no handler until a caller subscribes.
            if (RefreshClick != null)
                RefreshClick(this, new EventArgs());
        }

        private void FrmShopError_SizeChanged(object sender, EventArgs e)
        {
            // Example: control width 439 and panel width 287 give X = (439 - 287) / 2 = 76, the
            // same X the designer uses.
            panel1.Location = new Point((this.Width - panel1.Width) / 2, panel1.Location.Y);
        }

        private void refreshBtn_Click(object sender, EventArgs e)
        {
            OnRefreshClick();
        }
    }
}
