/*
 * Disposable tool window shown and hidden per ITeachControl; LocationOffset turns a control size
 * into a Point offset.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

namespace DorlaTo.ICore.ITeach
{
    /// <summary>
    /// 小工具样式
    /// </summary>
    public interface ITeachToolWindow : IDisposable
    {
        void Show(ITeachControl control);
        void Hide(ITeachControl control);
        void Close();
        Control View { get; }
        Size WindowSize { get; }

        Point LocationOffset(Size ctlSize);
    }
}
