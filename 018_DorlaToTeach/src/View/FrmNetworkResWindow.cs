using DorlaTo.Teach.VModel;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// The network resource window docked beside the designer (TeachWindowManager, the editions
    /// other than those with FrmNetworkResWindow_aldadexzy). Its panel waits, like the resource
    /// centre's, on the resource manager's members in ModelService, so the window opens empty.
    /// </summary>
    public class FrmNetworkResWindow : ToolViewDesgin
    {
        public FrmNetworkResWindow(TeachViewModel viewModel) : base(viewModel)
        {
            Text = "网络资源";
        }

        protected override string GetID()
        {
            return "networkResView";
        }
    }
}
