/*
 * A module that can also report whether its view instance already exists.
 */
using System;

namespace DorlaTo.Platform.ICore
{
    public interface IHost : IModule, IDisposable
    {
        /// <summary>
        /// 视图实例是否已经存在.
        /// </summary>
        bool ViewExist{get;}
    }
}
