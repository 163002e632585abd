using System;
using System.Collections.Generic;
using System.Linq;

namespace DorlaTo.Common.Extension
{
    /// <summary>
    /// Base of the facades and factories that hand out one shared instance per type: Get makes
    /// the instance on first use and returns the same one afterwards.
    /// </summary>
    public abstract class SingleBase : IDisposable
    {
        private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();
        private readonly object _lock = new object();

        protected T Get<T>() where T : new()
        {
            return Get<T>((Action<T>)null);
        }

        /// <summary>
        /// Replaces the shared instance of T with value and returns it.
        /// </summary>
        protected T Get<T>(T value)
        {
            lock (_lock)
            {
                _instances[typeof(T)] = value;
                return value;
            }
        }

        /// <summary>
        /// As Get, with onCreate run once on the new instance before it is handed out.
        /// </summary>
        protected T Get<T>(Action<T> onCreate) where T : new()
        {
            lock (_lock)
            {
                object instance;
                if (!_instances.TryGetValue(typeof(T), out instance))
                {
                    T created = new T();
                    if (onCreate != null) onCreate(created);
                    instance = created;
                    _instances[typeof(T)] = instance;
                }
                return (T)instance;
            }
        }

        /// <summary>
        /// Forgets the instance (under whatever type it was made) and disposes it.
        /// </summary>
        protected void Remove<T>(T value)
        {
            if (value == null) return;
            lock (_lock)
            {
                foreach (var key in _instances.Where(p => ReferenceEquals(p.Value, value)).Select(p => p.Key).ToList())
                    _instances.Remove(key);
            }
            var disposable = value as IDisposable;
            if (disposable != null) disposable.Dispose();
        }

        /// <summary>
        /// Disposes every instance handed out and forgets them.
        /// </summary>
        public virtual void Dispose()
        {
            List<object> instances;
            lock (_lock)
            {
                instances = _instances.Values.ToList();
                _instances.Clear();
            }
            foreach (var disposable in instances.OfType<IDisposable>())
                disposable.Dispose();
        }
    }
}
