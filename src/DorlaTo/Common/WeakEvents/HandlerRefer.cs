/*
 * HandlerRefer wraps a generated delegate for a delegate type together with that type's parameter
 * list. EventRefer records one subscription of a handler on a source. It subscribes through a
 * caller-supplied add action, at most once, until UnRegisterEvent detaches it with the matching
 * remove action and drops its references.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace DorlaTo.Common.WeakEvents
{
    public class HandlerRefer
    {
        private Delegate dynamiceDelegate = null;

        private ParameterInfo[] _parameters;

        private HandlerRefer(Delegate handler, ParameterInfo[] parameters) {
            dynamiceDelegate = handler; _parameters = parameters;
        }

        public HandlerRefer CreateHandler<TEventHandler>()
        {
            // Any delegate type passes, since delegates derive from MulticastDelegate and so from
            // Delegate; Delegate itself does not.
            if (!typeof(TEventHandler).IsSubclassOf(typeof(Delegate)))
                throw new ArgumentException("TEventHandler is not delegate");
            MethodInfo invokeMethod = typeof(TEventHandler).GetMethod("Invoke");
            _parameters = invokeMethod.GetParameters();
            Delegate handler = EventBinder.CreateDynamicDelegate(typeof(TEventHandler), this, "Listener");
            return new HandlerRefer(handler, _parameters);
        }
    }

    internal class EventRefer
    {
        private object EventSource;
        private object Handler;
        private Delegate AddDelegate;
        private Delegate RemoveDelegate;

        private bool _isRegisterd;

        internal EventRefer RegisterEvent(object source, Delegate addEvent, Delegate removeEvent,object eventHandler)
        {
            // A repeated call while registered keeps the first source and handler and adds
            // nothing, which makes repeated Bind calls for one pair harmless.
            if (!_isRegisterd)
            {
                EventSource = source;
                Handler = eventHandler;
                AddDelegate = addEvent;
                RemoveDelegate = removeEvent;
                if (AddDelegate != null)
                    AddDelegate.DynamicInvoke(EventSource, Handler);
                _isRegisterd = true;
            }
            return this;
        }

        internal void UnRegisterEvent()
        {
            if (!_isRegisterd) return;
            if (RemoveDelegate != null)
                RemoveDelegate.DynamicInvoke(EventSource, Handler);
            // Dropping the references lets the source and handler be collected and allows this
            // EventRefer to register again.
            Dipose();
        }

        void Dipose()
        {
            EventSource = null;
            Handler = null;
            AddDelegate = null;
            RemoveDelegate = null;
            _isRegisterd = false;
        }
    }
}
