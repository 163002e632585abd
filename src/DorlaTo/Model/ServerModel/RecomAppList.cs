namespace DorlaTo.Model.ServerModel
{
    /// <summary>
    /// 推荐应用列表
    /// </summary>
    public class RecomAppList
    {
        /// <summary>
        /// 操作状态
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 应用列表集合
        /// </summary>
        public RecomAppModel[] result { get; set; }
        /// <summary>
        /// Kept with this exact name so it binds to the matching JSON key.
        /// </summary>
        public int _APP_RESULT_OPT_CODE { get; set; }
    }

    /// <summary>
    /// 推荐应用列表单个应用数据模型
    /// </summary>
    public class RecomAppModel
    {
        /// <summary>
        /// Id
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 应用Id
        /// </summary>
        public string appId { get; set; }
        /// <summary>
        /// 应用名称
        /// </summary>
        public string appName { get; set; }
        /// <summary>
        /// 应用分类
        /// </summary>
        public int appCategoryId { get; set; }
        /// <summary>
        /// 所属分类
        /// </summary>
        public string appCategory { get; set; }
        /// <summary>
        /// 版本
        /// </summary>
        public string plate { get; set; }
        /// <summary>
        /// 版本Id
        /// </summary>
        public int plateId { get; set; }
        /// <summary>
        /// 学科
        /// </summary>
        public string subject { get; set; }
        /// <summary>
        /// 学科Id
        /// </summary>
        public int subjectId { get; set; }
        /// <summary>
        /// 应用顺序
        /// </summary>
        public int appIndex { get; set; }
        /// <summary>
        /// 应用轮播图
        /// </summary>
        public string indexLogUrl { get; set; }
        /// <summary>
        /// 应用缩略图
        /// </summary>
        public string thumbnailUrl { get; set; }
    }
}
