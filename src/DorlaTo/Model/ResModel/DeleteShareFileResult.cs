/*
 * Wraps an array of DeleteShareFileInfo entries. Each entry pairs an integer delStatus with the
 * device, server and share ids and the FTP and HTTP location fields.
 */
namespace DorlaTo.Model.ResModel
{
    public class DeleteShareFileResult
    {
        public DeleteShareFileInfo[] result;
    }
    public class DeleteShareFileInfo
    {
        public int delStatus;
        public string deviceId;
        public int deviceType;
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
        public string shareId;
    }
}
