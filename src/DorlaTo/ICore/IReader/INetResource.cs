/*
 * Shows or hides a form; Text and ResTitle are read-only, ResType is settable, and ShowForm's
 * handler is optional.
 */
using System;

namespace DorlaTo.ICore.IReader
{
    /// <summary>
    /// 网络样式接口
    /// </summary>
    public interface INetResource
    {
        void ShowForm(EventHandler handler = null);
        void HideForm();
        string Text{ get;}
        string ResTitle{ get;}
        string ResType { get; set; }
    }
}
