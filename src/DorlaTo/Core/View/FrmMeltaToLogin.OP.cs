/*
 * Fills the lifecycle hooks of LoginViewDesign1: it subscribes to and unsubscribes from the view
 * model's Logined event and the form Load handler. It also sets the title and hides the splash,
 * creates and disposes the window icon, and logs closing and showing.
 */
using System.ComponentModel;
using DorlaTo.Platform.Util;
using log4net;

namespace DorlaTo.Core.View
{


    partial class FrmMeltaToLogin
    {
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            _logger.Debug("OnClosing");
        }
        protected override void OnEventRegister()
        {
            // Registration and unregistration mirror each other, so every += here has a matching
            // -= below.
            AddViewModelEvent();

            this.Load += FrmLogin715_Load;
        }

        protected override void OnEventUnRegister()
        {
            RemoveViewModelEvent();

            this.Load -= FrmLogin715_Load;
        }

        protected override void OnFormInitial()
        {

            setTitleMethod();
            RecordRegister();
            // Hides the splash once the form has been set up.
            ViewModel.HideSplash();
            _logger.Debug("OnFormInitial");
            
        }

        protected override void OnImageDisposed()
        {
            if (Icon != null)
            {
                // The icon is disposed and set to null, so a second call does nothing.
                Icon.Dispose();
                Icon = null;
            }
        }

        protected override void OnImageInitial()
        {
            
            // Builds the icon from an HICON made from the logo bitmap, then loads the other
            // images.
            Icon = System.Drawing.Icon.FromHandle(Common.Res.ImageResource.core_setup_logo.GetHicon());
            InitailImag();
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            _logger.Debug("OnShown");
        }
    }
}
