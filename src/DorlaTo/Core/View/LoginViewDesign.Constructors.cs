/*
 * Constructors for the obsolete login window, a FrmViewBase view typed to LoginViewModel.
 */
using DorlaTo.Core.VModel;
using DorlaTo.Platform.Core.MVVM;

namespace DorlaTo.Core.View
{
    /// <summary>
    /// 登陆窗口
    /// </summary>
    [System.Obsolete("请使用LoginViewDesign1替换.")]
    public partial class LoginViewDesign : FrmViewBase<LoginViewModel>
    {
        /// <summary>
        /// Calls the base's parameterless constructor, so no view model is passed on.
        /// </summary>
        protected LoginViewDesign()
        {
        }

        public LoginViewDesign(LoginViewModel viewModel)
            : base(viewModel)
        {
        }
    }
}
