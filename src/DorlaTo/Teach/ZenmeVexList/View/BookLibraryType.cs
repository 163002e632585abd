namespace DorlaTo.Teach.ZenmeVexList.View
{
    /// <summary>
    /// The commodity types a shelf of the courseware list shows (the ActionFactory types).
    /// </summary>
    public enum BookLibraryType
    {
        /// <summary>
        /// 教学资源（教材）
        /// </summary>
        T_matl_book_zy = 1
    }
}
