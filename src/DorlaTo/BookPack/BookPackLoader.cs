/*
 * Builds one BookPackFactory and registers it with the IObjectBuilder from the service locator. It
 * is registered under "BookPackFactory", along with builders for "BookImport" and "BookExport"
 * that ask the factory for its import and export services. The factory creates each service on
 * first request and returns that same instance until it is removed. Dispose releases both services
 * and then disposes three shared singletons.
 */
using System;
using DorlaTo.Platform.Core.App;


using DorlaTo.ICore.IScript;
using DorlaTo.Common.ICore;
using DorlaTo.ICore.ISystem;
using DorlaTo.ICore.IOutside;
using DorlaTo.BookPack.Service;
using DorlaTo.ICore.IBookPack;
using DorlaTo.BookPack.Tools;
using DorlaTo.Core.OutInterface;
using DorlaTo.BookPack.Factory;
using DorlaTo.Platform;

namespace DorlaTo.BookPack
{ 

    //备课模块加载
    public class LibLoader
    {

        BookPackFactory _factory = null;
        public LibLoader()
        {
            // The factory must exist before registration because the builders below hand it out;
            // the lambdas read the _factory field each time they run, not at registration.
            CreateFactory();


            IObjectBuilder _ioc = MyApp.ServiceLocator.GetInstance<IObjectBuilder>();

            _ioc.AddBuilder<IObjectFactory>(
                () => _factory, "BookPackFactory");

            _ioc.AddBuilder<IBookImport>(
                () => _factory.CreateBookImport(), "BookImport");
            _ioc.AddBuilder<IBookExport>(
                () => _factory.CreateBookExport(), "BookExport");
        }

        private void CreateFactory()
        {
            if (_factory == null)
                _factory = new BookPackFactory();
        }

    }




    public class BookPackFactory : IObjectFactory, IDisposable
    {
        IBookImport _bookImport = null;
        IBookExport _bookExport = null;

        /// <summary>
        /// Lazily creates ImportService on first call; later calls return the cached instance until
        /// RemoveBookImport disposes and clears it, after which a new one is created.
        /// </summary>
        public IBookImport CreateBookImport()
        {
            if (_bookImport == null)
                _bookImport = new ImportService();
            return _bookImport;
        }

        public void RemoveBookImport()
        {
            if (_bookImport != null)
                _bookImport.Dispose();
            _bookImport = null;
        }

        public IBookExport CreateBookExport()
        {
            if (_bookExport == null)
                _bookExport = new ExportService();
            return _bookExport;
        }

        /// <summary>
        /// Disposes and clears the cached export service, so the next CreateBookExport builds a
        /// fresh ExportService.
        /// </summary>
        public void RemoveDBTools()
        {
            if (_bookExport != null)
                _bookExport.Dispose();
            _bookExport = null;
        }

        #region IDisposable Members

        public void Dispose()
        {
            RemoveBookImport();
            RemoveDBTools();

            // The shared singletons are disposed after both services have been released.
            Do.PubSVariant.DisposeInstance();
            Factory.Factory.DisposeInstance();
            UI.BuildProgress.DisposeInstance();
        }

        #endregion
    }
}
