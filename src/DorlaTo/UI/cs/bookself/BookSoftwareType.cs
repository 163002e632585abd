namespace DorlaTo.UI.cs.bookself
{
    /// <summary>
    /// 书籍类型: the commodity types of the shop's type buttons (book, mbook, video, tass), which
    /// the shelf page hands to the shop as its sub-module key.
    /// </summary>
    public enum BookSoftwareType : long
    {
        图书 = 1,
        图文 = 2,
        音视频 = 3,
        习题集 = 24
    }
}
