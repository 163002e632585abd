/*
 * Main window view on FrmViewBase1, typed to MainViewModel.
 */
using app.common.mvvm;
using DorlaTo.Core.VModel;

namespace DorlaTo.Core.View
{
    public class MainViewDesgin1 : FrmViewBase1<MainViewModel>
    {
        /// <summary>
        /// Unlike the other views' protected constructors, this one creates a new MainViewModel for
        /// the base.
        /// </summary>
        protected MainViewDesgin1()
            : base(new MainViewModel())
        {
        }

        public MainViewDesgin1(MainViewModel viewModel)
            : base(viewModel)
        {
        }
    }
}
