using System;
using System.Collections.Generic;

namespace DorlaTo.ICore.UI
{
    /// <summary>
    /// Holds the screens that registered themselves, one per interface type; a typed property is
    /// null until its screen has registered.
    /// </summary>
    public class UIFacade : IUIFacade
    {
        private readonly Dictionary<Type, IUIBase> _uis = new Dictionary<Type, IUIBase>();

        public IMainUI MainUI { get { return Get<IMainUI>(); } }

        public ITeachUI TeachUI { get { return Get<ITeachUI>(); } }

        public IRecBook RecUI { get { return Get<IRecBook>(); } }

        public IReaderUI ReaderUI { get { return Get<IReaderUI>(); } }

        public IBookshelfUI BookshelfUI { get { return Get<IBookshelfUI>(); } }

        public ITeachHomeUI TeachHomeUI { get { return Get<ITeachHomeUI>(); } }

        public IHomeWorkUI HomeWorkUI { get { return Get<IHomeWorkUI>(); } }

        public IBrowserUI BrowserUI { get { return Get<IBrowserUI>(); } }

        public void RegisterUIInerface<T>(T ui) where T : IUIBase
        {
            lock (_uis)
                _uis[typeof(T)] = ui;
        }

        /// <summary>
        /// Removes the screen only if it is the one registered, so a newer screen stays.
        /// </summary>
        public void UnRegisterUIInerface<T>(T ui) where T : IUIBase
        {
            lock (_uis)
            {
                IUIBase current;
                if (_uis.TryGetValue(typeof(T), out current) && ReferenceEquals(current, ui))
                    _uis.Remove(typeof(T));
            }
        }

        private T Get<T>() where T : class, IUIBase
        {
            lock (_uis)
            {
                IUIBase ui;
                return _uis.TryGetValue(typeof(T), out ui) ? (T)ui : null;
            }
        }

        public void Dispose()
        {
            lock (_uis)
                _uis.Clear();
        }
    }
}
