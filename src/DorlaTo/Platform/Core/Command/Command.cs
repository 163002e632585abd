/*
 * Commands that run event handlers. Command holds a multicast handler that Execute calls with a
 * CommandContextEventArgs, and it raises PropertyChanged when the stored Enabled flag changes so
 * that bound controls can follow it. ClickCommand adds a canExecute test to Enabled, and
 * ActionCommand wraps a parameterless action under a newly generated command id. Dispose drops the
 * handlers and listeners and turns Execute into a no-op.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using DorlaTo.Platform.ICore;

namespace DorlaTo.Platform.Core.Command
{
    /// <summary>
    /// A command that runs the handlers bound to it.
    /// </summary>
    public class Command : ICommand
    {
        private EventHandler<CommandContextEventArgs> _execute;
        private bool _enabled = true;

        public Command(CommandID commandID, string name, EventHandler<CommandContextEventArgs> execute = null, object tag = null)
        {
            CommandID = commandID;
            Name = name;
            _execute = execute;
            Tag = tag;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public CommandID CommandID { get; private set; }

        public string Name { get; private set; }

        public virtual bool Enabled
        {
            get { return _enabled; }
            set
            {
                // Setting the same value raises no PropertyChanged.
                if (_enabled == value) return;
                _enabled = value;
                OnPropertyChanged("Enabled");
            }
        }

        public object Tag { get; set; }

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Runs the bound handlers unless the command is disabled or disposed.
        /// </summary>
        public virtual void Execute(CommandContext commandContext)
        {
            if (IsDisposed || !Enabled) return;
            // The delegate is read once, so the null check and the call use the same value even if
            // Dispose clears the field in between.
            var handler = _execute;
            // A null context gives the handler a null sender and an empty CommandContext.
            if (handler != null)
                handler(commandContext == null ? null : commandContext.Sender, new CommandContextEventArgs(this, commandContext ?? new CommandContext()));
        }

        public void BindHandler(EventHandler<CommandContextEventArgs> execute)
        {
            // Handlers add up, so binding the same handler twice runs it twice.
            _execute += execute;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Dispose()
        {
            IsDisposed = true;
            _execute = null;
            PropertyChanged = null;
        }
    }

    /// <summary>
    /// A command bound to a click; canExecute decides whether it is enabled.
    /// </summary>
    public class ClickCommand : Command
    {
        private readonly Func<bool> _canExecute;

        public ClickCommand(CommandID commandID, string name, Func<bool> canExecute, EventHandler<CommandContextEventArgs> execute, object tag = null)
            : base(commandID, name, execute, tag)
        {
            _canExecute = canExecute;
        }

        public ClickCommand(CommandID commandID, string name, EventHandler<CommandContextEventArgs> execute, object tag = null)
            : this(commandID, name, null, execute, tag)
        {
        }

        public override bool Enabled
        {
            // Here Enabled also depends on canExecute, yet a change in canExecute raises no
            // PropertyChanged. A control bound by CommandManager therefore only updates when the
            // stored flag changes.
            get { return base.Enabled && (_canExecute == null || _canExecute()); }
            set { base.Enabled = value; }
        }
    }

    /// <summary>
    /// A command that runs an action.
    /// </summary>
    public class ActionCommand : ClickCommand
    {
        /// <summary>
        /// Each ActionCommand gets a new id, and the sender and arguments are ignored.
        /// </summary>
        public ActionCommand(string name, Func<bool> canExecute, Action execute)
            : base(DorlaTo.Common.StandardCommands.GenerateCommandID(), name, canExecute, (s, e) => execute())
        {
        }
    }
}
