namespace DorlaTo.Core.Models
{
    using DorlaTo.Core.VModel;
    using DorlaTo.Platform.Core.App;

    /// <summary>
    /// Decides where a login is checked: by the server while it answers, else by the users kept in
    /// the local database (LocalAuth), which asks for the server when it has no copy.
    /// </summary>
    internal class RepeatAuth
    {
        private LoginViewModel _viewModel;
        private log4net.ILog _logger = log4net.LogManager.GetLogger("moduleCore");

        public RepeatAuth(LoginViewModel vm)
        {
            this._viewModel = vm;
        }

        /// <summary>
        /// True when the account is to be checked by the server.
        /// </summary>
        public bool Authentication(string account)
        {
            if (MyApp.NetworkContext == null) return true;
            bool online = MyApp.NetworkContext.PingServer();
            this._logger.DebugFormat("登录验证方式:{0}-{1}", account, online ? "服务器" : "本地");
            return online;
        }
    }
}
