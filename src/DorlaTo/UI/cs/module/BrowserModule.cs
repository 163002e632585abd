using System;
using DorlaTo.Common.ICore;
using DorlaTo.ICore.UI;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.ICore;

namespace DorlaTo.UI.cs.module
{
    /// <summary>
    /// 浏览器宿主: shows the browser form of the BrowserFactory and registers it as the IBrowserUI,
    /// so that the main window's GoToPage reaches its web pages.
    /// </summary>
    public class BrowserModule : HostBase
    {
        private IBrowserUI _browser = null;

        private static BrowserFactory Factory
        {
            get { return MyApp.ServiceLocator.GetInstance<IObjectFactory>("BrowserFactory") as BrowserFactory; }
        }

        public override void Initialize()
        {
            GetFormView();
        }

        protected override FrmViewBase GetFormView()
        {
            if (_browser == null)
            {
                _browser = Factory.CreateBrowser();
                FrmViewBase view = _browser as FrmViewBase;
                // A disposed form is dropped, so the next call builds a new one.
                view.Disposed += Browser_Disposed;
                MyApp.Facade.UILayer().RegisterUIInerface<IBrowserUI>(_browser);
            }
            return _browser as FrmViewBase;
        }

        private void Browser_Disposed(object sender, EventArgs e)
        {
            MyApp.Facade.UILayer().UnRegisterUIInerface<IBrowserUI>(_browser);
            _browser = null;
            Factory.RemoveBrowser();
        }

        public override void Dispose()
        {
            if (_browser != null)
            {
                MyApp.Facade.UILayer().UnRegisterUIInerface<IBrowserUI>(_browser);
            }
            base.Dispose();
        }

        public override string Name
        {
            get { return Define.GlobalDefine.Module_Browser; }
        }
    }
}
