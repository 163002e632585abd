namespace DorlaTo.ModelService.Service
{
    /// <summary>
    /// 下在成功后的公共工具类
    /// </summary>
    public struct DownloadSuccessedData
    {
        /// <summary>
        /// 资源id
        /// </summary>
        public string ids;
        /// <summary>
        /// 资源url 地址
        /// </summary>
        public string url;
    }
}
