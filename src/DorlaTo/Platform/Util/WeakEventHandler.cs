/*
 * Wraps an event handler so that the event source holds only a weak reference to the handler's
 * target. Subscribing Handler, or the instance through its implicit conversion, forwards each
 * event by reflection while the target is alive. Once the target has been collected, events are
 * dropped.
 */
using System;
using System.Reflection;

namespace DorlaTo.Platform.Util
{
    public class WeakEventHandler<TEventArgs> where TEventArgs : EventArgs
    {
        public WeakReference Reference { get; private set; }

        public MethodInfo Method { get; private set; }

        public EventHandler<TEventArgs> Handler { get; private set; }

        public WeakEventHandler(EventHandler<TEventArgs> eventHandler)
        {
            Reference = new WeakReference(eventHandler.Target);
            Method = eventHandler.Method;
            Handler = new EventHandler<TEventArgs>(Invoke);
        }

        public void Invoke(object sender, TEventArgs e)
        {
            object targetOld = Reference.Target;

            if (targetOld != null)
            {
                Method.Invoke(targetOld, new object[] { sender, e });
            }
        }

        public static implicit operator EventHandler<TEventArgs>(WeakEventHandler<TEventArgs> weakHandler)
        {
            return weakHandler.Handler;
        }
    }
}
