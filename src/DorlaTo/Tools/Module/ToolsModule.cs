using System;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Tools.View;
using DorlaTo.Tools.VModel;

namespace DorlaTo.Tools.Module
{
    /// <summary>
    /// 工具箱模块入口: the host "moduleTools" that the main window's 工具 button opens.
    /// </summary>
    public class ToolsModule : HostBase
    {
        private FrmToolView _toolView;

        protected override FrmViewBase GetFormView()
        {
            // One window at a time; a closed (disposed) window is built anew with a fresh view model.
            if (_toolView == null)
            {
                _toolView = new FrmToolView(new ToolViewModel());
                _toolView.Disposed += new EventHandler(_toolView_Disposed);
            }
            return _toolView;
        }

        void _toolView_Disposed(object sender, EventArgs e)
        {
            _toolView = null;
        }

        public override string Name
        {
            get { return "moduleTools"; }
        }
    }
}
