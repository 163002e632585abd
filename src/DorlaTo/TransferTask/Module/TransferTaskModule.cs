/*
 * Gives the host "moduleTransferTask" its single FrmTransferTask window and builds it on first
 * request.
 */
using System;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.TransferTask.View;

namespace DorlaTo.TransferTask.Module
{
    /// <summary>The host "moduleTransferTask": one transfer list window, made again after it was closed.</summary>
    public class TransferTaskModule : HostBase
    {
        private FrmTransferTask _view;

        protected override FrmViewBase GetFormView()
        {
            if (_view == null)
            {
                _view = new FrmTransferTask();
                // After the window is disposed, the field and B_ViewExist are reset, so a later
                // call makes a fresh one.
                _view.Disposed += (s, e) => { _view = null; B_ViewExist = false; };
                B_ViewExist = true;
            }
            return _view;
        }

        public override string Name
        {
            get { return "moduleTransferTask"; }
        }
    }
}
