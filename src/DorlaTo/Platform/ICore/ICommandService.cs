using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using DorlaTo.Platform.Core.Command;

namespace DorlaTo.Platform.ICore
{
    /// <summary>
    /// Central registry of commands. It runs them globally, raising CommandExecuting before and
    /// CommandExecuted after each run, and binds them to component events. Commands are keyed by
    /// CommandID, and FindCommandGroups returns every command that shares a group Guid.
    /// RegisterCommandID creates and adds a global command from an id, a name and an optional
    /// handler and tag. UnRegisterCommandID reports whether anything was removed. BindingCommand
    /// and ICommandBinder default to the Click event when no event name is given, so another event
    /// must be named explicitly. The second GlobalInvoke overload looks up the command by id and
    /// returns a result object, while the first runs an instance already held.
    /// </summary>
    public interface ICommandService : IDisposable
    {
        /// <summary>
        /// Command被执行事件
        /// </summary>
        event EventHandler<CommandContextEventArgs> CommandExecuted;

        /// <summary>
        /// Command将被执行事件.
        /// </summary>
        event EventHandler<CommandContextEventArgs> CommandExecuting;

        /// <summary>
        /// 菜单变动.
        /// </summary>
        event EventHandler<CommandsChangedEventArgs> MenuCommandsChanged;

        /// <summary>
        /// 全局执行.
        /// </summary>
        /// <param name="command">执行的命令.</param>
        /// <param name="commandContext">执行的上下文.</param>
        void GlobalInvoke(ICommand command, CommandContext commandContext);

        /// <summary>
        /// 全局执行.
        /// </summary>
        /// <param name="commandID">执行的命令的ID.</param>
        /// <param name="commandParamter">执行的上下文.</param>
        object GlobalInvoke(CommandID commandID, object commandParamter=null);

        /// <summary>
        /// 添加一个命令.
        /// </summary>
        /// <param name="command">The command.</param>
        void AddCommand(ICommand command);

        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="command">The command.</param>
        void RemoveCommand(ICommand command);

        /// <summary>
        /// 命令组绑定事件到命令上.
        /// </summary>
        void AddCommandBinder(ICommandBinder binder);

        /// <summary>
        /// 命令组绑定事件到命令上.
        /// </summary>
        void RemoveCommandBinder(ICommandBinder binder);

        /// <summary>
        /// 作为全局命令注册
        /// </summary>
        /// <param name="commandID">The command ID.</param>
        /// <param name="name">The name.</param>
        /// <param name="execute">The execute.</param>
        ICommand RegisterCommandID(CommandID commandID, string name, EventHandler<CommandContextEventArgs> execute = null, object tag = null);

        /// <summary>
        /// 作为全局命令注销
        /// </summary>
        /// <param name="commandID">The command ID.</param>
        bool UnRegisterCommandID(CommandID commandID);

        /// <summary>
        /// Finds the command.
        /// </summary>
        /// <param name="commandID">The command ID.</param>
        ICommand FindCommand(CommandID commandID);

        /// <summary>
        /// 查找命令组.
        /// </summary>
        /// <param name="guid">GUID.</param>
        System.Collections.Generic.IList<ICommand> FindCommandGroups(Guid guid);

        /// <summary>
        /// 命令绑定
        /// </summary>
        void BindingCommand(CommandID command, IComponent component, string eventname = "Click");
    }
}
