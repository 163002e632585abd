/*
 * Base form of the template view, tying FrmViewBase to TemplateViewModel; the parameterless
 * constructor is protected.
 */
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Teach.VModel;

namespace DorlaTo.Teach.View
{
    public class TemplateViewDesgin : FrmViewBase<TemplateViewModel>
    {
        protected TemplateViewDesgin()
        {
        }

        public TemplateViewDesgin(TemplateViewModel viewModel)
            : base(viewModel)
        {
        }
    }
}
