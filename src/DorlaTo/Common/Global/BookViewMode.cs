namespace DorlaTo.Common.Global
{
    /// <summary>
    /// The three modes differ in whether the bookstore can be used and whether shelf books open
    /// fully or only as previews.
    /// </summary>
    public enum BookViewMode
    {
        /// <summary>
        /// 备课状态:
        /// 可以设置为：新建班级的按钮、设置题库、整理笔记模块的按钮
        /// 当进入电子书备课的时候，书城变为不可用（因为备课是给学生看的），加入书架的图书可以进行预览了。分享给学生按钮变为不可用
        /// </summary>
        Preparation,
        /// <summary>
        /// 教学状态：
        /// 书城不能用、书架中的电子书仅支持预览功能(拖拽到黑板状态)
        /// </summary>
        Teaching,
        /// <summary>
        /// （备课和教学）双状态
        /// 书城正常用、书架上电子书全部正常阅读
        /// </summary>
        Reading
    }
}
