/*
 * Collects parameterless record callbacks, ignoring null and any already added. Notice runs them
 * in the order added, over a snapshot, so a callback that adds listeners does not break the loop;
 * the view model argument is not used.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Teach.VModel;

namespace DorlaTo.Teach.Model
{
    /// <summary>
    /// 使用记录的登记：各界面先以 AddListener 交出自己的登记方法，
    /// 备课界面加载完成后 Notice 依次调用它们
    /// </summary>
    public class RecordManager
    {
        private readonly List<Action> _listeners = new List<Action>();

        public void AddListener(Action listener)
        {
            if (listener != null && !_listeners.Contains(listener))
            {
                _listeners.Add(listener);
            }
        }

        public void Notice(ITeachViewModel viewModel)
        {
            foreach (Action listener in _listeners.ToArray())
            {
                listener();
            }
        }
    }
}
