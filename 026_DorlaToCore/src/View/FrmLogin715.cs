using DorlaTo.Core.VModel;

namespace DorlaTo.Core.View
{
    /// <summary>
    /// The login window of the teacher products (LoginBoot's default): the account and password
    /// login of FrmLoginView.
    /// </summary>
    public class FrmLogin715 : FrmLoginView
    {
        public FrmLogin715(LoginViewModel vm)
            : base(vm)
        {
        }
    }
}
