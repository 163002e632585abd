using System;
using log4net;
using DorlaTo.Model.UIModel;
using DorlaTo.Platform.Core.Browser;

namespace DorlaTo.UI.cs.bookself
{
    /// <summary>
    /// 我的资源: the dialog page that the shelf page opens (BookShelfWebPage.MyResource); it lists
    /// the books of the shelf's view model by type and opens one, like the shelf page itself.
    /// </summary>
    public class MyResourseWebPage : DialogWebPage
    {
        private ILog _logger = LogManager.GetLogger("browser.bookshelf");
        private readonly BookSelfViewModel _vModel;

        public MyResourseWebPage(BookSelfViewModel vModel)
            : base("myResourseWebPage", "assets://assets/webTemplate/bookself/myresource.html")
        {
            _vModel = vModel;
        }

        public BookBin[] GetBookListByType(long type)
        {
            return _vModel == null ? new BookBin[0] : _vModel.GetAllBooksBinToBookShelf(type).ToArray();
        }

        public void OpenBook(string bookId)
        {
            try
            {
                _vModel.OpenBook(bookId);
            }
            catch (Exception ex)
            {
                _logger.Error("打开资源失败!", ex);
            }
        }
    }
}
