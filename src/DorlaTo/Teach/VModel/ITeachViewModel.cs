using System;
using System.Drawing;
using DorlaTo.ICore.Bus;

namespace DorlaTo.Teach.VModel
{
    /// <summary>
    /// StandardSize and the scale callback are settable, so the owner supplies them and the scale
    /// is read when called.
    /// </summary>
    public interface ITeachViewModel
    {
        /// <summary>
        /// 事件总线
        /// </summary>
        ITeachBus TeachBus { get; }

        /// <summary>
        /// 标准画布
        /// </summary>
        Size StandardSize { get; set; }

        /// <summary>
        /// 获取当前的缩放系数
        /// </summary>
        Func<float> GetScaleFactorCallback { get; set; }
    
    }
}
