/*
 * Registers browser-related builders with the application's object builder and serves cached UI
 * objects through one factory. LibLoader creates a single BrowserFactory and then registers three
 * builders: the factory itself under the name BrowserFactory, a builder that makes a new
 * FrmBrowserDialog on each request, and a host builder that returns the factory's cached browser
 * host. BrowserFactory holds at most one browser, one browser host, one bookshelf host and one
 * class-space host. Each Create method builds its object on the first call and returns that same
 * object until the matching Remove method drops it.
 */
using DorlaTo.Platform.Core.App;
using DorlaTo.ICore.UI;
using DorlaTo.UI.cs.common;
using DorlaTo.Platform.Core;
using DorlaTo.Common;
using DorlaTo.Common.ICore;
using DorlaTo.ICore;
using DorlaTo.Platform.ICore;
using DorlaTo.UI.cs.classspace;
using DorlaTo.UI.cs.bookself;
using DorlaTo.UI.cs.module;
using DorlaTo.Bookshelf.Module;
using DorlaTo.PersonalCenter.Module;

namespace DorlaTo.UI
{
    /// <summary>
    /// 返回浏览器工厂，构造部分类数据
    /// </summary>
    public class LibLoader
    {
        private BrowserFactory _factory = null;

        public LibLoader()
        {
            // The factory has to exist before the builders are registered, because two of them
            // return or call _factory when they are invoked.
            CreateFactory();
            IObjectBuilder ob = MyApp.ServiceLocator.GetInstance<IObjectBuilder>();
            //浏览器工厂
            ob.AddBuilder<IObjectFactory>(() => { return this._factory; }, "BrowserFactory");
            ob.AddBuilder<IBrowserDialogUI>(() => { return new FrmBrowserDialog(); }, null);

            ob.AddBuilder<IHost>(() => { return _factory.CreateBrowserHost(); }, Define.GlobalDefine.Module_Browser);
            // "moduleShelf" and "moduleClassSpace" are registered once, by the Bookshelf and PersonalCenter loaders.
        }
        private void CreateFactory()
        {
            if (_factory == null)
            {
                _factory = new BrowserFactory();
            }
        }
    }

    /// <summary>
    /// 浏览器工厂，负责创建浏览器
    /// </summary>
    public class BrowserFactory : IObjectFactory
    {
        private IBrowserUI _browser = null;
        private IHost _browserHost = null;
        private IHost _host = null;
        private IHost _classSpaceHost = null;

        public IBrowserUI CreateBrowser()
        {
            if (_browser == null)
            {
                _browser = new FrmBrowser();
            }
            return _browser;
        }

        public void RemoveBrowser()
        {
            _browser = null;
        }

        public IHost CreateBrowserHost()
        {
            if (_browserHost == null)
            {
                _browserHost = new BrowserModule();
            }
            return _browserHost;
        }
        public void RemoveBrowserHost()
        {
            if (_browserHost != null)
            {
                // Only the browser host is disposed on removal. The other Remove methods just drop
                // the reference and leave disposal to whoever holds the object.
                _browserHost.Dispose();
            }
            _browserHost = null;
        }

        public IHost CreateBookshelfHost()
        {
            if (_host == null)
            {
                _host = new BookshelfModule();
            }
            return _host;
        }

        public void RemoveBookshelfHost()
        {
            _host = null;
        }

        public IHost CreateClassSpaceHost()
        {
            if (_classSpaceHost == null)
            {
                _classSpaceHost = new ClassSpaceModule();
            }
            return _classSpaceHost;
        }

        public void RemoveClassSpaceHost()
        {
            _classSpaceHost = null;
        }

        public void Dispose()
        {
            // After this call, every Create method builds a new instance.
            RemoveBrowser();
            RemoveBrowserHost();
            RemoveBookshelfHost();
            RemoveClassSpaceHost();
        }
    }
}
