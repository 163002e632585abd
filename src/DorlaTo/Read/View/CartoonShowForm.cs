/*
 * Plays a page in the embedded browser, inside a fixed-size window centred on its parent. The
 * constructor only keeps the title, address and query. The browser is made in OnLoad, so nothing
 * is created or loaded until the form is first shown; the page then opens over http, with the
 * stored address as its path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Platform.ICore;

namespace DorlaTo.Read.View
{
    /// <summary>
    /// The window that plays a cartoon or game: its page (url, with the query) in the embedded
    /// browser.
    /// </summary>
    public class CartoonShowForm : Form
    {
        private readonly string _url;
        private readonly string _query;
        private IBrowser _browser;

        public CartoonShowForm(string title, string url, string query)
        {
            Name = "CartoonShowForm";
            Text = title;
            _url = url;
            _query = query;
            Size = new Size(1024, 700);
            StartPosition = FormStartPosition.CenterParent;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _browser = MyApp.BrowserManager.BrowserFactory.CreateBrowser(Name);
            _browser.View.Dock = DockStyle.Fill;
            Controls.Add(_browser.View);
            // Init runs only after the view is docked and added, and before Navigate.
            _browser.Init();
            _browser.Navigate(new BrowserUri { Scheme = BrowserUriScheme.http, AbsolutePath = _url, Query = _query });
        }
    }
}
