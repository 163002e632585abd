using System;

namespace DorlaTo.Platform.ICore
{
    /// <summary>
    /// IWebPage定义为了实现productname和Container进行基本对话的所有页面
    /// 这些页面是从本地或远程HTTP请求资源加载起来的
    /// </summary>
    public interface IWebPage : IDisposable
    {
        /// <summary>
        /// 对象实例化的唯一标识.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 页面的唯一标识.
        /// </summary>
        string Url { get; }

        /// <summary>
        /// 对象被释放.
        /// </summary>
        bool IsDisposed { get; }

        /// <summary>
        /// 是否可见.
        /// </summary>
        bool IsVisible { get; set; }

        /// <summary>
        /// 设置Web页面寄出的form.
        /// </summary>
        /// <param name="form">The form.</param>
        void SetOwnerForm(IWebForm form);

        /// <summary>
        /// 页面加载.
        /// </summary>
        void Load();

        /// <summary>
        /// 页面卸载.
        /// </summary>
        void UnLoad();

        /// <summary>
		/// 调用Javascript
		/// </summary>
		/// <param name="action">The action.</param>
		/// <param name="param">The param.</param>
		/// <returns></returns>
		string InvokeJsFunction(string action, params object[] param);

        /// <summary>
		/// 调用Javascript
		/// </summary>
		/// <param name="action">The action.</param>
		/// <param name="param">The param.</param>
		/// <returns></returns>
		string InvokeJsResultFunction(string action, params object[] param);

        /// <summary>
        /// 发送消息体给网页JS.
        /// </summary>
        /// <param name="messageBody">The message body.</param>
        void PostWebPageMessage(string messageBody);

        /// <summary>
        /// 发送错误消息.
        /// </summary>
        /// <param name="messageBody">The message body.</param>
        /// <param name="msgId">The MSG id.</param>
        /// <param name="tag">The tag.</param>
        void PostErrorMessage(string messageBody, string msgId, string tag);

        /// <summary>
        /// 获取Url的注入javascript.
        /// </summary>
        /// <param name="uri">The URI.</param>
        string GetInjectFrameJs(Uri uri);

        /// <summary>
        /// 被调者收到消息.
        /// </summary>
        void CalleeMessageReceived(string message);

        /// <summary>
        /// 页面加载中事件.
        /// </summary>
        void CalleePageLoading();

        /// <summary>
        /// 页面加载完全事件.
        /// </summary>
        void CalleePageLoaded();
    }
}
