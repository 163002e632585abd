using System;
using System.Windows.Forms;

namespace DorlaTo.Common.ICore
{
    /// <summary>
    /// What a page or node action in a page list does.
    /// </summary>
    public enum NodeActionType
    {
        Selected,
        Add,
        Remove,
        Goto,
        ChangeNode,
        CloseNode,
        DblClick,
        Delete,
        NewNode,
        Preview
    }

    /// <summary>
    /// A view that shows the current page of a flow (page box, thumbnails, the page itself).
    /// </summary>
    public interface IPager
    {
        void ChangePage(int pageNumber, int pageTotal);

        void ShowPage();

        void HidePage();

        void ClosePage();

        IFlowController Controller { get; set; }

        Control OwnerControl { get; set; }

        Form OwnerForm { get; set; }
    }

    /// <summary>
    /// A page or node shown as a thumbnail.
    /// </summary>
    public interface IThumbsModel
    {
        /// <summary>
        /// The thumbnail's image file.
        /// </summary>
        string ImagePath { get; }
    }

    /// <summary>
    /// The list of pages or nodes behind the thumbnails.
    /// </summary>
    public interface IThumbsModelList
    {
        void AddRange(params IThumbsModel[] models);

        bool Remove(IThumbsModel item);

        IThumbsModel this[int index] { get; set; }

        void Insert(int index, IThumbsModel item);

        int Count { get; }
    }

    /// <summary>
    /// Page flow of a set of pagers: keeps them on the same page and raises PageChanging when a
    /// page is chosen.
    /// </summary>
    public interface IFlowController
    {
        event Action<int> FlowBeginEndEvent;

        event Action<int, int, NodeActionType> PageChanging;

        void InvokePageChanging(int pageNumber, int pageTotal, NodeActionType action);

        void ChangePage(object sender, int pageNumber, int pageTotals);

        void RefreshPage();

        void AddPageViews(params IPager[] pageViews);

        void RemovePageViews(params IPager[] pageViews);

        void CloseAllPageViews();

        void BindingThumbList(IThumbsModelList thumbList);

        IThumbsModelList ThumbList { get; }

        bool UseAddButton { get; set; }

        bool AutoHide { get; set; }

        void ShowThumbs(bool visible);
    }
}
