/*
 * Turns the browser type fixed at construction into matching browser and kernel objects, so both
 * come from the same engine. Each call creates a new instance.
 */
using System;
using DorlaTo.Platform.ICore;

namespace DorlaTo.Platform.Core.Browser
{
    /// <summary>
    /// Creates the browsers and the kernel of one browser type.
    /// </summary>
    public class BrowserFactory
    {
        public BrowserFactory(BrowserType browserType)
        {
            BrowserType = browserType;
        }

        public BrowserType BrowserType { get; private set; }

        /// <summary>
        /// BrowserManager.GetBrowser passes the BrowserMode name here (for example "Normal"), and
        /// it is handed to the browser's constructor.
        /// </summary>
        public IBrowser CreateBrowser(string name)
        {
            switch (BrowserType)
            {
                case BrowserType.geckofx:
                    return new GeckofxBrowser(name);
                // Both webkit and any value outside the enum land here, so webkit is also the
                // fallback.
                default:
                    return new WebkitBrowser(name);
            }
        }

        public IBrowserKernel CreateKernel()
        {
            switch (BrowserType)
            {
                case BrowserType.geckofx:
                    return new GeckofxKernel();
                default:
                    return new WebkitKernel();
            }
        }
    }
}
