/*
 * Obsolete main window view typed to MainViewModel on FrmViewBase; MainViewDesgin1 is named as its
 * replacement.
 */
using DorlaTo.Core.VModel;
using DorlaTo.Platform.Core.MVVM;

namespace DorlaTo.Core.View
{
    [System.Obsolete("请使用MainViewDesgin1替换.")]
    public class MainViewDesgin : FrmViewBase<MainViewModel>
    {
        protected MainViewDesgin()
        {
        }

        public MainViewDesgin(MainViewModel viewModel)
            : base(viewModel)
        {
        }
    }
}
