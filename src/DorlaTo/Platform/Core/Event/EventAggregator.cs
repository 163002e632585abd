using System;
using System.Collections.Generic;
using System.Linq;

namespace DorlaTo.Platform.Core.Event
{
    /// <summary>
    /// A subscriber receives every published message of type TMessage (or derived from it).
    /// </summary>
    public interface IHandle<TMessage>
    {
        void Handle(TMessage message);
    }

    /// <summary>
    /// Hands messages from publishers to the subscribers that handle their type.
    /// </summary>
    public interface IEventAggregator
    {
        void Subscribe(object subscriber);

        void Unsubscribe(object subscriber);

        void Publish(object message);
    }

    /// <summary>
    /// An object that publishes its messages through the aggregator it is given.
    /// </summary>
    public interface IEventPublisher
    {
        IEventAggregator EventAggregator { get; set; }
    }

    /// <summary>
    /// The application's message collection (MyApp.MessageCollection). Subscribers are held weakly,
    /// so subscribing does not keep a view alive.
    /// </summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly List<WeakReference> _subscribers = new List<WeakReference>();

        public void Subscribe(object subscriber)
        {
            if (subscriber == null) throw new ArgumentNullException("subscriber");
            lock (_subscribers)
            {
                if (_subscribers.Any(r => ReferenceEquals(r.Target, subscriber)))
                    return;
                _subscribers.Add(new WeakReference(subscriber));
            }
        }

        public void Unsubscribe(object subscriber)
        {
            lock (_subscribers)
            {
                _subscribers.RemoveAll(r => !r.IsAlive || ReferenceEquals(r.Target, subscriber));
            }
        }

        public void Publish(object message)
        {
            if (message == null) throw new ArgumentNullException("message");
            List<object> targets;
            lock (_subscribers)
            {
                _subscribers.RemoveAll(r => !r.IsAlive);
                targets = _subscribers.Select(r => r.Target).Where(t => t != null).ToList();
            }
            Type messageType = message.GetType();
            foreach (var target in targets)
            {
                foreach (var handler in target.GetType().GetInterfaces()
                    .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IHandle<>)
                        && i.GetGenericArguments()[0].IsAssignableFrom(messageType)))
                {
                    handler.GetMethod("Handle").Invoke(target, new[] { message });
                }
            }
        }
    }
}
