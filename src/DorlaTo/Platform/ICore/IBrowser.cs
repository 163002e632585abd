using System;
using System.Windows.Forms;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Platform.Core.Event;

namespace DorlaTo.Platform.ICore
{
    /// <summary>
    /// IBrowser定义内嵌浏览器的通用操作和将接口
    /// </summary>
    public interface IBrowser : IDisposable
    {
        /// <summary>
        /// 消息接受事件.
        /// </summary>
        [Obsolete("为了兼容老接口，请请使用IWebPage.CalleeMessageReceived替换.")]
        event Action<string, string> MessageReceivedEvent;

        /// <summary>
        /// 内嵌浏览器的定义名称
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 浏览器的展现是一个UI控件.
        /// </summary>
        Control View { get; }

        /// <summary>
        /// 当前navigate的页面.
        /// </summary>
        IWebPage CurrentPage { get; }

        /// <summary>
        /// 导航.
        /// </summary>
        void Navigate(BrowserUri url);
        /// <summary>
        /// 加载页面资源.
        /// </summary>
        void Navigate(IWebPage page);
        /// <summary>
        /// 结束当前页面.
        /// </summary>
        void End(IWebPage page);

        /// <summary>
        /// 初始化浏览器.
        /// </summary>
        void Init();

        /// <summary>
        /// 重新加载.
        /// </summary>
        void Reload();

        /// <summary>
        /// 执行脚本.
        /// </summary>
        /// <param name="script">The script.</param>
        void InvokeScript(string script);

        /// <summary>
        /// Posts the web page message.
        /// </summary>
        /// <param name="messageBody">The message body.</param>
        void PostWebPageMessage(string messageBody);

        /// <summary>
        /// 发送错误页面消息.
        /// </summary>
        /// <param name="messageError">错误内容.</param>
        /// <param name="tag">标识.</param>
        /// <param name="msgId">The MSG id.</param>
        void PostErrorMessage(string messageError, string tag, string msgId);

        /// <summary>
        /// 当前页面全屏.
        /// </summary>
        void EnableDefaultFullscreen();
    }
}
