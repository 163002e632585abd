using System.Windows.Forms;
using DorlaTo.Common.Global;
using DorlaTo.Common.XmlHelper;
using DorlaTo.Teach.Controls;
using DorlaTo.Teach.VModel;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// The resource centre window docked beside the designer (TeachWindowManager.ShowResWindow):
    /// the resources of the chosen book's chapters, in the edition's panel (UcRes_melbelia,
    /// UcRes_aldadexzy for the editions that have the aldadexzy network window, else UcRes).
    /// </summary>
    public class FrmResWindow : ToolViewDesgin
    {
        public FrmResWindow(TeachViewModel viewModel) : base(viewModel)
        {
            Text = "资源中心";
            HideOnClose = true;
            Control panel = CreateChildControlInstance();
            panel.Dock = DockStyle.Fill;
            Controls.Add(panel);
        }

        protected override string GetID()
        {
            return "resView";
        }

        protected override Control CreateChildControlInstance()
        {
            BranchType branch = GlobalVariant.Instance.ProductProject.BranchType;
            if (branch == BranchType.melbelia)
            {
                return new UcRes_melbelia(ViewModel);
            }
            if (branch == BranchType.ZhengZhouShuYu || branch == BranchType.ZhengZhouShuYu_1 || branch == BranchType.ZhengZhouShuYu_nwz || branch == BranchType.HeZe)
            {
                return new UcRes_aldadexzy(ViewModel);
            }
            return new UcRes(ViewModel);
        }
    }
}
