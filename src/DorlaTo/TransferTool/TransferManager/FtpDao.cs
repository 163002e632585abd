/*
 * Wraps one FtpClient connection to a single server. Open must be called before the transfer
 * methods, which use the client it stores; Close ends the connection and clears the field so Open
 * can be called again. Remote paths are taken from the server root, with backslashes turned into
 * slashes.
 */
using System;
using System.IO;
using DorlaTo.ICore.Dao;
using DorlaTo.ICore.ITransfer;

namespace DorlaTo.TransferTool.TransferManager
{
    /// <summary>Plain FTP file access of one server: Open logs in, paths are taken from the server's root.</summary>
    public class FtpDao : IFtpDao
    {
        private FtpClient _ftp;

        public void Open(FtpServerInf ftpInfo)
        {
            _ftp = new FtpClient(ftpInfo.FtpHost, ftpInfo.FtpHostPort);
            _ftp.Open(ftpInfo.FtpUsername, ftpInfo.FtpPassword);
        }

        public void DownLoadFile(string remoteFile, string localFile)
        {
            // The local folder is created first so that GetFile can write into it.
            string dir = Path.GetDirectoryName(Path.GetFullPath(localFile));
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // Example: "books\a.epub" and "/books/a.epub" both become "/books/a.epub".
            _ftp.GetFile("/" + remoteFile.Replace('\\', '/').TrimStart('/'), localFile);
        }

        /// <summary>Stores the local file at the remote path, making its folders first.</summary>
        public void UploadFile(string remoteFile, string localFile)
        {
            string path = remoteFile.Replace('\\', '/');
            // Empty segments are dropped, so leading or doubled slashes give no empty folder
            // names. The last segment is the file name; an empty path leaves no segment, and the
            // index below then throws IndexOutOfRangeException.
            string[] dirs = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            // Starting at the root makes the folder walk independent of where the last call left
            // the session.
            _ftp.ChangeDirectory("/");
            for (int i = 0; i < dirs.Length - 1; i++)
            {
                string dir = dirs[i];
                // Folder names are compared case-insensitively; a missing folder is created in the
                // current folder before the client steps into it.
                if (!_ftp.GetDirList().Exists(item => item.ItemType == FtpItemType.Directory && item.Name.ToLower() == dir.ToLower()))
                {
                    _ftp.MakeDirectory(dir);
                }
                _ftp.ChangeDirectory(dir);
            }
            _ftp.PutFile(localFile, dirs[dirs.Length - 1], FileAction.Create);
            // After a successful upload the session is back at the root.
            _ftp.ChangeDirectory("/");
        }

        public void Close()
        {
            if (_ftp != null)
            {
                _ftp.Close();
                _ftp = null;
            }
        }
    }
}
