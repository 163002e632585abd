/*
 * Exposes an FrmPlayer as this host's view under the name "modulePlayer", and supplies no form
 * view. The View getter builds the player on first access and returns that same instance on later
 * reads.
 */
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Core.MVVM;

namespace DorlaTo.Teach.Module
{
    /// <summary>
    /// 教学演示模块
    /// </summary>
    public class CourPlayerModule : HostBase
    {
        private IView _view;

        protected override FrmViewBase GetFormView()
        {
            return null;
        }
        /// <summary>
        /// 模块视图
        /// </summary>
        public override DorlaTo.Platform.ICore.IView View
        {
            get
            {
                if (_view == null)
                {
                    _view = new DorlaTo.Teach.View.FrmPlayer();
                }
                return _view;
            }
        }

        #region IHost 成员

        public override string Name
        {
            get
            {
                return "modulePlayer";
            }
        }

        #endregion

        public override void Dispose()
        {
            // Clearing the cached view here means a View read after Dispose builds a new
            // FrmPlayer.
            _view = null;
            base.Dispose();
        }
    }
}
