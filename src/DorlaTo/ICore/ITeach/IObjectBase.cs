/*
 * Operable object with its own id and name, a settable resource string, and a settable Rectangle
 * position like the one ICanvas.CreateObject takes.
 */
using System.Drawing;

namespace DorlaTo.ICore.ITeach
{
    /// <summary>
    /// 可操作对象接口
    /// 是指可以在教学过程中对其进行操作处理的对象（如播放、切换显示、保存数据等）
    /// 所有自定义的对象操作类都可实现此接口
    /// 目前主要用于页面保存、预览、编辑过程中对对象的操作处理
    /// </summary>
    public interface IObjectBase
    { 
        string GetObjectID();
        string GetObjectName();
        string ObjectResource { set; get; }
        Rectangle ObjectPosition{ get;set;}
    }
}
