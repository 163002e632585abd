namespace DorlaTo.UI.cs.bookself
{
    /// <summary>
    /// What happened to a book on the web bookshelf (BookSelfViewModel.ActionEvent).
    /// </summary>
    public enum BookShelfAction
    {
        adding,
        added,
        remove,
        downloading,
        downloaded,
        pause,
        resume,
        datechande
    }
}
