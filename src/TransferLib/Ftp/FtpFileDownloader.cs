/*
 * Builds a FileDownloader whose location carries the given URL, login, password and authenticate
 * flag; downloading is in the base class.
 */
using MyDownloader.Core;

namespace TransferLib.Ftp
{
    public class FtpFileDownloader : FileDownloader
    {
        public FtpFileDownloader(string url, string user, string password, bool authenticate)
            : base(new ResourceLocation { URL = url, Login = user, Password = password, Authenticate = authenticate })
        {
        }
    }
}
