/*
 * A FileDownloader whose location holds only the given URL.
 */
using MyDownloader.Core;

namespace TransferLib.Http
{
    public class HttpFileDownloader : FileDownloader
    {
        public HttpFileDownloader(string url)
            : base(new ResourceLocation { URL = url })
        {
        }
    }
}
