using System;
using DorlaTo.Model.ResModel.Vo;

namespace DorlaTo.Read.Argment
{
    /// <summary>
    /// A resource icon on the page was clicked or double-clicked.
    /// </summary>
    public class ResourceClickEventArgs : EventArgs
    {
        public ResourceVo Resource { get; set; }
    }

    /// <summary>
    /// An icon was dragged onto an icon group (Res: the moved resource, its parentid the group).
    /// </summary>
    public class MoveToIconGroupEventArgs : EventArgs
    {
        public ResourceVo Res { get; set; }
    }

    /// <summary>
    /// The download marker with this task id was cancelled on the page.
    /// </summary>
    public class TaskIDEventArgs : EventArgs
    {
        public string TaskID { get; set; }
    }

    /// <summary>
    /// The bookmark of page Index was removed.
    /// </summary>
    public class DeleteBookMarkArgs : EventArgs
    {
        public int Index { get; set; }
    }

    /// <summary>
    /// A chapter or bookmark asks for page Index.
    /// </summary>
    public class TurnToPageArgs : EventArgs
    {
        public int Index { get; set; }
    }

    /// <summary>
    /// A screen cut of the page: the picture's bytes (png), the page and the cut's corners.
    /// </summary>
    public class ShortCutCompleteEventArgs : EventArgs
    {
        public byte[] Data { get; set; }
        public int Page { get; set; }
        public int WinX { get; set; }
        public int WinY { get; set; }
        public int WinX2 { get; set; }
        public int WinY2 { get; set; }
    }
}
