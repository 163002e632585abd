using DorlaTo.ICore.ITransfer;

namespace DorlaTo.ICore.Dao
{
    /// <summary>
    /// Plain FTP file access: open a server, move single files, close.
    /// </summary>
    public interface IFtpDao
    {
        void Open(FtpServerInf ftpInfo);
        void DownLoadFile(string remoteFile, string localFile);
        void UploadFile(string remoteFile, string localFile);
        void Close();
    }
}
