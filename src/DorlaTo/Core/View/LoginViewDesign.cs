using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Global;
using DorlaTo.Common.Miscellaneous;
using DorlaTo.Core.VModel;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Util;


namespace DorlaTo.Core.View
{
    public partial class LoginViewDesign : FrmViewBase<LoginViewModel>
    {
        /// <summary>
        /// Empty; FrmLoginView overrides both hooks with its bindings and commands.
        /// </summary>
        protected override void OnInitializeBinding()
        {
        }

        protected override void OnInitializeCommands()
        {
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Runs after base.OnClosing raises Closing, so the view model is released only when no
            // handler cancels the close.
            base.OnClosing(e);
            if (!e.Cancel && ViewModel != null)
                ViewModel.Disposed();
        }
    }
}
