/*
 * Carries where a resource can be fetched from: the device identity and type, the FTP host, port,
 * credentials and relative URL, an HTTP URL, a relative URL and the network type. Unlike the
 * similar att_Down, ftpPort is an int here.
 */
namespace DorlaTo.Model.ResModel
{
    public class WordDownloadStatus
    {

        public string deviceContent { get; set; }

        public string deviceId { get; set; }

        public string deviceName { get; set; }

        public string deviceType { get; set; }

        public string ftpHost { get; set; }

        public int ftpPort { get; set; }

        public string ftpPWD { get; set; }

        public string ftpRelativeURL { get; set; }

        public string ftpUser { get; set; }

        public string httpURL { get; set; }

        public string networkType { get; set; }

        public string networkTypeName { get; set; }

        public string relativeURL { get; set; }

        public string resID { get; set; }

        public string serverId { get; set; }
    }
}
