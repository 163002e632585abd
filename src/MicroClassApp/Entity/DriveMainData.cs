/*
 * Shapes of the device-list reply that GetAliyunMsg deserializes with Json.NET. Only the first
 * DriveInfoMsg in datalist is kept. The UIHelpTool constructor then copies its ftpUser, ftpPWD and
 * ftpHost into AliyunToolHelp's static settings.
 */
namespace MicroClassApp.Entity
{
    /// <summary>
    /// 网盘返回的阿里云服务器信息对象
    /// </summary>
    public class DriveMainData
    {

        public Drivebody body;
        public Headers headers;
    }
    public class Drivebody
    {

        public DriveEntity content;
    }
    /// <summary>
    /// 信息对象
    /// </summary>
    public class DriveEntity
    {
        public string result;
        public DriveInfoMsg[] datalist;
        public string status;
        public string msg;
    }
    /// <summary>
    /// 信息
    /// </summary>
    public class DriveInfoMsg
    {

        public string deviceContent;
        public string deviceContentName;
        public string deviceId;
        public string deviceName;
        public string devicePriority;
        public string deviceType;
        public string ftpHost;
        public string ftpPWD;
        public string ftpPort;
        public string ftpRelativeURL;
        public string ftpUser;
        /// <summary>
        /// httpURL is passed to AliyunToolHelp for both multipart upload and download.
        /// </summary>
        public string httpURL;
        public string networkType;
        public string networkTypeName;
        public string serverId;
    }
}
