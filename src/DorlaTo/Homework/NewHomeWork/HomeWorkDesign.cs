using DorlaTo.Platform.Core.MVVM;

namespace DorlaTo.Homework.NewHomeWork
{
    /// <summary>
    /// Base of the homework windows that work on a HomeWorkViewModel (as FrmEditTopicDesign is for the topic editors).
    /// </summary>
    public class HomeWorkDesign : FrmViewBase<HomeWorkViewModel>
    {
        public HomeWorkDesign()
        {
            this.lblTitle.Visible = false;
        }

        public HomeWorkDesign(HomeWorkViewModel viewModel)
            : base(viewModel)
        {
        }
    }
}
