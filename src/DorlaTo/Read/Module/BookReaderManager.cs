/*
 * Keeps one process-wide, two-level registry that maps a reader's tab key to a map from class name
 * to object. RegisterInterface files an object under its runtime class name, GetInterface looks
 * one up by tab and name, GetInterfaces gathers one name across all tabs, and UnRegisterInterface
 * drops a whole tab. Every access to the maps is serialised by locking _tabs.
 */
using System.Collections.Generic;

namespace DorlaTo.Read.Module
{
    /// <summary>
    /// Holds the interfaces of each open reader, keyed by the reader's tab key and by the class
    /// name of the registered object (the service names in FileDefineService: "BookCtrl",
    /// "LocalResourceManager", "FrmReadeView", ...).
    /// </summary>
    public class BookReaderManager
    {
        /// <summary>
        /// Created lazily under _lock. After DisposeInstance clears it, the next Instance call
        /// builds a new, empty registry, so objects registered before are no longer reachable
        /// through Instance.
        /// </summary>
        private static BookReaderManager _instance;
        private static readonly object _lock = new object();
        private readonly Dictionary<string, Dictionary<string, object>> _tabs = new Dictionary<string, Dictionary<string, object>>();

        public static BookReaderManager Instance
        {
            get
            {
                lock (_lock)
                {
                    if (_instance == null)
                        _instance = new BookReaderManager();
                    return _instance;
                }
            }
        }

        public static void DisposeInstance()
        {
            lock (_lock)
            {
                _instance = null;
            }
        }

        public void RegisterInterface<T>(string tab, T obj) where T : class
        {
            if (tab == null || obj == null)
                return;
            lock (_tabs)
            {
                Dictionary<string, object> items;
                if (!_tabs.TryGetValue(tab, out items))
                {
                    items = new Dictionary<string, object>();
                    _tabs[tab] = items;
                }
                // The key is the object's runtime type name, not T. A FrmReadeView registered as
                // some interface is still filed under "FrmReadeView", and a second object of the
                // same class in the same tab replaces the first.
                items[obj.GetType().Name] = obj;
            }
        }

        public T GetInterface<T>(string tab, string name) where T : class
        {
            if (tab == null || name == null)
                return null;
            lock (_tabs)
            {
                Dictionary<string, object> items;
                object obj;
                // `as T` yields null when the stored object is not a T, so a wrong type looks the
                // same as a missing entry.
                if (_tabs.TryGetValue(tab, out items) && items.TryGetValue(name, out obj))
                    return obj as T;
                return null;
            }
        }

        /// <summary>
        /// The object registered under the name in every tab.
        /// </summary>
        public List<T> GetInterfaces<T>(string name) where T : class
        {
            List<T> list = new List<T>();
            lock (_tabs)
            {
                foreach (Dictionary<string, object> items in _tabs.Values)
                {
                    object obj;
                    // name must not be null, because Dictionary.TryGetValue throws on a null key.
                    // Tabs whose entry is not a T are skipped, and the list follows the
                    // dictionary's enumeration order.
                    if (items.TryGetValue(name, out obj) && obj is T)
                        list.Add((T)obj);
                }
            }
            return list;
        }

        public void UnRegisterInterface(string tab)
        {
            if (tab == null)
                return;
            lock (_tabs)
            {
                // Drops every object of the tab at once; an unknown tab is a no-op.
                _tabs.Remove(tab);
            }
        }
    }
}
