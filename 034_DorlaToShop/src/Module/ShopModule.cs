using System;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.Shop.Module
{
    public class ShopModule : HostBase
    {
        FrmViewBase instance = null;
        /// <summary>
        /// The browser view comes from the UI layer; the cast yields null if it is not a form view,
        /// and subscribing to Disposed would then throw.
        /// </summary>
        protected override FrmViewBase GetFormView()
        {
            if (instance == null)
            {
                instance = MyApp.Facade.UILayer().BrowserUI as FrmViewBase;
                // Dropping the reference on dispose makes the next request fetch the view again.
                instance.Disposed += new EventHandler(_toolView_Disposed);
            }
            return instance;
        }

        public override string Name
        {
            get { return "moduleShop"; }
        }

        void _toolView_Disposed(object sender, EventArgs e)
        {
            instance = null;
        }
    }
}
