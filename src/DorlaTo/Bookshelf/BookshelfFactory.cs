/*
 * Registers a shared factory with the application's object builder and lets it hand out cached
 * module hosts. LibLoader's constructor creates one BookshelfFactory and adds two named builders:
 * one returns the factory itself and one returns its bookshelf host. BookshelfFactory keeps one
 * lazily created host per module. Each Create call returns that same instance until the matching
 * Remove method clears the field, and the next call then builds a new one.
 */
using System;
using DorlaTo.Common.ICore;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using DorlaTo.CustomControl.AudioVideoCtl;

namespace DorlaTo.Bookshelf
{
    public class LibLoader
    {
        private BookshelfFactory _factory;
        public LibLoader()
        {
            // Both lambdas below read _factory each time they are invoked, so any later resolve
            // gets whatever factory the field holds at that moment.
            CreateFactory();
            var builder = Platform.Core.App.MyApp.ServiceLocator.GetInstance<IObjectBuilder>();
            builder.AddBuilder<IObjectFactory>(() => _factory, "BookshelfFactory");
            // The host is cached in the factory, so resolving this name repeatedly yields the same
            // module instance until RemoveBookshelfHost clears it.
            builder.AddBuilder<IHost>(() => _factory.CreateBookshelfHost(), "moduleShelf");
        }
        void CreateFactory()
        {
            if (_factory == null)
                _factory = new BookshelfFactory();
        }
    }

    public class BookshelfFactory : IObjectFactory, IDisposable
    {
        private IHost _host;
        public IHost CreateBookshelfHost()
        {
            if (_host == null)
            {
                _host = new Module.BookshelfModule();
            }
            return _host;
        }
        public void RemoveBookshelfHost()
        {
            _host = null;
        }

        private IHost _weikeHost;
        public IHost CreateWeiKeTangHost()
        {
            if (_weikeHost == null)
            {
                _weikeHost = new MicroClassroomTeacher.WeiKeTangModuel();
            }
            return _weikeHost;
        }
        public void RemoveWeiKeTangHost()
        {
            _weikeHost = null;
        }

        private IHost _sxMoveHost;
        public IHost CreateSXMoveHost()
        {
            if (_sxMoveHost == null)
            {
                _sxMoveHost = new SXMove.SXMoveModuel();
            }
            return _sxMoveHost;
        }
        public void RemoveSXMoveHost()
        {
            _sxMoveHost = null;
        }

        /// <summary>
        /// Clears only the bookshelf host cache and disposes the player instance; the other two
        /// cached hosts stay as they are.
        /// </summary>
        public void Dispose()
        {
            RemoveBookshelfHost();
            FrmSXMovePlayer.DisposeInstance();

        }
    }
}
