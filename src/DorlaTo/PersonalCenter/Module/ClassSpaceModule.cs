/*
 * Supplies the class-space window to the HostBase machinery under the name "moduleClassSpace", the
 * same key that LibLoader registers. The form is created on first request and then reused. When it
 * is disposed the handler clears the field, so the next GetFormView builds a fresh form.
 */
using System;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.PersonalCenter.View;


namespace DorlaTo.PersonalCenter.Module
{
	/// <summary>
	/// 班级空间
	/// </summary>
	public class ClassSpaceModule : HostBase
	{
		private FrmClassSpace _classSpaceView;

        protected override DorlaTo.Platform.Core.MVVM.FrmViewBase GetFormView()
        {
            if (_classSpaceView == null) {
                _classSpaceView = new FrmClassSpace();
	            _classSpaceView.Disposed += new EventHandler(_personalView_Disposed);
            }
            return _classSpaceView;
        }

        void _personalView_Disposed(object sender, EventArgs e)
        {
            _classSpaceView = null;
        }
        
        public override string Name
        {
            get
            {
                return "moduleClassSpace";
            }
        }

        public ClassSpaceModule()
        {
        }
	}
}
