/*
 * Ties a set of event registrations to one owner object and one of its events. The constructor
 * subscribes a generated handler to that event. When the event fires, ClearRefers unregisters
 * every EventRefer. Once none remain, Release unsubscribes the handler and removes this object
 * from EventBinder's table.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;

namespace DorlaTo.Common.WeakEvents
{
    internal class DisposeRefer
    {
        private object _disposeObj;
        /// <summary>
        /// Keyed by the refer object; EventBinder passes a (source, handler) tuple, so equal tuples
        /// share one entry.
        /// </summary>
        private ConcurrentDictionary<object, EventRefer> _dActions = new ConcurrentDictionary<object, EventRefer>();
        private Action _releaseAction;

        /// <summary>
        /// 释放资源的实例对象，以及一组基于引用对象的释放动作
        /// </summary>
        /// <param name="disposedObj">资源释放实例对象</param>
        /// <param name="targetEvent">资源释放动作</param>
        internal DisposeRefer(object disposedObj, EventInfo targetEvent)
        {
            _disposeObj = disposedObj;
            AttachRemoveAction(disposedObj, targetEvent);
        }

        /// <summary>
        /// 获取或添加引用对象所对应的释放动作，后续需执行EventRefer的RegisterEvent完成事件的关联
        /// </summary>
        /// <param name="refer">引用对象</param>
        /// <returns>指定字典的动作关联对象（需手动注册）</returns>
        internal EventRefer GetOrAddRefer(object refer)
        {
            // If the key exists, the stored EventRefer is returned and the newly built one is
            // discarded.
            return _dActions.GetOrAdd(refer, new EventRefer());
        }

        /// <summary>
        /// 清除所有引用对象以及对应的动作
        /// </summary>
        internal void Clear()
        {
            this.ClearRefers(null);
        }

        /// <summary>
        /// Target of the generated owner-event handler; args receives the event's boxed arguments,
        /// which are ignored. Keys is a snapshot, so removing entries while looping is allowed.
        /// </summary>
        private object ClearRefers(params object[] args)
        {
            var keys = _dActions.Keys;
            foreach (var key in keys)
            {
                this.RemoveRefer(key);
            }
            return null;
        }
        /// <summary>
        /// 清除单个引用对象以及对应的动作
        /// </summary>
        /// <param name="referKey">单个引用对象</param>
        internal void RemoveRefer(object referKey)
        {
            EventRefer _er = default(EventRefer);
            if (_dActions.TryRemove(referKey, out _er)) _er.UnRegisterEvent();
            // Runs after any removal attempt; removing the last refer releases the owner hook, so
            // later Bind calls for that owner build a fresh DisposeRefer.
            if (_dActions.Count == 0)
            {
                Release();
            }
        }

        private void AttachRemoveAction(object target, EventInfo targetEvent)
        {
            var eventType = targetEvent.EventHandlerType;
            var dynamicDelegate = EventBinder.CreateDynamicDelegate(eventType, this, "ClearRefers");
            targetEvent.AddEventHandler(target, dynamicDelegate);
            // Keeps the exact delegate instance, because RemoveEventHandler needs that same
            // delegate to detach it.
            _releaseAction = () => targetEvent.RemoveEventHandler(target, dynamicDelegate);
        }

        private void Release()
        {
            this._releaseAction.DynamicInvoke(null);
            //清除当前DisposeRefer的解除关联事件的Action，避免EventBinder长时间占用内存
            EventBinder.ClearListenter(this._disposeObj);
            this._disposeObj = null;
            this._releaseAction = null;
        }
    }
}
