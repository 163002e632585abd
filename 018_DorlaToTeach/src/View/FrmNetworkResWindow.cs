using DorlaTo.Teach.VModel;

namespace DorlaTo.Teach.View
{
    public class FrmNetworkResWindow : ToolViewDesgin
    {
        public FrmNetworkResWindow(TeachViewModel viewModel) : base(viewModel, true)
        {
        }
    }
}
