using DorlaTo.Platform.ICore;

namespace DorlaTo.Platform.Core.Browser
{
    /// <summary>
    /// The address of a page: AbsolutePath + RelativePath, then Symbol and Query. A local page is
    /// loaded from a file (or from CertPath, the chrome:// address of the assets, where the kernel
    /// has one).
    /// </summary>
    public class BrowserUri
    {
        public BrowserUri()
        {
            Scheme = BrowserUriScheme.local;
            Symbol = "?";
        }

        public BrowserUriScheme Scheme { get; set; }

        public string AbsolutePath { get; set; }

        public string RelativePath { get; set; }

        public string Query { get; set; }

        /// <summary>
        /// What stands between the path and the query: "?" or "#".
        /// </summary>
        public string Symbol { get; set; }

        public string CertPath { get; set; }
    }
}
