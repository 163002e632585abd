/*
 * att_Upload carries the same device and FTP or HTTP access fields as att_Down, plus deviceContent
 * and deviceContentName. att_UploadCollections wraps a list of them under result.
 */
using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    public class att_Upload
    {
        public string deviceId;
        public string deviceName;
        public string serverId;
        public string deviceType;
        public string ftpHost;
        public string ftpPort;
        public string ftpUser;
        public string ftpPWD;
        public string ftpRelativeURL;
        public string httpURL;
        public string networkType;
        public string networkTypeName;
        public string deviceContent;
        public string deviceContentName;
        public string relativeURL;
    }

    public class att_UploadCollections
    {
        public List<att_Upload> result;
    }

}
