/*
 * Login window view built on FrmViewBase1 and typed to LoginViewModel; it replaces the obsolete
 * LoginViewDesign.
 */
using app.common.mvvm;
using DorlaTo.Core.VModel;

namespace DorlaTo.Core.View
{
    /// <summary>
    /// 登陆窗口
    /// </summary>
    public class LoginViewDesign1 : FrmViewBase1<LoginViewModel>
    {
        protected LoginViewDesign1()
        {
        }

        public LoginViewDesign1(LoginViewModel viewModel)
            : base(viewModel)
        {
        }
    }
}
