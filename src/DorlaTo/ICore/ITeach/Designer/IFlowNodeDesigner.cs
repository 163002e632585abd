/*
 * Renders a NodeModel into WinForms controls: per node, pages are shown and closed and frames
 * shown and cleared, and ClearFlowNode clears the node as a whole.
 */
using DorlaTo.Model.TeachModel;
using System.Windows.Forms;
namespace DorlaTo.ICore.ITeach.Designer
{
    /// <summary>
    /// 流程节点画师
    /// 主要负责Node的内容渲染
    /// </summary>
    public interface IFlowNodeDesigner
    {
        void ShowPage(NodeModel flowNode, Control page);
        void ClosePage(NodeModel flowNode, Control page);
        void ShowFrame(NodeModel flowNode, Control frame);
        void ClearFrame(NodeModel flowNode, Control frame);
        void ClearFlowNode(NodeModel flowNode);
    }
}
