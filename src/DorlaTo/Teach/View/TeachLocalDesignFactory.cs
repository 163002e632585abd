namespace DorlaTo.Teach.View
{
    /// <summary>
    /// 备课本地文件工厂
    /// </summary>
    public class TeachLocalDesignFactory : ITeachDesignFactory
    {
        /// <summary>
        /// 创建备课模板对象
        /// </summary>
        /// <param name="type"></param>
        /// <param name="bookID"></param>
        /// <param name="chapterID"></param>
        /// <returns></returns>
        public ITeachDesign CreateDesignFactory(int type, string bookID, string chapterID)
        {
            // Each call returns a new creation dialog and passes the type, book and chapter ids
            // through unchanged.
            return new FrmCreateDesign(type, bookID, chapterID);
        }
    }
}
