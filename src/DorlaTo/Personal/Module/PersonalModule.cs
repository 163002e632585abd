/*
 * Hosts the personal form: GetFormView creates one FrmPersonalView on first request and returns
 * that same instance until it is disposed, then builds a new one.
 */
using System;
using DorlaTo.Personal.View;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;

namespace DorlaTo.Personal.Module
{
    public class PersonalModule : HostBase
    {
        #region 模块入口

        public override string Name
        {
            get { return "modulePersonal"; }
        }

        #region FrmView

        private FrmPersonalView _personalView;

        protected override FrmViewBase GetFormView()
        {
            if (_personalView == null)
            {
                _personalView = new FrmPersonalView();
                _personalView.Disposed += _personalView_Disposed;
            }
            return _personalView;
        }

        void _personalView_Disposed(object sender, EventArgs e)
        {
            // Without this reset, GetFormView would keep returning a disposed form.
            _personalView = null;
        }
        #endregion

       
        #endregion
    }
}
