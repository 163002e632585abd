/*
 * Toolbar view whose public constructor hands a HomeToolbarViewModel to the UcViewBase base class.
 */
using DorlaTo.Platform.Core.MVVM;

namespace DorlaTo.Schedule.UcModules
{
    public class HomeToobarDesign : UcViewBase<HomeToolbarViewModel> 
    {
        protected HomeToobarDesign() { }

        public HomeToobarDesign(HomeToolbarViewModel viewModel)
            : base(viewModel)
        {
            
        }
    }
}
