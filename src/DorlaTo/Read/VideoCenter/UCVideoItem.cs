/*
 * Shows one video as a clickable tile. The constructor sets fonts, fits the title into two label
 * lines with an ellipsis, and loads the tile images. Hovering the background panel, the title
 * label or the mark picture swaps the background and shows the full title in a tooltip. Clicking
 * the panel or the title passes the video id, title, current user details and network state to the
 * shared player window and shows it. Disposal clears the images and detaches the panel handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Global;
using DorlaTo.Common.Res;
using DorlaTo.CustomControl.AudioVideoCtl;
using DorlaTo.Define;
using DorlaTo.Platform.Core.App;
using log4net;

namespace DorlaTo.Read.VideoCenter
{
    public partial class UCVideoItem : UserControl
    {
        #region 字段
        private ILog _logger = LogManager.GetLogger("moduleAppStart");

        private Bitmap _upvideo;//视频的背景图片
       
        private string allname = null;//名称
        private string _VideoID = null;
        public int currenttimePlay = 0;
        /// <summary>
        /// These are public so code outside the tile can reach them; the designer creates the mark
        /// and the time overlay hidden.
        /// </summary>
        public PictureBox pboxMark;
        public Panel pnlCurrentTime;
        public Label lblCurrentTime;
        private string[] SheShouOpensVideo = new string[] {"wmv","flv","swf"};

        #endregion

        public UCVideoItem(string titlename,string videoid)
        {
            InitializeComponent();

            SetFontForControl();
            string name = null;
            name = titlename;
            allname = name;
     
            _VideoID = videoid;
            //设定播放视频的Title
            SetTitleText();
            InitialImage();
            this.Disposed += new EventHandler(UCCell_Disposed);
        }

        private void SetFontForControl()
        {
            lblname.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
            lblCurrentTime.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
        }

        private void SetTitleText()
        {
            // The cut is estimated by assuming every character has the same width. With the
            // designer width of 157 the limit is 2*157-12 = 302 pixels. A 40-character title
            // measuring 560 pixels gives mm = 40/560*302 ≈ 21.6, which rounds to 22, so the label
            // shows the first 21 characters followed by "...".
            SizeF ff = this.CreateGraphics().MeasureString(allname, lblname.Font);
            int ss = (int)ff.Width;
            if (ss > lblname.Width * 2 -12)
            {
                int mm = Convert.ToInt32(allname.Length * 1.0f / ss * 1.0f * (lblname.Width * 2 - 12));
                if (mm > 0)
                {
                    lblname.Text = string.Format("{0}...", allname.Substring(0, (mm - 1)));
                }
            }
            else
                lblname.Text = allname;
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pictureBox1.SetImage(t => t.BackgroundImage, new Bitmap(ImageResource.bookshelf_MicroCTeacher_vidomainbg_up));
            toolTip1.Hide(this);
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            pictureBox1.SetImage(t => t.BackgroundImage, new Bitmap(ImageResource.bookshelf_MicroCTeacher_vidomainbg_down));
            // The tooltip is placed using the grandparent's Y position, so the tile must sit at
            // least two levels below another control.
            int height = this.Parent.Parent.Location.Y;
            toolTip1.Show(allname.ToString(), this, new Point(this.Location.X + 10, height + this.Height / 2));
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
                // The player is a shared singleton, so each click reloads that one window with
                // this video rather than opening a new one.
                FrmBDWXNewPlayer.Instance.LoadUrl(_VideoID, allname, GlobalVariant.Instance.User.name,GlobalVariant.Instance.User.id, GlobalVariant.Instance.User.org_name, (int)MyApp.NetworkContext.CurrentNetworkState);
                FrmBDWXNewPlayer.Instance.Show();
                FrmBDWXNewPlayer.Instance.RefreshEvent += new EventHandler(Instance_RefreshEvent);
                FrmBDWXNewPlayer.Instance.Activate(); 
        }

        void Instance_RefreshEvent(object sender, EventArgs e)
        {
            // On refresh the player's network status is set to the current state.
            FrmBDWXNewPlayer.Instance._netstatus = (int)MyApp.NetworkContext.CurrentNetworkState;
        }

        private void InitialImage()
        {
            pboxMark.SetImage(t => t.Image, new Bitmap(ImageResource.bookshelf_MicroCTeacher_mark));
            pictureBox1.SetImage(t => t.BackgroundImage, new Bitmap(ImageResource.bookshelf_MicroCTeacher_vidomainbg_up));
            _upvideo = ImageResource.bookshelf_MicroCTeacher_vidobg;
        }

        private void DisposeImage()
        {
            pboxMark.SetImage(t => t.Image, null);
            pictureBox1.SetImage(t => t.BackgroundImage, null);
            _upvideo = null;

        }

        #region private function
        private void UnRegisterEvents()
        {
            pictureBox1.Click -= new EventHandler(pictureBox1_Click);
            pictureBox1.MouseEnter -= new EventHandler(pictureBox1_MouseEnter);
            pictureBox1.MouseLeave -= new EventHandler(pictureBox1_MouseLeave);
            this.Disposed -= new EventHandler(UCCell_Disposed);
        }
        #endregion
        #region EventHandler
        private void UCCell_Disposed(object sender, EventArgs e)
        {

            DisposeImage();
            UnRegisterEvents();
        }
        #endregion
    }
}
