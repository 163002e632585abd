using DorlaTo.Teach.VModel;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// The resource centre window docked beside the designer (TeachWindowManager.ShowResWindow).
    /// Its panel is UcRes (the resources of the chosen book's chapters), which waits on the
    /// resource manager's members in ModelService and is not built yet, so the window opens empty.
    /// </summary>
    public class FrmResWindow : ToolViewDesgin
    {
        public FrmResWindow(TeachViewModel viewModel) : base(viewModel)
        {
            Text = "资源中心";
        }

        protected override string GetID()
        {
            return "resView";
        }
    }
}
