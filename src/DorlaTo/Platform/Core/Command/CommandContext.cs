using System;
using System.ComponentModel;
using DorlaTo.Platform.ICore;

namespace DorlaTo.Platform.Core.Command
{
    /// <summary>
    /// What a command runs with: the source of the call, its event arguments, the parameter handed to
    /// GlobalInvoke, and the value a handler gives back.
    /// </summary>
    public class CommandContext
    {
        public CommandContext(object sender = null, EventArgs eventArgs = null)
        {
            Sender = sender;
            EventArgs = eventArgs;
        }

        public object Sender { get; private set; }

        public EventArgs EventArgs { get; private set; }

        public object CommandParameter { get; set; }

        public object CommandReturnValue { get; set; }
    }

    /// <summary>
    /// Handed to the handler of a command and to the CommandExecuting/CommandExecuted listeners;
    /// a CommandExecuting listener that sets Cancel stops the run.
    /// </summary>
    public class CommandContextEventArgs : CancelEventArgs
    {
        public CommandContextEventArgs(ICommand command, CommandContext commandContext)
        {
            Command = command;
            CommandContext = commandContext;
        }

        public ICommand Command { get; private set; }

        public CommandContext CommandContext { get; private set; }

        public object Tag
        {
            get { return Command == null ? null : Command.Tag; }
        }
    }

    /// <summary>
    /// A command added to or removed from the command service.
    /// </summary>
    public class CommandsChangedEventArgs : EventArgs
    {
        public CommandsChangedEventArgs(ICommand command, bool added)
        {
            Command = command;
            Added = added;
        }

        public ICommand Command { get; private set; }

        public bool Added { get; private set; }
    }
}
