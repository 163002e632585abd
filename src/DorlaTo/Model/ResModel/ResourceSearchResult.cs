namespace DorlaTo.Model.ResModel
{
    /// <summary>
    /// One page of resource search results.
    /// </summary>
    public class ResourceSearchResult
    {

        /// <summary>
        /// APP当前页码，与SEARCH结构体的P_NO相同。
        /// </summary>
        public int _APP_P_NO { get; set; }

        /// <summary>
        /// APP配置每页面大小，与SEARCH结构体的P_ROW_SIZE相同。
        /// </summary>
        public int _APP_P_ROW_SIZE { get; set; }

        /// <summary>
        /// 总索引结果数目
        /// </summary>
        public int _APP_RESULT_COUNT { get; set; }

        /// <summary>
        /// APP结果列表
        /// </summary>
        public ResourceSearchVo[] _APP_RESULT_LIST { get; set; }

        /// <summary>
        /// APP操作码
        /// </summary>
        public int _APP_RESULT_OPT_CODE { get; set; }
    }
}
