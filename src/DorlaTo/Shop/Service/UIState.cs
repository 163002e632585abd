/*
 * Stores named actions to be run later by key. The first registration for a key wins, and running
 * or removing an unknown key does nothing.
 */
using System;
using System.Collections.Generic;

namespace DorlaTo.Shop.Service
{
    public class UIState : IDisposable
    {
        private Dictionary<string, Action> _Cache = new Dictionary<string, Action>();
        public UIState() 
        {
  
        }

        public bool Exist(string key)
        {
            return _Cache.ContainsKey(key);
        }

        public void AddCache(string key, Action act)
        {
            // A duplicate key is ignored, and the earlier action is kept.
            if (Exist(key)) return;
            _Cache.Add(key, act);
        }

        public void ExcuteCache(string key)
        {
            if (!Exist(key)) return;
            _Cache[key].Invoke();
        }

        public void RemoveCache(string key)
        {
            if (!Exist(key)) return;
            _Cache.Remove(key);
        }

        public void Dispose()
        {
            _Cache.Clear();
            // After Dispose, the dictionary is null, so any later call on this object throws
            // NullReferenceException.
            _Cache = null;
        }
    }
}
