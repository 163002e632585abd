using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Teach.VModel;

namespace DorlaTo.Teach.View
{
    public class TeachViewDesgin : FrmViewBase<TeachViewModel>
    {
        protected TeachViewDesgin()
        {
        }

        public TeachViewDesgin(TeachViewModel viewModel)
            : base(viewModel)
        {
        }

        /// <summary>
        /// Whether the window shows the frame's own title bar (title and window buttons); the
        /// designer draws its own.
        /// </summary>
        public bool UseSkined
        {
            get { return pnlTitle.Visible; }
            set { SetTitleVisible(value); }
        }
    }
}
