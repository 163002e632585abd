/*
 * Wraps the shared FrmSXMovePlayer.Instance form as a module. On its first call GetFormView takes
 * that form, hooks its Disposed event and sets B_ViewExist. When the form is disposed, the handler
 * drops the reference, calls FrmSXMovePlayer.DisposeInstance and clears B_ViewExist.
 */
using System;
using DorlaTo.CustomControl.AudioVideoCtl;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;

namespace DorlaTo.Bookshelf.SXMove
{
    /// <summary>
    /// Module "moduleSXMove" (尚学动漫): the cartoon site's window, one at a time.
    /// </summary>
    public class SXMoveModuel : HostBase
    {
        private FrmSXMovePlayer instance = null;

        protected override FrmViewBase GetFormView()
        {
            if (instance == null)
            {
                instance = FrmSXMovePlayer.Instance;
                // The handler is hooked only while the field is null, so later calls do not
                // subscribe it again.
                instance.Disposed += instance_Disposed;
                B_ViewExist = true;
            }
            return instance;
        }

        private void instance_Disposed(object sender, EventArgs e)
        {
            instance = null;
            FrmSXMovePlayer.DisposeInstance();
            B_ViewExist = false;
        }

        public override string Name
        {
            get { return "moduleSXMove"; }
        }
    }
}
