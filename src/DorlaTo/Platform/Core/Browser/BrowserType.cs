namespace DorlaTo.Platform.Core.Browser
{
    /// <summary>
    /// The browser kernel, named by the "browserCore" setting.
    /// </summary>
    public enum BrowserType
    {
        /// <summary>
        /// Chromium (Cef3) through Xilium.CefGlue.
        /// </summary>
        webkit = 0,
        /// <summary>
        /// Gecko (xulrunner) through GeckoFx.
        /// </summary>
        geckofx = 1,
    }

    /// <summary>
    /// What a browser is used for; its name is the name of the browser created for it.
    /// </summary>
    public enum BrowserMode
    {
        Normal = 0,
        Chrominum = 1,
        CLOUDWIN = 2,
    }
}
