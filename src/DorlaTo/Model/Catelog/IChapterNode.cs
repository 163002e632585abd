using System;

namespace DorlaTo.Model.Catelog
{
    /// <summary>
    /// A node of a book's or courseware's table of contents (a chapter, or a lesson flow node).
    /// </summary>
    public interface IChapterNode
    {
        String NodeId { get; set; }
        String NodeName { get; set; }
    }
}
