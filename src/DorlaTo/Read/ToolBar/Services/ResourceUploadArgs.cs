using DorlaTo.Model.ResModel.Vo;

namespace DorlaTo.Read.ToolBar.Services
{
    /// <summary>
    /// What an upload of a user resource carries from the start of its transfers (file and task
    /// XML) to their callbacks: the resource, where it goes on the server (FTP or object store)
    /// and the server's ids. A value type: the upload list keeps copies.
    /// </summary>
    public struct ResourceUploadArgs
    {
        public string guid;
        public ResourceVo vo;
        public string resourceId;
        /// <summary>
        /// The resource library (3 public, 4 private, ...).
        /// </summary>
        public int resLibId;
        public string path;
        public string deviceId;
        /// <summary>
        /// "private" or "public".
        /// </summary>
        public string uploadType;
        public string nameRelativeURL;
        public string localfile;
        public string XmlLocalfile;
        public string XmlremotingFile;
        public string ftpHost;
        public int ftpPort;
        public string ftpUser;
        public string ftpPWD;
        public string Bucket;
        public string Key;
        public string TransTp;
    }
}
