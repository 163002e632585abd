using System;

namespace DorlaTo.Common.ICore
{
    /// <summary>
    /// What a page action in a page list does.
    /// </summary>
    public enum NodeActionType
    {
        Selected,
        Add,
        Remove,
        Goto
    }

    /// <summary>
    /// Page flow of a pager: raises PageChanging when a page is chosen.
    /// </summary>
    public interface IFlowController
    {
        event Action<int> FlowBeginEndEvent;

        event Action<int, int, NodeActionType> PageChanging;

        void InvokePageChanging(int pageNumber, int pageTotal, NodeActionType action);
    }
}
