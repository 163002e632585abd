/*
 * Describes one device an upload can go to, with FTP host and login, HTTP URL, network type,
 * relative path and a down_priority value.
 */
namespace DorlaTo.Model.Networkdrive
{
    public class NetworkdriveUploadInfo
    {
        public string deviceId;
        public string deviceName;
        public int deviceType;
        public string deviceContent;
        public string ftpHost;
        public int ftpPort;
        public string ftpUser;
        public string ftpPWD;
        public string ftpRelativeURL;
        public string httpURL;
        public int networkType;
        public string networkTypeName;
        public string serverId;
        public string relativeURL;
        public string fileId;
        public int down_priority;

    }
}
