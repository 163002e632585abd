/*
 * Global hooks through which tool windows and context windows are shown or hidden, using static
 * delegate fields and WindowActionType. Both fields are null until assigned, and because they are
 * public fields, any code can overwrite or invoke them.
 */
using System;
namespace DorlaTo.ICore.ITeach
{
    /// <summary>
    /// 交互组件中定义的委托可以与控件类型中定义不一样
    /// </summary>
    public static class TeachControlDelegate
    {
        /// <summary>
        /// 小工具栏
        /// </summary>
        public static Action<ITeachControl, ITeachToolWindow, WindowActionType> WindowActionInvoke;
        /// <summary>
        /// 右键工具栏
        /// </summary>
        public static Action<ITeachControl, ITeachContextWindow, WindowActionType> ContextActionInvoke;
    }

    /// <summary>
    /// show and Show share the value 0, and hide and Hide share 1, so either spelling compares
    /// equal.
    /// </summary>
    public enum WindowActionType
    {
        show,
        hide,
        Show = show,
        Hide = hide
    }
}
