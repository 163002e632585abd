/*
 * Binds event handlers to sources so that they are detached automatically when a chosen event on
 * an owner object fires. Bind finds that owner event by reflection, gets or creates the owner's
 * DisposeRefer, and registers the handler through add and remove actions supplied by the caller.
 * CreateDynamicDelegate builds the handler that the DisposeRefer attaches to the owner event. The
 * static table maps each owner to its DisposeRefer until the refer releases itself.
 */
using System;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;

namespace DorlaTo.Common.WeakEvents
{
    public static class EventBinder
    {
        /// <summary>
        /// Keyed by the owner object using its own equality; ClearListenter removes an entry when
        /// its DisposeRefer releases.
        /// </summary>
        private static ConcurrentDictionary<object, DisposeRefer> _disposeEvents = new ConcurrentDictionary<object, DisposeRefer>();
        public static void Bind<TEventSource, TEventHandler, TDispose>(TEventSource source, Action<TEventSource, TEventHandler> addEvent, Action<TEventSource, TEventHandler> removeEvent, TEventHandler eventHandler, TDispose dispose, string disposeEventName)
        {
            // Searches the owner's runtime type for public and non-public, instance and static
            // events.
            var targetEvent = dispose.GetType().GetEvent(disposeEventName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (targetEvent == null)
                throw new ArgumentException("disposeEventName 不是一个事件名称不正确");
            // The factory runs only for a new owner, so the first Bind for an owner fixes which
            // event clears it; a different disposeEventName given later is looked up but not used.
            DisposeRefer _dr = _disposeEvents.GetOrAdd(dispose, (f) => new DisposeRefer(dispose, targetEvent));
            // Each source and handler pair has its own EventRefer, so one handler can be bound to
            // several sources under one owner; binding the same pair again changes nothing.
            var _eventRefer = _dr.GetOrAddRefer(Tuple.Create<object, object>(source, eventHandler));
            _eventRefer.RegisterEvent(source, addEvent, removeEvent, eventHandler);

        }

        /// <summary>
        /// 生成与指定定义和调用维度的动态方法
        /// </summary>
        /// <param name="delegateType">需要生成动态方法的委托类型</param>
        /// <param name="instance">动态方法定义的一个实例对象</param>
        /// <param name="methodName">动态方法定义的一个实例方法</param>
        /// <returns></returns>
        public static Delegate CreateDynamicDelegate(Type delegateType, object instance, string methodName)
        {
            // Builds a lambda with the delegate's own signature that boxes every argument into an
            // object[] and calls the named non-public instance method of DisposeRefer on instance.
            // For EventHandler, for example, it is (sender, e) => instance.ClearRefers(new
            // object[] { sender, e }). The method is always looked up on DisposeRefer, so instance
            // must be one.
            var invokeMethod = delegateType.GetMethod("Invoke");
            var parameters = invokeMethod.GetParameters();

            ParameterExpression[] paramExpression = new ParameterExpression[parameters.Length];
            Expression[] convertedParameters = new Expression[parameters.Length];

            for (int i = 0; i < parameters.Length; i++)
            {
                paramExpression[i] = Expression.Parameter(parameters[i].ParameterType, parameters[i].Name);
                convertedParameters[i] = Expression.Convert(paramExpression[i], typeof(object));
            }

            //DynamicInvoking
            var method = typeof(DisposeRefer).GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance);
            Expression callExpression = Expression.Call(Expression.Constant(instance), method, Expression.NewArrayInit(typeof(object), convertedParameters));

            // For a void delegate, the method's object result is dropped; otherwise it is cast to
            // the delegate's return type.
            if (!invokeMethod.ReturnType.Equals(typeof(void)))
            {
                callExpression = Expression.Convert(callExpression, invokeMethod.ReturnType);
            }

            var expression = Expression.Lambda(delegateType, callExpression, paramExpression);

            return expression.Compile();
        }

        /// <summary>
        /// Only empties the table; no handler is detached and no owner event is unhooked.
        /// </summary>
        public static void Dispose()
        {
            _disposeEvents.Clear();
        }

        /// <summary>
        /// referKey must equal the key used by Bind, i.e. Tuple.Create&lt;object,
        /// object&gt;(source, handler); Tuple compares by value, so a new tuple with the same items
        /// matches.
        /// </summary>
        public static void RemoveListener(object disposeKey, object referKey)
        {
            DisposeRefer _dr = default(DisposeRefer);
            if (_disposeEvents.TryGetValue(disposeKey, out _dr)) _dr.RemoveRefer(referKey);
        }

        public static void RemoveEventBinder(object disposeKey)
        {
            DisposeRefer _dr = default(DisposeRefer);
            if (_disposeEvents.TryGetValue(disposeKey, out _dr)) _dr.Clear();
        }

        /// <summary>
        /// Called from DisposeRefer.Release; returns the removed refer, or null if the owner was
        /// not in the table.
        /// </summary>
        internal static DisposeRefer ClearListenter(object disposeKey)
        {
            DisposeRefer _dr = default(DisposeRefer);
            _disposeEvents.TryRemove(disposeKey, out _dr);
            return _dr;
        }
    }
}
