/*
 * Embedded browser address schemes; local is zero, so an unset field reads as local.
 */
namespace DorlaTo.Platform.ICore
{
    /// <summary>
    /// 浏览器地址的协议类型.
    /// </summary>
    public enum BrowserUriScheme
    {
        local = 0,
        http = 1,
    }
}
