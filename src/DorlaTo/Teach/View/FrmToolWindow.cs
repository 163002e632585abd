using DorlaTo.Platform.Core.MVVM;
using WeifenLuo.WinFormsUI.Docking;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// A dockable tool window of the lesson designer bound to a view model; GetID names it.
    /// </summary>
    public class FrmToolWindow<TViewModel> : DockContent where TViewModel : ViewModel
    {
        public FrmToolWindow()
        {
        }

        public FrmToolWindow(TViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        public TViewModel ViewModel { get; private set; }

        protected virtual string GetID()
        {
            return GetType().Name;
        }
    }
}
