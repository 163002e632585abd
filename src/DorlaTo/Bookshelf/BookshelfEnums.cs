namespace DorlaTo.Bookshelf
{
    /// <summary>
    /// Commodity types (commidity.com_type) a shelf shows as tiles: 1 e-textbooks, 24 e-teaching-aids
    /// (the shelves UCLessonCenter fills with InitialData(.., 1) and (.., 24)).
    /// </summary>
    public enum CommodityType
    {
        Ebook = 1,
        Audio = 24
    }

    /// <summary>
    /// The resource shelf (InitialData(.., 3)): its tiles are wider.
    /// </summary>
    public enum RefreshMenu
    {
        RecommendBooksForTeacher = 3
    }

    /// <summary>
    /// Operations chosen in a book tile's popup (FrmNewBookInfo.EventDoBook).
    /// </summary>
    public enum CommidityOp
    {
        打开 = 0,
        重新下载 = 1,
        解压删除 = 2
    }

    /// <summary>
    /// Colours of the search box text.
    /// </summary>
    public static class FontColorHelper
    {
        public static readonly System.Drawing.Color GrayLittleColor = System.Drawing.Color.FromArgb(180, 180, 180);
        public static readonly System.Drawing.Color BlackColor = System.Drawing.Color.FromArgb(0, 0, 0);
    }
}
