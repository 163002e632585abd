/*
 * Disposable right-click window shown and hidden per ITeachControl; it exposes its View and size
 * and reports button enablement as a string array.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

namespace DorlaTo.ICore.ITeach
{
    /// <summary>
    /// 右键工具栏接口
    /// </summary>
    public interface ITeachContextWindow : IDisposable
    {
        void SelectedContextItem(Control control);
        void Show(ITeachControl control);
        void Hide(ITeachControl control);
        void Close();
        Control View { get; }
        Size WindowSize { get; }

        string[] GetButtonEnable();
    }
}
