/*
 * Hosts one detail form and reuses it across requests. The first request builds the form and
 * watches for its disposal; later requests reinitialise its detail panel before returning the same
 * instance.
 */
using System;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Shop.View;

namespace DorlaTo.Shop.Module
{
    public class ShopBookDetailModule : HostBase
    {
        FrmTeachShopbookDetail instance = null;
        protected override FrmViewBase GetFormView()
        {
            if (instance == null)
            {
                instance = new FrmTeachShopbookDetail();
                // Once the form is disposed, the cached reference is cleared, so the next request
                // builds a new form.
                instance.Disposed += new EventHandler(_toolView_Disposed);
            }
            else 
            {
                // Reinitialisation runs only on reuse; a freshly built form is returned as is.
                if (instance._dorlaToDetailPanel != null)
                {
                    instance._dorlaToDetailPanel.Initialicontrol();
                }
            }

            return instance;
        }

        public override string Name
        {
            get { return "moduleShopBookDetail"; }
        }


        void _toolView_Disposed(object sender, EventArgs e)
        {
            instance = null;
        }
    }
}
