/*
 * Wraps an array of ShareFileInfo entries, each giving a file id together with the device, server,
 * FTP and HTTP location fields for that shared file.
 */
namespace DorlaTo.Model.ResModel
{
    public class ShareFileResult
    {
        public ShareFileInfo[] result;
    }
    public class ShareFileInfo
    {
        public string deviceContent;
        public string deviceContentName;
        public string deviceId;
        public string deviceName;
        public int deviceType;
        public string fileId;
        public string ftpHost;
        public int ftpPort;
        public string ftpPWD;
        public string ftpRelativeURL;
        public string ftpUser;
        public string httpURL;
        public int networkType;
        public string networkTypeName;
        public string relativeURL;
        public string serverId;
    }
}
