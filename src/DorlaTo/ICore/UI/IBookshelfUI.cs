/*
 * Bookshelf screen contract that shows a book model at a Point, returning a bool.
 */
using System.Drawing;

namespace DorlaTo.ICore.UI
{
    public interface IBookshelfUI :IUIBase
    {
        bool ShowBookModel(Point point);
    }
}
