/*
 * Hooks commands onto component events by reflection. BindEvent finds the named event, builds a
 * handler of the event's own delegate type around an EventRelay, attaches it, and returns an
 * action that detaches it. When the source is a Windows Forms control, its Enabled is set from the
 * command and kept in step through the command's PropertyChanged. CommandManager keeps these
 * actions and runs them all on Dispose, while a direct caller of BindEvent is left holding the
 * action itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;

namespace DorlaTo.Platform.Core.Command
{
    /// <summary>
    /// Binds commands to the events of components (a button's Click and the like): raising the event
    /// runs the command through the command service. Disposing it removes every binding it made.
    /// </summary>
    public class CommandManager : IDisposable
    {
        /// <summary>
        /// Detach actions in binding order; each Bind adds one.
        /// </summary>
        private readonly List<Action> _unbinders = new List<Action>();

        public void Bind(ICommand command, IComponent source, string eventname = "Click")
        {
            if (command == null) throw new ArgumentNullException("command");
            if (source == null) throw new ArgumentNullException("source");
            _unbinders.Add(BindEvent(command, source, eventname));
        }

        /// <summary>
        /// Attaches the command to the named event of source and returns what detaches it again.
        /// Enabled of a control follows the command.
        /// </summary>
        internal static Action BindEvent(ICommand command, object source, string eventname)
        {
            // A null eventname falls back to "Click", and GetEvent finds only public events.
            EventInfo eventInfo = source.GetType().GetEvent(eventname ?? "Click");
            if (eventInfo == null)
                throw new ArgumentException(string.Format("{0} has no event {1}", source.GetType().Name, eventname), "eventname");
            var relay = new EventRelay(command);
            MethodInfo invoke = eventInfo.EventHandlerType.GetMethod("Invoke");
            var parameters = invoke.GetParameters();
            Delegate handler;
            // Only two-parameter delegate types pass. CreateDelegate binds Raise(object,
            // EventArgs) to types such as EventHandler or MouseEventHandler, and it throws for
            // parameter types that Raise cannot accept.
            if (parameters.Length == 2)
                handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, relay, typeof(EventRelay).GetMethod("Raise"));
            else
                throw new ArgumentException(string.Format("event {0} is not an event handler", eventname), "eventname");
            eventInfo.AddEventHandler(source, handler);

            var control = source as System.Windows.Forms.Control;
            PropertyChangedEventHandler enabledChanged = null;
            if (control != null)
            {
                // The control takes the command's state at once, before any change is raised.
                control.Enabled = command.Enabled;
                enabledChanged = (s, e) => { if (e.PropertyName == "Enabled") control.Enabled = command.Enabled; };
                command.PropertyChanged += enabledChanged;
            }
            // The action captures this exact handler, since RemoveEventHandler needs the same
            // delegate instance that was added.
            return () =>
            {
                eventInfo.RemoveEventHandler(source, handler);
                if (enabledChanged != null) command.PropertyChanged -= enabledChanged;
            };
        }

        public void Dispose()
        {
            // A second Dispose does nothing, because the list is cleared after the first run.
            foreach (var unbind in _unbinders) unbind();
            _unbinders.Clear();
        }

        private class EventRelay
        {
            private readonly ICommand _command;

            public EventRelay(ICommand command)
            {
                _command = command;
            }

            public void Raise(object sender, EventArgs e)
            {
                var context = new CommandContext(sender, e);
                // With a command service, the run goes through GlobalInvoke, so CommandExecuting
                // listeners can cancel it. Without one, the command runs directly and no listener
                // sees it.
                if (MyApp.CommandService != null)
                    MyApp.CommandService.GlobalInvoke(_command, context);
                else
                    _command.Execute(context);
            }
        }
    }
}
