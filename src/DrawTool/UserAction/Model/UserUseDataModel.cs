using System;

namespace DrawTool.UserAction.Model
{
    /// <summary>
    /// 用户使用数据记录文件的头信息
    /// </summary>
    public static class UserUseDataModel
    {
        public static string CurrentVersion = typeof(UserUseDataModel).Assembly.GetName().Version.ToString();
        /// <summary>
        /// A new id for each process run, written as 32 hex digits without hyphens (format "N").
        /// </summary>
        public static string Id = Guid.NewGuid().ToString("N");
        /// <summary>
        /// Both record times are set when the class is first used, from two separate clock reads.
        /// </summary>
        public static DateTime StartRecordTime = DateTime.Now;
        public static DateTime EndRecordTime = DateTime.Now;
        public static string rely_hardware = Environment.MachineName;
        public static string rely_os = Environment.OSVersion.Platform.ToString();
        public static string rely_os_version = Environment.OSVersion.Version.ToString();
        /// <summary>
        /// The app domain's friendly name.
        /// </summary>
        public static string rely_soft = AppDomain.CurrentDomain.FriendlyName;
        /// <summary>
        /// Environment.Version is the version of the common language runtime, not of this
        /// application.
        /// </summary>
        public static string rely_soft_version = Environment.Version.ToString();
    }
}
