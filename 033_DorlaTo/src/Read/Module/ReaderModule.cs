using System;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Read.View;

namespace DorlaTo.Read.Module
{
    /// <summary>
    /// Module "moduleReader": the reader view of the current commodity, one at a time.
    /// </summary>
    public class ReaderModule : HostBase
    {
        private FrmReadeView instance = null;

        protected override FrmViewBase GetFormView()
        {
            if (instance == null)
            {
                instance = new FrmReadeView();
                instance.Disposed += instance_Disposed;
                B_ViewExist = true;
            }
            return instance;
        }

        private void instance_Disposed(object sender, EventArgs e)
        {
            instance = null;
            B_ViewExist = false;
        }

        public override string Name
        {
            get { return "moduleReader"; }
        }
    }
}
