/*
 * Disposable facade exposing eight screen properties, one per screen interface. Its generic
 * register and unregister calls accept any IUIBase implementation, with the type fixed by T.
 */
using System;

namespace DorlaTo.ICore.UI
{
    public interface IUIFacade : IDisposable
    {

        IMainUI MainUI { get; }

        ITeachUI TeachUI { get; }

        IRecBook RecUI { get; }

        IReaderUI ReaderUI { get; }

        IBookshelfUI BookshelfUI { get; }

        ITeachHomeUI TeachHomeUI { get; }

        IHomeWorkUI HomeWorkUI { get; }

        IBrowserUI BrowserUI { get; }

        void RegisterUIInerface<T>(T ui)
            where T : IUIBase;

        void UnRegisterUIInerface<T>(T ui)
            where T : IUIBase;
    }
}
