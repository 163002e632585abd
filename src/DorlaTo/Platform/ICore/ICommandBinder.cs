using System;

namespace DorlaTo.Platform.ICore
{
    /// <summary>
    /// 命令组注册
    /// </summary>
    public interface ICommandBinder
    {
        /// <summary>
        /// 对象类型信息.
        /// </summary>
        Type SourceType { get; }

        /// <summary>
        /// command作用在source的eventname事件.
        /// </summary>
        /// <param name="command">命令</param>
        /// <param name="source">组件</param>
        /// <param name="eventname">事件Name</param>
        void Bind(ICommand command,System.ComponentModel.IComponent source,string eventname="Click");
    }
}
