using System.Windows.Forms;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core;
using DorlaTo.Teach.VModel;

namespace DorlaTo.Teach.View
{
	/// <summary>
	/// A view typed to CoursewareViewModel; the protected parameterless constructor exists
	/// alongside the one taking a view model.
	/// </summary>
	public class CoursewareViewDesgin : FrmViewBase<CoursewareViewModel>
	{
		protected CoursewareViewDesgin()
		{
		}

		public CoursewareViewDesgin(CoursewareViewModel viewModel)
			: base(viewModel)
		{
		}

		/// <summary>
		/// Closes the window; a page view that is no window of its own overrides it.
		/// </summary>
		public virtual void CloseForm()
		{
			Close();
		}
    }
}
