/*
 * Hosts the bookshelf as a platform module. Initialize builds the bookshelf form and registers a
 * BookshelfUIManager with the UI layer as the IBookshelfUI implementation. Dispose unregisters
 * that same instance before base cleanup. The form is created lazily and cached, and its Disposed
 * handler clears the cache so that GetFormView builds a fresh form on the next request.
 */
using System;
using DorlaTo.Bookshelf.View;
using DorlaTo.ICore.UI;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.Bookshelf.Module
{
    public class BookshelfModule : HostBase
    {
        FrmBookshelfView instance = null;

        public override void Initialize()
        {
            CreateFormView();
            _BookshelfUIManager = new BookshelfUIManager();
            MyApp.Facade.UILayer().RegisterUIInerface<IBookshelfUI>(_BookshelfUIManager);
        }
        void CreateFormView()
        {
            if (instance == null)
            {
                instance = new FrmBookshelfView();
                // Without this handler the cache would go on returning a form that has already
                // been disposed.
                instance.Disposed += instance_Disposed;
            }
        }

        protected override FrmViewBase GetFormView()
        {
            CreateFormView();
            return instance;
        }

        private void instance_Disposed(object sender, EventArgs e)
        {
            instance = null;
        }
        BookshelfUIManager _BookshelfUIManager;
        

        public override void Dispose()
        {
            MyApp.Facade.UILayer().UnRegisterUIInerface<IBookshelfUI>(_BookshelfUIManager);
            base.Dispose();
        }

        /// <summary>
        /// Matches the logger name used in DorlaToList.
        /// </summary>
        public override string Name
        {
            get { return "moduleShelf"; }
        }
    }
}
