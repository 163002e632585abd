/*
 * Shows one shop commodity as a list tile: its name, a free badge when the price is zero, a cover
 * frame chosen by commodity type, and a download button. The constructor sets fonts, stores the
 * model, host prefix, shared button and service, fills the controls, then wires events. The cover
 * comes from a local cache file named after COM_ID if one exists, otherwise from the server; after
 * a successful server load the image is fetched again and written to that cache. Clicks raise
 * DownloadClick or NavToBookEvent carrying COM_ID, and disposal drops references, images and
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.ModelService.Service;
using DorlaTo.Model.ServerModel;
using System.IO;
using DorlaTo.Common;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;
using System.Drawing;

namespace DorlaTo.Shop.Control
{
    public partial class BookGuanLianItem : UserControl
    {
        public BookGuanLianItem(ShopCommidityDetailModel shopCommidityDetailModel ,string hosthttp, PictureButton btntype, ShopService service)
        {
            // The designer controls must exist before fonts, text and images are assigned to them
            // in the following calls.
            InitializeComponent();
            SetFontForControl();
            _service = service; _btntype = btntype;
            _clientShopHelper = new ClientShopHelper();
            _shopCommidityDetailModel = shopCommidityDetailModel;
            _hosthttp = hosthttp;
            Initialicontrol();
            RegisterEvents();
        }

        private void SetFontForControl()
        {
            this.lblbookname.Font = FontHelper.Instance.SongTiFont(16F);
            this.pboxbtnDown.Font = FontHelper.Instance.SongTiFont(16F);
        }

        private PictureButton _btntype = null;
        private ShopCommidityDetailModel _shopCommidityDetailModel = null;
        private String _hosthttp = "";
        private ShopService _service = null;
        private ClientShopHelper _clientShopHelper = null;

        /// <summary>
        /// Public, so it can be called again to refresh the tile; with a null model the controls
        /// keep their designer state. A PRICE of exactly 0 shows the free badge, and any other
        /// value hides it.
        /// </summary>
        public void Initialicontrol()
        {
            if (_shopCommidityDetailModel != null)
            {
                this.lblbookname.Text = _shopCommidityDetailModel.COM_NAME;
                if (_shopCommidityDetailModel.PRICE == 0)
                    pboxFree.Visible = true;
                else
                    pboxFree.Visible = false;
                InitialImage();
            }
        }

        /// <summary>
        /// Needs a non-null model, which its only caller checks first. The "电子教辅" and "视频课堂"
        /// branches resize the shadow panel and move the cover inside it. The last branch restores
        /// the designer's panel size (103 by 145) and badge position (105, 18) but leaves the
        /// cover's position and size as they are.
        /// </summary>
        private void InitialImage()
        {
            if (_shopCommidityDetailModel.COM_TYPE_NAME == "电子教辅")
            {
                this.pnlBoxBG.Size = new Size(106, 147);
                this.pboxbookTitle.Location = new Point(1, 0);
                this.pboxbookTitle.Size = new System.Drawing.Size(102, 147);
                this.pboxFree.Location = new System.Drawing.Point(106, 18);
                this.pnlBoxBG.SetImage(t => t.BackgroundImage, ImageResource.shop_cover_shadow_tass);
            }
            else if (_shopCommidityDetailModel.COM_TYPE_NAME == "视频课堂")
            {
                this.pnlBoxBG.Size = new Size(107, 149);
                this.pboxbookTitle.Location = new Point(4, 6);
                this.pboxFree.Location = new System.Drawing.Point(105, 19);
                this.pnlBoxBG.SetImage(t => t.BackgroundImage, ImageResource.shop_cover_shadow_video);
            }
            else
            {
                this.pnlBoxBG.Size = new Size(103, 145);
                this.pboxFree.Location = new System.Drawing.Point(105, 18);
                this.pnlBoxBG.SetImage(t => t.BackgroundImage, ImageResource.shop_cover_shadow_book);
            }
            // The cache file name is CachePath joined directly to COM_ID and ".png", so COM_ID 42
            // gives CachePath + "42.png". Without it, the cover loads from _hosthttp +
            // "shop/picget.anys?id=42", so _hosthttp must end with a slash.
            if (!File.Exists(_clientShopHelper.CachePath + _shopCommidityDetailModel.COM_ID + ".png"))
                this.pboxbookTitle.ImageLocation = String.Format("{0}shop/picget.anys?id={1}", _hosthttp, _shopCommidityDetailModel.COM_ID);
            else
            {
                this.pboxbookTitle.Image = Image.FromFile(_clientShopHelper.CachePath + _shopCommidityDetailModel.COM_ID + ".png");
            }
            this.pboxbtnDown.SetImage(t => t.DownImage, ImageResource.shop_download_down);
            this.pboxbtnDown.SetImage(t => t.NormalImage, ImageResource.shop_download_up);
            this.pboxbtnDown.SetImage(t => t.HoverImage, ImageResource.shop_download_up);
            this.pboxbtnDown.SetImage(t => t.SelectedImage, ImageResource.shop_download_up);
            this.pboxFree.SetImage(t => t.Image, ImageResource.shop_free_up);
        }

        /// <summary>
        /// Clears only the panel background and the four button states; the cover and the free
        /// badge images are not touched here.
        /// </summary>
        private void DisposeImage() 
        {
            this.pnlBoxBG.SetImage(t => t.BackgroundImage, null);
            this.pboxbtnDown.SetImage(t => t.DownImage, null);
            this.pboxbtnDown.SetImage(t => t.NormalImage, null);
            this.pboxbtnDown.SetImage(t => t.HoverImage, null);
            this.pboxbtnDown.SetImage(t => t.SelectedImage, null);
        }

        public event EventHandler<DownloadArg> DownloadClick = null;

        /// <summary>
        /// Nothing happens when no handler is attached; the argument carries only the commodity's
        /// COM_ID.
        /// </summary>
        private void OnDownloadClick()
        {
            if (DownloadClick != null)
                DownloadClick(this, new DownloadArg(_shopCommidityDetailModel.COM_ID));
        }

        public event EventHandler<NavBookPageEventArg> NavToBookEvent = null;
        protected virtual void OnNavToBookEvent()
        {
            if (NavToBookEvent != null)
                NavToBookEvent(this, new NavBookPageEventArg(_shopCommidityDetailModel.COM_ID));
        }

        private void RegisterEvents()
        {
            this.pboxbtnDown.Click += new EventHandler(pboxbtnDown_Click);
            this.Click += new EventHandler(BookGuanLianItem_Click);
            this.pboxbookTitle.Click += new EventHandler(pboxbookTitle_Click);
            this.Disposed += new EventHandler(DorlaToDetailPanel_Disposed);
            this.pboxbookTitle.LoadCompleted += pboxbookTitle_LoadCompleted;
        }

        /// <summary>
        /// A failed or cancelled load writes nothing. The cache check stops a second save once the
        /// file exists.
        /// </summary>
        void pboxbookTitle_LoadCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Error != null || e.Cancelled)
                return;
            if (!File.Exists(_clientShopHelper.CachePath + _shopCommidityDetailModel.COM_ID + ".png"))
                SaveImageToLocal();
        }

        /// <summary>
        /// Downloads the same URL a second time instead of reusing the image already shown. CopyTo
        /// leaves the stream position at its end, so the Seek back to 0 is needed before the image
        /// is decoded.
        /// </summary>
        private void SaveImageToLocal()
        {
            MemoryStream m = new MemoryStream();
            using (System.Net.WebResponse response = System.Net.WebRequest.Create(String.Format("{0}shop/picget.anys?id={1}", _hosthttp, _shopCommidityDetailModel.COM_ID)).GetResponse())
                response.GetResponseStream().CopyTo(m);
            m.Seek(0, SeekOrigin.Begin);
            Bitmap returnmap = this.FromStream(m);
            _clientShopHelper.SavelocalCache(returnmap,_shopCommidityDetailModel.COM_ID);
        }

        /// <summary>
        /// Image.FromStream needs its stream for as long as the image lives. Drawing onto a new
        /// bitmap of the same width and height gives a copy that does not depend on the stream, so
        /// the decoded source can be disposed right away.
        /// </summary>
        public System.Drawing.Bitmap FromStream(Stream stream)
        {
            System.Drawing.Image image = System.Drawing.Image.FromStream(stream);
            System.Drawing.Bitmap returnmap = new System.Drawing.Bitmap(image.Width, image.Height);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(returnmap);
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, image.Width, image.Height);
            g.DrawImage(image, rect, rect, System.Drawing.GraphicsUnit.Pixel);
            image.Dispose();
            return returnmap;
        }

        void pboxbookTitle_Click(object sender, EventArgs e)
        {
            OnNavToBookEvent();
        }

        /// <summary>
        /// A click on the tile's own background only marks the shared button as selected; it raises
        /// no event.
        /// </summary>
        void BookGuanLianItem_Click(object sender, EventArgs e)
        {
            _btntype.Selected = true;
        }

        /// <summary>
        /// Runs once on Disposed: it drops the references, clears the images and removes every
        /// handler added in RegisterEvents, including this one.
        /// </summary>
        void DorlaToDetailPanel_Disposed(object sender, EventArgs e)
        {
            _shopCommidityDetailModel = null;
            _btntype = null;
            _service = null;
            _clientShopHelper = null;
            DisposeImage();
            UnRegisterEvents();
        }

        /// <summary>
        /// The shared button is selected before DownloadClick is raised, so handlers already see it
        /// as selected.
        /// </summary>
        void pboxbtnDown_Click(object sender, EventArgs e)
        {
            _btntype.Selected = true;
            OnDownloadClick();
        }

        /// <summary>
        /// Removing a new delegate works because delegates with the same target and method compare
        /// equal.
        /// </summary>
        private void UnRegisterEvents()
        {
            this.pboxbookTitle.Click -= new EventHandler(pboxbookTitle_Click);
            this.pboxbtnDown.Click -= new EventHandler(pboxbtnDown_Click);
            this.Disposed -= new EventHandler(DorlaToDetailPanel_Disposed);
            this.Click -= new EventHandler(BookGuanLianItem_Click);
            this.pboxbookTitle.LoadCompleted -= pboxbookTitle_LoadCompleted;
        }
    }
}
