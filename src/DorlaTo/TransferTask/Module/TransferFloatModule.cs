/*
 * Keeps at most one floating FrmFloat for the host "moduleTransferFloat" and builds it on first
 * request.
 */
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.TransferTask.View;

namespace DorlaTo.TransferTask.Module
{
    /// <summary>The host "moduleTransferFloat": the small floating window of the running transfers.</summary>
    public class TransferFloatModule : HostBase
    {
        private FrmFloat _view;

        protected override FrmViewBase GetFormView()
        {
            if (_view == null)
            {
                _view = new FrmFloat();
                // Disposal clears the field and B_ViewExist, so the next GetFormView builds a new
                // window.
                _view.Disposed += (s, e) => { _view = null; B_ViewExist = false; };
                B_ViewExist = true;
            }
            return _view;
        }

        public override string Name
        {
            get { return "moduleTransferFloat"; }
        }
    }
}
