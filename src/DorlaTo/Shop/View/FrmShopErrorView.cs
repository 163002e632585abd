/*
 * Shows a connection-failure screen with an icon, two message labels and a refresh button, and
 * raises RefreshClick when the button is clicked. The constructor builds the controls and sets
 * fonts. Outside design mode it also attaches the SizeChanged and Click handlers and loads the
 * images. The designer's Dispose reverses both steps through UnRegistor and UnloadImage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DorlaTo.Common;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;

namespace DorlaTo.Shop.View
{
		public partial class FrmShopErrorView : FrmViewBase
    {
        public event EventHandler RefreshClick;
        
        public FrmShopErrorView()
        {
            InitializeComponent();

            SetFontForControl();

            if (!DesignMode)
            {
                // 注册控件事件
                Registor();
                // 载入图片资源
                LoadImage();
            }
        }

        //给控件设置自定义字体
        private void SetFontForControl()
        {
            // Sizes are passed to FontHelper's SongTiFont; the headline label and the button share
            // the larger size.
            label2.Font = FontHelper.Instance.SongTiFont(16, FontStyle.Regular);
            label1.Font = FontHelper.Instance.SongTiFont(30, FontStyle.Regular);
            refreshBtn.Font = FontHelper.Instance.SongTiFont(30, FontStyle.Regular);
        }

        // 注册控件事件
        private void Registor()
        {
            this.SizeChanged += new EventHandler(FrmShopError_SizeChanged);
            // A click passes through refreshBtn_Click to OnRefreshClick, which raises the public
            // event.
            this.refreshBtn.Click += new EventHandler(refreshBtn_Click);
        }

        // 注销控件事件
        private void UnRegistor()
        {
            this.SizeChanged -= new EventHandler(FrmShopError_SizeChanged);
            // Removing a new delegate for the same method detaches the one added in Registor,
            // because delegates compare by target and method.
            this.refreshBtn.Click -= refreshBtn_Click;
        }

        // 载入图片资源
        private void LoadImage()
        {
            iconPic.Image = ImageResource.shop_error_icon;

            // The same image is set for all four button states, so the button looks the same when
            // normal, selected, pressed or hovered.
            refreshBtn.SetImage(t => t.NormalImage, ImageResource.shop_error_refresh);
            refreshBtn.SetImage(t => t.SelectedImage, ImageResource.shop_error_refresh);
            refreshBtn.SetImage(t => t.DownImage, ImageResource.shop_error_refresh);
            refreshBtn.SetImage(t => t.HoverImage, ImageResource.shop_error_refresh);
            // White text replaces the black font colours set in the designer.
            refreshBtn.ForeColor = Color.White;
            refreshBtn.NormalFontColor = Color.White;
            refreshBtn.SelectedFontColor = Color.White;
            refreshBtn.DownFontColor = Color.White;
            refreshBtn.HoverFontColor = Color.White;

        }

        // 卸载图片资源
        private void UnloadImage()
        {
            iconPic.Image = null;

            refreshBtn.SetImage(t => t.NormalImage, null);
            refreshBtn.SetImage(t => t.SelectedImage, null);
            refreshBtn.SetImage(t => t.DownImage, null);
            refreshBtn.SetImage(t => t.HoverImage, null);
        }

        private void OnRefreshClick()
        {
            // The event is null when nothing has subscribed, and then a click does nothing.
            if (RefreshClick != null)
                RefreshClick(this, new EventArgs());
        }

        private void FrmShopError_SizeChanged(object sender, EventArgs e)
        {
            // Centres panel1 horizontally and keeps its vertical position; for example, a width of
            // 970 and a panel of 287 give x = (970 - 287) / 2 = 341 by integer division.
            panel1.Location = new Point((this.Width - panel1.Width) / 2, panel1.Location.Y);
        }
        #region 事件处理

        private void refreshBtn_Click(object sender, EventArgs e)
        {
            OnRefreshClick();
        }


        #endregion
    }
}
