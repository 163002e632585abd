/*
 * Hosts an embedded browser in a form and swaps named web pages into it. The constructor only
 * wires up Load and Disposed; the browser control and the page table are created on the first
 * Load, and the stored style callback runs on Load right after that. GoToPage unloads the current
 * page and builds a new one from the table by key, and each new page is given this form as its
 * owner. On Disposed, the current page is unloaded, the browser view is removed and disposed, and
 * all references are cleared. Errors during construction, loading and disposal are logged and not
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.ICore.UI;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using log4net;
using DorlaTo.Platform.Core.Service;
using DorlaTo.UI.cs.bookself;
using DorlaTo.UI.cs.classspace;

namespace DorlaTo.UI.cs.common
{
    public partial class FrmBrowser : FrmViewBase, IBrowserUI, IWebForm
    {
        private log4net.ILog _logger = LogManager.GetLogger("ui");

        private Dictionary<string, Func<IWebPage>> _pages;
        private bool _isLoaded = false;
        private Action<Form> _cssAction = null;

        public FrmBrowser()
        {
            try
            {
                InitializeComponent();
                AddEvent();
            }
            catch (Exception er)
            {
                _logger.ErrorFormat("browser 构造错误!{0}", er.Message);
            }
        }

        private void AddEvent()
        {
            this.Load += new EventHandler(FrmBrowser_Load);
            this.Disposed += new EventHandler(FrmBrowser_Disposed);
        }

        private void RemoveEvent()
        {
            // Removing handlers by passing new delegate instances works because delegate equality
            // compares target and method.
            this.Load -= new EventHandler(FrmBrowser_Load);
            this.Disposed -= new EventHandler(FrmBrowser_Disposed);
        }

        private void DisposeWebPage()
        {
            // The page is unloaded before the browser is disposed. The fields are cleared
            // afterwards, so any later GoToPage call finds no page table and does nothing.
            if (Page != null)
            {
                Page.UnLoad();
            }

            if (_pages != null)
            {
                _pages.Clear();
            }

            if (Browser != null)
            {
                this.Controls.Remove(Browser.View);
                Browser.Dispose();
            }
            Page = null;
            _cssAction = null;
            _pages = null;
            Browser = null;
        }

        //执行自定义CSS
        private void ExecStyle()
        {
            if (_cssAction != null)
            {
                _cssAction(this);
            }
        }
        /// <summary>
        /// 释放浏览器
        /// </summary>
        private void FrmBrowser_Disposed(object sender, EventArgs e)
        {
            try
            {
                DisposeWebPage();
                RemoveEvent();
            }
            catch (Exception er)
            {
                _logger.ErrorFormat("browser 释放错误!{0}", er.Message);
            }
        }

        private void FrmBrowser_Load(object sender, EventArgs e)
        {
            try
            {
                LazyInitial();
                ExecStyle();
            }
            catch (Exception er)
            {
                _logger.ErrorFormat("browser 加载错误!{0}", er.Message);
            }
        }
        private void LazyInitial()
        {
            // The _isLoaded guard stops a repeated Load from creating a second browser or
            // replacing the page table.
            if (_isLoaded)
            {
                return;
            }
            InitializeBrowser();
            InitializeWebPage();
            _isLoaded = true;
        }

        private void InitializeBrowser()
        {
            this.Browser = MyApp.BrowserManager.GetBrowser(BrowserMode.Chrominum);

            // The view is docked and added to the form before Init is called on the browser.
            var view = this.Browser.View;
            view.Dock = DockStyle.Fill;
            this.Controls.Add(view);

            this.Browser.Init();
        }

        private void InitializeWebPage()
        {
            if (_pages == null)
            {
                _pages = new Dictionary<string, Func<IWebPage>>();
                // Each entry is a factory, so every GoToPage call with that key creates a new page
                // instance and does not reuse an old one.
                _pages.Add("bookshelfWebPage", () => { return CreateWebPage<BookShelfWebPage>(); });
                _pages.Add("classSpaceWebPage", () => { return CreateWebPage<ClassSpaceWebPage>(); });
            }
        }

        private IWebPage CreateWebPage<T>() where T : IWebPage, new()
        {
            IWebPage webpage = new T();
            webpage.SetOwnerForm(this);
            return webpage;
        }


        #region IMyBrowser 成员
        /// <summary>
        /// 打开页面
        /// </summary>
        /// <param name="param"></param>
        public void GoToPage(string param)
        {
            // Before the first Load, or after disposal, _pages is null and the call does nothing.
            if (_pages != null)
            {
                if (Page != null)
                {
                    // The current page is unloaded even when the key turns out to be unknown. In
                    // that case Page still refers to the unloaded page and only an error is
                    // logged.
                    Page.UnLoad();
                }
                if (_pages.ContainsKey(param))
                {
                    Page = _pages[param]();
                    Page.Load();
                }
                else
                {
                    _logger.ErrorFormat("{0}页面不存在", param);
                }
            }
        }

        public IBrowser Browser
        {
            get;
            private set;
        }

        public IWebPage Page
        {
            get;
            private set;
        }

        #endregion

        /// <summary>
        /// 设置样式
        /// </summary>
        /// <param name="cssAction"></param>
        public void SetStlye(Action<Form> cssAction)
        {
            // The callback is invoked only from the Load handler, so it has to be set before the
            // form first loads to take effect.
            _cssAction = cssAction;
        }

        /// <summary>
        /// 关闭页面
        /// </summary>
        public void ClosePage()
        {
            this.Close();
        }

        /// <summary>
        /// 显示页面
        /// </summary>
        public void ShowPage()
        {
            this.Show();
        }
    }

}
