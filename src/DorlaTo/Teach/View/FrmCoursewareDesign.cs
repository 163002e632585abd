using app.common.mvvm;
using DorlaTo.Teach.VModel;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// The courseware window's base: CoursewareViewModel with FrmViewBase1's build steps
    /// (OnFormInitial, OnControlBinding, ...), which FrmCourseware overrides and starts by Build().
    /// </summary>
    public class FrmCoursewareDesign : FrmViewBase1<CoursewareViewModel>
    {
        protected FrmCoursewareDesign()
        {
        }

        public FrmCoursewareDesign(CoursewareViewModel viewModel)
            : base(viewModel)
        {
        }
    }
}
