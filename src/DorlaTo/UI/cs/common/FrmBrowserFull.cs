/*
 * Hosts a browser control that fills the content panel of a maximized window and shows web pages
 * in it. The constructor creates and initializes the browser, registers a name-to-factory map of
 * pages, and hooks Load and Disposed; Load then runs the style callback stored by SetStlye.
 * ShowPage(IWebPage) and GoToPage set the shared Page, taking a fresh instance from the map when
 * the name is registered, and load it. Closing detaches and disposes the browser; disposal unloads
 * the page, clears the map and nulls Browser, Page and _webBrowser.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Extension;
using DorlaTo.CustomControl.Controls.CommonBaseDlg;
using DorlaTo.ICore.UI;
using System.Collections.Generic;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using DorlaTo.UI.cs.appCenter;
using DorlaTo.Platform.Core.Browser;
using System.Runtime.InteropServices;

namespace DorlaTo.UI.cs.common
{
    public partial class FrmBrowserFull : FrmCloudWin, IBrowserDialogUI, IWebForm
    {
        private log4net.ILog _logger = log4net.LogManager.GetLogger("ui");
        /// <summary>
        /// The browser's View, kept so it can be removed from pnlContent on closing and on
        /// disposal.
        /// </summary>
        private Control _webBrowser;
        /// <summary>
        /// Style callback set by SetStlye; it is invoked with this form once, from the Load
        /// handler.
        /// </summary>
        private Action<Form> _cssAction;
        /// <summary>
        /// Page name to factory; stays null until InitializeWebPage runs, and while null GoToPage
        /// does nothing.
        /// </summary>
        private Dictionary<String, Func<IWebPage>> _pages = null;

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// Read when the window handle is created; ORs one extra style bit into the base
        /// parameters.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style |= 0x20000; // <--- use 0x20000
                return cp;
            }
        }

        public FrmBrowserFull()
        {
            this.InitializeComponent();
            // Caps the size at the primary screen's working area, so maximizing fills the screen
            // minus taskbars.
            this.MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;
            this.pnlTitle.BackColor =ColorTranslator.FromHtml("#474246");
            this.Icon = System.Drawing.Icon.FromHandle(DorlaTo.Common.Res.ImageResource.core_setup_logo.GetHicon());
            SetPoint();
            // Runs after InitializeComponent because it adds the browser view to pnlContent.
            InitializeBrowser();
            InitializeWebPage();
            AddEvent();
            FormClosing += FrmBrowserFull_FormClosing;
        }

        void FrmBrowserFull_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (OnClose != null)
            {
                OnClose.Invoke();
            }
        }

        /// <summary>
        /// Unloads the current page before the base class closes the window; ClosePage ignores a
        /// null Page.
        /// </summary>
        public override void CloseWin()
        {
            ClosePage(Page);
            
            base.CloseWin();
        }

        public event Action OnClose;




        private void SetPoint()
        {
            Location = new Point(0, 0);
        }
        /// <summary>
        /// Detaches the browser view and disposes the browser before the base closing logic runs.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (null != _webBrowser)
            {
                this.pnlContent.Controls.Remove(_webBrowser);
            }

            if (null != Browser)
            {
                this.Controls.Remove(Browser.View);
                Browser.Dispose();
            }



            base.OnClosing(e);
        }

        private void InitializeWebPage()
        {
            if (null == _pages)
            {
                _pages = new Dictionary<string, Func<IWebPage>>();
                // Only one name is registered; its factory builds an AppCenterWebPage owned by
                // this form.
                _pages.Add("应用中心", () => { return this.CreateWebPage<AppCenterWebPage>(); });
            }
        }

        /// <summary>
        /// Each call yields a new page owned by this form, and also brings the form forward and
        /// gives it focus.
        /// </summary>
        private IWebPage CreateWebPage<T>() where T : IWebPage, new()
        {
            IWebPage page = new T();
            page.SetOwnerForm(this);
            BringToFront();
            Focus();

            return page;
        }

        private void AddEvent()
        {
            this.Load += FrmBrowserFull_Load;
            this.Disposed += FrmBrowserFull_Disposed;
        }

        private void RemoveEvent()
        {
            this.Load -= FrmBrowserFull_Load;
            this.Disposed -= FrmBrowserFull_Disposed;
        }

        private void FrmBrowserFull_Load(object sender, EventArgs e)
        {
            try
            {
                ExecStyle();
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("dialog browser 加载错误!{0}", ex.Message);
            }
        }

        private void InitializeBrowser()
        {
            // The factory takes the browser mode as the enum member's name string, here
            // "CLOUDWIN".
            this.Browser = MyApp.BrowserManager.BrowserFactory.CreateBrowser(Enum.GetName(typeof(BrowserMode), BrowserMode.CLOUDWIN));
            this._webBrowser = Browser.View;
            this._webBrowser.Name = "webBrowser";
            this._webBrowser.Dock = DockStyle.Fill;
            this.pnlContent.Controls.Add(_webBrowser);
            // Init is called only after the view is docked into the panel.
            this.Browser.Init();
        }

        /// <summary>
        /// Called from the Disposed handler; nulling the shared references afterwards makes later
        /// ShowPage or GoToPage calls start without a page or browser.
        /// </summary>
        private void DisposeWebPage()
        {
            if (null != Page)
            {
                Page.UnLoad();
            }

            if (null != _pages)
            {
                _pages.Clear();
            }

            if (null != Browser)
            {
                this.pnlContent.Controls.Remove(_webBrowser);
                Browser.Dispose();
            }

            _cssAction = null;
            Page = null;
            Browser = null;
            _webBrowser = null;
        }

        private void ExecStyle()
        {
            if (null != _cssAction)
            {
                _cssAction.Invoke(this);
            }
        }

        private void FrmBrowserFull_Disposed(object sender, EventArgs e)
        {
            try
            {
                DisposeWebPage();
                RemoveEvent();
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("dialog browser 释放错误!{0}", ex.Message);
            }
        }

        #region IBrowserUI 成员

        /// <summary>
        /// If page.Name is a registered key, the passed page is not shown; a new one from the
        /// factory becomes Page instead. Either way the window title comes from the argument's
        /// Name, the window is maximized, and Load runs last.
        /// </summary>
        public void ShowPage(IWebPage page)
        {
            if (null != page)
            {
                if (null != _pages && _pages.ContainsKey(page.Name))
                {
                    Page = _pages[page.Name].Invoke();
                }
                else
                {
                    Page = page;
                }

                Page.IsVisible = true;
                this.Text = page.Name;
                Page.SetOwnerForm(this);
                this.WindowState = FormWindowState.Maximized;
                Page.Load();
            }
        }

        public void ClosePage(IWebPage page)
        {
            if (null != page)
            {
                page.UnLoad();
            }
        }

        public IBrowser Browser { get; protected set; }

        public IWebPage Page { get;private set; }
        #endregion




        #region IBrowserDialogUI 实现

        /// <summary>
        /// Off the UI thread with a valid handle it re-posts itself through BeginInvoke and
        /// returns; otherwise it shows the form and pushes it to the foreground.
        /// </summary>
        public void ShowPage()
        {
            if (this.GetValidlHandle() && this.InvokeRequired)
            {
                this.BeginInvoke((Action)ShowPage);
            }
            else
            {
                this.Show();
                SetForegroundWindow(Handle);
            }
        }

        public void ClosePage()
        {

        }

        
        #endregion
        #region IBrowserUI 成员


        public void SetStlye(Action<Form> cssAction)
        {
            _cssAction = cssAction;
        }

        /// <summary>
        /// The current page is unloaded before the name is checked, so an unknown name leaves Page
        /// set to the unloaded page and only logs an error.
        /// </summary>
        public void GoToPage(string pageName)
        {
            if (null != _pages)
            {
                if (null != Page)
                {
                    Page.UnLoad();
                }

                if (_pages.ContainsKey(pageName))
                {
                    // ShowPage then sets the owner, maximizes the form and loads the page.
                    Page = _pages[pageName].Invoke();
                    ShowPage(Page);
                }
                else
                {
                    _logger.ErrorFormat("{0}页面不存在", pageName);
                }
            }


        }

        #endregion
    }
}
