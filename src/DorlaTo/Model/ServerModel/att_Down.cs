/*
 * att_Down describes a storage device for downloads: the FTP host, port, user, password and
 * relative URL, the HTTP and relative URLs, the network type and the device identity. ftpPort is a
 * string here. att_DownCollections wraps a list of them under result.
 */
using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    public class att_Down
    {
        public string ftpHost;
        public string deviceId;
        public string deviceType;
        public string networkType;
        public string networkTypeName;
        public string ftpUser;
        public string ftpPWD;
        public string ftpPort;
        public string serverId;
        public string ftpRelativeURL;
        public string httpURL;
        public string relativeURL;
        public string deviceName;
    }

    public class att_DownCollections
    {
        public List<att_Down> result;
    }
}
