/*
 * Single access point handing out the action, flow-node, page, frame and object designers plus a
 * progress IFlowController.
 */
namespace DorlaTo.ICore.ITeach.Designer
{
    public interface IDesignService
    {
        IActionDesigner ActionDesginer { get; }
        IFlowNodeDesigner FlowNodeDesginer { get; }
        IPageDesigner PageDesginer { get; }
        IFrameDesginer FrameDesginer { get; }
        IObjectDesigner ObjectDesginer { get; }
        DorlaTo.Common.ICore.IFlowController ProgressController { get; }
    }
}
