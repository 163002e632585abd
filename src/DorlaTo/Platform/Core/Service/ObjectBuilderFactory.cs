using System;
using System.Collections.Generic;
using System.Linq;
using CommonServiceLocator;
using DorlaTo.Common.ICore;
using Unity;
using Unity.Lifetime;

namespace DorlaTo.Platform.Core.Service
{
    /// <summary>
    /// The service locator of the application (MyApp.ServiceLocator). The LibLoaders register
    /// builders by type and name through IObjectBuilder; every request calls the registered builder,
    /// so a builder that returns a kept object hands out the same instance and one that news an
    /// object hands out a new one. The builders live in a Unity container, which is itself
    /// available as IUnityContainer.
    /// </summary>
    public class ObjectBuilderFactory : ServiceLocatorImplBase, IObjectBuilder
    {
        private static readonly object _locker = new object();
        private static ObjectBuilderFactory _instance;

        private readonly IUnityContainer _container;
        /// <summary>
        /// Keyed by type and name. A null name is the unnamed registration, so (T, null) and (T,
        /// "x") are separate builders.
        /// </summary>
        private readonly Dictionary<Tuple<Type, string>, Delegate> _builders = new Dictionary<Tuple<Type, string>, Delegate>();

        public static ObjectBuilderFactory Instance
        {
            get
            {
                // The first check skips the lock once an instance exists; the second, under the
                // lock, stops two threads that both saw null from building two factories.
                if (_instance == null)
                {
                    lock (_locker)
                    {
                        if (_instance == null)
                            _instance = new ObjectBuilderFactory();
                    }
                }
                return _instance;
            }
        }

        public ObjectBuilderFactory() : this(new UnityContainer())
        {
        }

        public ObjectBuilderFactory(IUnityContainer container)
        {
            _container = container;
            // An externally controlled lifetime means the container never disposes the factory
            // that owns it.
            _container.RegisterInstance<IObjectBuilder>(this, new ExternallyControlledLifetimeManager());
            _container.RegisterInstance<IServiceLocator>(this, new ExternallyControlledLifetimeManager());
            // The crypto service of the book packages is resolved by the name "crypto".
            _container.RegisterType<ICryptoService, DorlaTo.Common.Crypto.CryptoService>("crypto");
        }

        public IUnityContainer Container
        {
            get { return _container; }
        }

        #region IObjectBuilder

        public void AddBuilder<T>(Func<T> builder, string name = null)
        {
            if (builder == null) throw new ArgumentNullException("builder");
            var key = Tuple.Create(typeof(T), name);
            lock (_builders)
            {
                // Adding under an existing key replaces the builder. The Unity factory looks the
                // key up on every resolve, so it calls whichever builder is current.
                _builders[key] = builder;
            }
            // Unity calls Build on every resolve. Whether callers share one object or each get a
            // fresh one depends only on what the builder returns.
            _container.RegisterFactory<T>(name, c => Build(key));
        }

        public void RemoveBuidler<T>(string name)
        {
            lock (_builders)
            {
                // The container registration stays. A later resolve reaches Build, finds no
                // builder and throws NotRegisteredException.
                _builders.Remove(Tuple.Create(typeof(T), name));
            }
        }

        public bool HasBuilder(Type serviceType, string name = null)
        {
            lock (_builders)
            {
                return _builders.ContainsKey(Tuple.Create(serviceType, name));
            }
        }

        private object Build(Tuple<Type, string> key)
        {
            Delegate builder;
            lock (_builders)
            {
                _builders.TryGetValue(key, out builder);
            }
            if (builder == null)
                throw new NotRegisteredException(NotRegisteredMessage(key.Item1, key.Item2));
            // DynamicInvoke wraps anything the builder throws in a TargetInvocationException.
            return builder.DynamicInvoke();
        }

        #endregion

        #region ServiceLocatorImplBase

        protected override object DoGetInstance(Type serviceType, string key)
        {
            // A removed builder, or an interface nobody registered, is reported by name instead of
            // Unity's resolution trace.
            if (serviceType.IsInterface || serviceType.IsAbstract)
            {
                // Concrete classes are left to Unity, which can build them unregistered. Only
                // interfaces and abstract types are checked up front.
                if (!HasBuilder(serviceType, key) && !_container.IsRegistered(serviceType, key))
                    throw new NotRegisteredException(NotRegisteredMessage(serviceType, key));
            }
            try
            {
                return _container.Resolve(serviceType, key);
            }
            catch (ResolutionFailedException ex)
            {
                // Unity wraps exceptions raised inside a factory. The first NotRegisteredException
                // in the chain is rethrown so the caller gets the short message.
                for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
                {
                    if (inner is NotRegisteredException) throw inner;
                }
                throw;
            }
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            List<string> names;
            lock (_builders)
            {
                // Only named builders are listed; the unnamed one is not part of the result.
                names = _builders.Keys.Where(k => k.Item1 == serviceType && k.Item2 != null).Select(k => k.Item2).ToList();
            }
            var result = names.Select(n => Build(Tuple.Create(serviceType, n))).ToList();
            // Named registrations made on the container directly.
            foreach (var registration in _container.Registrations)
            {
                // Names that have a builder are skipped. AddBuilder registers them on the
                // container too, so they would otherwise appear twice.
                if (registration.RegisteredType == serviceType && registration.Name != null && !names.Contains(registration.Name))
                    result.Add(_container.Resolve(serviceType, registration.Name));
            }
            return result;
        }

        protected override string FormatActivationExceptionMessage(Exception actualException, Type serviceType, string key)
        {
            if (actualException is NotRegisteredException)
                return actualException.Message;
            return base.FormatActivationExceptionMessage(actualException, serviceType, key);
        }

        #endregion

        private static string NotRegisteredMessage(Type serviceType, string key)
        {
            // An empty name is reported like no name.
            if (string.IsNullOrEmpty(key))
                return string.Format("No {0} is registered", serviceType.Name);
            return string.Format("No {0} is registered under the name \"{1}\"", serviceType.Name, key);
        }

        private class NotRegisteredException : InvalidOperationException
        {
            public NotRegisteredException(string message) : base(message) { }
        }
    }
}
