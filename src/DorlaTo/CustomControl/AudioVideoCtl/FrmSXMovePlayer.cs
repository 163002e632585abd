using System;
using System.Windows.Forms;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Controls;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.ICore;

namespace DorlaTo.CustomControl.AudioVideoCtl
{
    /// <summary>
    /// 尚学动漫: the cartoon site (the setting "sxmoveUrl") in the embedded browser, one window at
    /// a time. Without the network it shows the error page, whose 刷新 loads the site again.
    /// </summary>
    public class FrmSXMovePlayer : FrmViewBase
    {
        private static FrmSXMovePlayer _Instance = null;
        private IBrowser _browser;
        private readonly ErrorPage _errorPage = new ErrorPage { Dock = DockStyle.Fill };

        /// <summary>
        /// Created on first access, and again after DisposeInstance has cleared the field.
        /// </summary>
        public static FrmSXMovePlayer Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new FrmSXMovePlayer();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// 清除instance
        /// </summary>
        public static void DisposeInstance()
        {
            _Instance = null;
        }

        private FrmSXMovePlayer()
        {
            this.Name = "FrmSXMovePlayer";
            this.Text = "尚学动漫";
            _errorPage.RefreshClick += (s, e) => ShowSite();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _browser = MyApp.BrowserManager.BrowserFactory.CreateBrowser(this.Name);
            _browser.View.Dock = DockStyle.Fill;
            this.Controls.Add(_browser.View);
            this.Controls.Add(_errorPage);
            _browser.Init();
            ShowSite();
        }

        private void ShowSite()
        {
            bool online = MyApp.NetworkContext.CurrentNetworkState == NetworkStatFlag.HasNet;
            _errorPage.Visible = !online;
            (online ? _browser.View : _errorPage).BringToFront();
            if (online)
            {
                _browser.Navigate(new BrowserUri { Scheme = BrowserUriScheme.http, AbsolutePath = ConfigAppSettingsHelper.GetInstance().GetStringValue("sxmoveUrl", "") });
            }
        }
    }
}
