/*
 * Keeps the application's commands by CommandID and runs them. GlobalInvoke raises
 * CommandExecuting, lets a listener cancel, runs the command and then raises CommandExecuted with
 * the same arguments. The id overload looks the command up, passes its parameter in a new
 * CommandContext and returns what the handler stored in CommandReturnValue. Adding and removing
 * commands raise MenuCommandsChanged, and a binder registered for a component type takes over
 * BindingCommand for components of that type. The dictionary is locked; the binder list and the
 * events are not.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using DorlaTo.Platform.ICore;

namespace DorlaTo.Platform.Core.Command
{
    /// <summary>
    /// The application's command registry (MyApp.CommandService).
    /// </summary>
    public class CommandService : ICommandService
    {
        /// <summary>
        /// One command per CommandID, where CommandID equality compares both the Guid and the
        /// number.
        /// </summary>
        private readonly Dictionary<CommandID, ICommand> _commands = new Dictionary<CommandID, ICommand>();
        private readonly List<ICommandBinder> _binders = new List<ICommandBinder>();
        private readonly log4net.ILog _logger = log4net.LogManager.GetLogger("moduleCore");

        public event EventHandler<CommandContextEventArgs> CommandExecuted;

        public event EventHandler<CommandContextEventArgs> CommandExecuting;

        public event EventHandler<CommandsChangedEventArgs> MenuCommandsChanged;

        public void GlobalInvoke(ICommand command, CommandContext commandContext)
        {
            if (command == null) throw new ArgumentNullException("command");
            commandContext = commandContext ?? new CommandContext();
            var args = new CommandContextEventArgs(command, commandContext);
            if (CommandExecuting != null)
            {
                CommandExecuting(this, args);
                // If any CommandExecuting listener sets Cancel, both the command and
                // CommandExecuted are skipped.
                if (args.Cancel) return;
            }
            // Execute still checks Enabled and disposal, so a disabled command does nothing, yet
            // CommandExecuted is raised anyway.
            command.Execute(commandContext);
            if (CommandExecuted != null) CommandExecuted(this, args);
        }

        public object GlobalInvoke(CommandID commandID, object commandParamter = null)
        {
            ICommand command = FindCommand(commandID);
            if (command == null)
            {
                _logger.WarnFormat("命令未注册:{0}", commandID);
                // An unknown id is logged and gives null, the same result as a handler that set no
                // return value.
                return null;
            }
            // The sender is the service itself. Example: with GlobalInvoke(id, 5), the handler
            // reads e.CommandContext.CommandParameter as 5, and a value it puts in
            // CommandReturnValue is returned from this call.
            var context = new CommandContext(this, EventArgs.Empty) { CommandParameter = commandParamter };
            GlobalInvoke(command, context);
            return context.CommandReturnValue;
        }

        public void AddCommand(ICommand command)
        {
            if (command == null) throw new ArgumentNullException("command");
            lock (_commands)
            {
                // A command whose id is already present replaces the old one without a removal
                // event. The added event is raised outside the lock.
                _commands[command.CommandID] = command;
            }
            OnMenuCommandsChanged(command, true);
        }

        public void RemoveCommand(ICommand command)
        {
            if (command == null) return;
            bool removed;
            lock (_commands)
            {
                ICommand current;
                // The command is removed only if the stored one is this same object, so removing a
                // command that was replaced leaves its successor in place.
                removed = _commands.TryGetValue(command.CommandID, out current) && ReferenceEquals(current, command)
                    && _commands.Remove(command.CommandID);
            }
            if (removed) OnMenuCommandsChanged(command, false);
        }

        public void AddCommandBinder(ICommandBinder binder)
        {
            // Null binders and duplicate binders are ignored.
            if (binder != null && !_binders.Contains(binder)) _binders.Add(binder);
        }

        public void RemoveCommandBinder(ICommandBinder binder)
        {
            _binders.Remove(binder);
        }

        /// <summary>
        /// A command registered again under the same id replaces the earlier one.
        /// </summary>
        public ICommand RegisterCommandID(CommandID commandID, string name, EventHandler<CommandContextEventArgs> execute = null, object tag = null)
        {
            var command = new Command(commandID, name, execute, tag);
            AddCommand(command);
            return command;
        }

        public bool UnRegisterCommandID(CommandID commandID)
        {
            // Unlike RemoveCommand, this removes whatever command is registered under the id.
            ICommand command = FindCommand(commandID);
            if (command == null) return false;
            lock (_commands)
            {
                _commands.Remove(commandID);
            }
            OnMenuCommandsChanged(command, false);
            return true;
        }

        public ICommand FindCommand(CommandID commandID)
        {
            // A null id gives null instead of reaching the dictionary.
            if (commandID == null) return null;
            lock (_commands)
            {
                ICommand command;
                return _commands.TryGetValue(commandID, out command) ? command : null;
            }
        }

        public IList<ICommand> FindCommandGroups(Guid guid)
        {
            lock (_commands)
            {
                // The matches are copied to a list inside the lock, so the caller gets a snapshot,
                // which is empty when nothing matches.
                return _commands.Values.Where(c => c.CommandID.Guid == guid).ToList();
            }
        }

        /// <summary>
        /// A binder registered for the component's type binds it; otherwise the command is attached
        /// to the named event of the component.
        /// </summary>
        public void BindingCommand(CommandID command, IComponent component, string eventname = "Click")
        {
            ICommand cmd = FindCommand(command);
            if (cmd == null)
                throw new ArgumentException(string.Format("命令未注册:{0}", command), "command");
            // The first binder, in registration order, whose SourceType accepts the component is
            // used.
            ICommandBinder binder = _binders.FirstOrDefault(b => b.SourceType != null && b.SourceType.IsInstanceOfType(component));
            if (binder != null)
                binder.Bind(cmd, component, eventname);
            else
                CommandManager.BindEvent(cmd, component, eventname);
        }

        private void OnMenuCommandsChanged(ICommand command, bool added)
        {
            if (MenuCommandsChanged != null) MenuCommandsChanged(this, new CommandsChangedEventArgs(command, added));
        }

        /// <summary>
        /// Clears the registrations, binders and listeners, but does not dispose the commands
        /// themselves.
        /// </summary>
        public void Dispose()
        {
            lock (_commands)
            {
                _commands.Clear();
            }
            _binders.Clear();
            CommandExecuted = null;
            CommandExecuting = null;
            MenuCommandsChanged = null;
        }
    }
}
