using DorlaTo.Teach.VModel;

namespace DorlaTo.Teach.View
{
    public class FrmResWindow : ToolViewDesgin
    {
        public FrmResWindow(TeachViewModel viewModel) : base(viewModel, true)
        {
        }
    }
}
