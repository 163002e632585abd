/*
 * Plain data holders for an update check's reply: CheckUpdateResult pairs an integer result code
 * with an UpdatePackInfo, which holds the new version, forced-update flag, description, package
 * type and host, port and URL strings.
 */
namespace CheckUpdate.Model
{
    /// <summary>
    /// getUpdatePackInfo 的返回内容
    /// </summary>
    public class CheckUpdateResult
    {
        public int _APP_RESULT_OPT_CODE { get; set; }

        public UpdatePackInfo result { get; set; }
    }

    /// <summary>
    /// 升级包信息
    /// </summary>
    public class UpdatePackInfo
    {
        /// <summary>是否有新版本</summary>
        public bool isUpdate { get; set; }

        /// <summary>是否强制升级</summary>
        public bool isCoerce { get; set; }

        /// <summary>新版本号</summary>
        public string packageVersion { get; set; }

        /// <summary>升级说明</summary>
        public string description { get; set; }

        /// <summary>升级包类型：1 为压缩包</summary>
        public int appType { get; set; }

        public string appHost { get; set; }

        /// <summary>
        /// The port is kept as a string, not a number.
        /// </summary>
        public string appPort { get; set; }

        public string appUrl { get; set; }
    }
}
