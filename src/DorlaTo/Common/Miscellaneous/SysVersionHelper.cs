using System;

namespace DorlaTo.Common.Miscellaneous
{
    public class SysVersionHelper
    {
        private static int index_data_version = 0;
        /// <summary>
        /// 账号服务端内容版本
        /// </summary>
        private static int index_server_content_version = 3;
        private static int index_metadata_version = 2;
        private static int index_local_content_version = 3;

        public static int commidity_data_version_3 = 3;
        public static int commidity_data_version_31 = 31;

        public static string GetDataVersion(string sysVersion)
        {
            var ss = NormalizeSysVersion(ref sysVersion).Split('.');
            return ss[SysVersionHelper.index_data_version];
        }
        public static string GetServerContentVersion(string sysVersion)
        {
            var ss = NormalizeSysVersion(ref sysVersion).Split('.');
            return ss[SysVersionHelper.index_server_content_version];
        }
        public static string GetMetaDataVersion(string sysVersion)
        {
            var ss = NormalizeSysVersion(ref sysVersion).Split('.');
            return ss[SysVersionHelper.index_metadata_version];
        }
        public static string GetLocalContentVersion(string sysVersion)
        {
            var ss = NormalizeSysVersion(ref sysVersion).Split('.');
            return ss[SysVersionHelper.index_local_content_version];
        }

        /// <summary>
        /// Each Increase helper returns a new string and leaves its argument as it was, so callers
        /// must store the result.
        /// </summary>
        public static string IncreaseDataVersion(string sysVersion)
        {
            return IncreaseVersion(sysVersion, index_data_version);
        }
        public static string IncreaseServerContentVersion(string sysVersion)
        {
            return IncreaseVersion(sysVersion, index_server_content_version);
        }
        public static string IncreaseMetaDataVersion(string sysVersion)
        {
            return IncreaseVersion(sysVersion, index_metadata_version);
        }
        public static string IncreaseLocalContentVersion(string sysVersion)
        {
            return IncreaseVersion(sysVersion, index_local_content_version);
        }

        public static string Get_Data_ServerContent_Version(string sysVersion)
        {
            string result = GetDataVersion(sysVersion) + "." +
                GetServerContentVersion(sysVersion);
            return result;
        }

        private static string IncreaseVersion(string sysVersion, int index)
        {
            string result = string.Empty;
            var ss = NormalizeSysVersion(ref sysVersion).Split('.');
            string vers = string.Empty;
            for (int i = 0; i < ss.Length; i++)
            {
                vers = ss[i];
                if (i == index)
                    vers = (Convert.ToInt32(vers) + 1).ToString();
                if (i > 0)
                    result += '.';
                result += vers;
            }
            return result;
        }

        /// <summary>
        /// The ref only updates the calling helper's own parameter, so the string held by whoever
        /// called the public helper keeps its original value.
        /// </summary>
        private static string NormalizeSysVersion(ref string sysVersion)
        {
            var ss = sysVersion.Split('.');
            if (ss.Length != 4)
            {
                sysVersion = "3.0.0.0";
            }
            return sysVersion;
        }

    }
}
