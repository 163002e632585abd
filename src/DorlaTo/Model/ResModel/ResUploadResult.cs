/*
 * Pairs an operation code with an array of ResUploadVo entries. Each entry lists a device's FTP
 * credentials and location together with several relative URLs and a uuid.
 */
namespace DorlaTo.Model.ResModel
{
    public class ResUploadResult
    {
        public ResUploadVo[] _APP_RESULT_LIST;
        public int _APP_RESULT_OPT_CODE;
    }
    public class ResUploadVo
    {
        public string deviceContent;
        public string deviceId;
        /// <summary>
        /// deviceType is an int here, while networkType is a string.
        /// </summary>
        public int deviceType;
        public string down_priority;
        public string entityRelativeUrl;
        public string ftpHost;
        public int ftpPort;
        public string ftpPWD;
        public string ftpRelativeURL;
        public string ftpUser;
        public string httpURL;
        public string nameRelativeURL;
        public string networkType;
        public string networkTypeName;
        public string orgType;
        public string relativeURL;
        public string serverId;
        public string taskRelativeUrl;
        public string uuid;
    }
}
