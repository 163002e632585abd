using System;
using System.Windows.Forms;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Platform.Core.Event;

namespace DorlaTo.Platform.ICore
{
    /// <summary>
    /// A Windows Forms window hosting one embedded browser and the web page shown in it.
    /// </summary>
    public interface IWebForm
    {
        /// <summary>
        /// 浏览器自己.
        /// </summary>
        IBrowser Browser { get;}

        /// <summary>
        /// 当前页面.
        /// </summary>
        IWebPage Page { get; }

        /// <summary>
        /// 设置样式.
        /// </summary>
        /// <param name="cssAction">The CSS action.</param>
        void SetStlye(Action<Form> cssAction);

        /// <summary>
        /// 展示页面.
        /// </summary>
        void ShowPage();

        /// <summary>
        /// 关闭页面.
        /// </summary>
        void ClosePage();
    }
}
