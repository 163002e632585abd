/*
 * Creates and owns the transfer services that LibLoader registers, each looked up by one of the
 * key constants. The transfer helper, book task manager and resource manager are built lazily on
 * the first Create and then reused. The matching Remove disposes the cached instance and clears
 * the field, so the next Create builds a fresh one. FTP DAOs are not cached: each CreateFtpDao
 * returns a new one, and RemoveFtpDao has nothing to release.
 */
using System;

using DorlaTo.Common.ICore;

using DorlaTo.ICore.ITransfer;
using DorlaTo.ICore.Dao;
using DorlaTo.TransferTool.TransferManager;

namespace DorlaTo.TransferTool
{
    public class TransferToolFactory : IObjectFactory, IDisposable
    {
        //IObjectFactory key
        public const string TransferToolFactoryKey = "TransferToolFactory";

        //Dao key
        public const string FtpDaoKey = "FtpDao";

        //TransferHelper key
        public const string TransferHelperKey = "TransferHelper";

        //BookTaskManager key
        public const string BookTaskManagerKey = "BookTaskManager";

        //ResourceTaskManager key
        public const string ResourceTaskManagerKey = "ResourceTaskManager";


        private ITransferHelper _transfer = null;

        private IBookTaskManager _bookTaskManager = null;

        private IResourceFileManager _resourceTaskManager = null;

        public ITransferHelper CreateTransferHelper()
        {
            if (_transfer == null)
            {
                _transfer = new TransferHelper();
            }
            return _transfer;
        }

        public void RemoveTransferHelper()
        {
            if (_transfer !=null)
            {
                // The instance is disposed before the field is cleared, so a helper that was
                // handed out earlier is unusable after removal.
                _transfer.Dispose();
            }
            _transfer = null;
        }

        public IFtpDao CreateFtpDao()
        {
            // Not stored, so the factory never disposes it.
            return new FtpDao();
        }

        public void RemoveFtpDao()
        {
        }

        public IBookTaskManager CreateBookTaskManager()
        {
            if (_bookTaskManager == null)
            {
                _bookTaskManager = new BookTaskManager();
            }
            return _bookTaskManager;
        }

        public void RemoveBookTaskManager()
        {
            if (_bookTaskManager != null)
            {
                _bookTaskManager.Dispose();
            }
            _bookTaskManager = null;
        }

        public IResourceFileManager CreateResourceTaskManager()
        {
            if (_resourceTaskManager == null)
            {
                _resourceTaskManager = new ResourceFileManager();
            }
            return _resourceTaskManager;
        }

        public void RemoveResourceTaskManager()
        {
            if (_resourceTaskManager != null)
            {
                _resourceTaskManager.Dispose();
            }
            _resourceTaskManager = null;
        }

        #region IDisposable 成员

        /// <summary>
        /// An explicit implementation, reachable only through an IDisposable reference. It tears
        /// down every cached service, and because each Remove tolerates null, a second Dispose does
        /// nothing more.
        /// </summary>
        void IDisposable.Dispose()
        {
            RemoveBookTaskManager();
            RemoveFtpDao();
            RemoveResourceTaskManager();
            RemoveTransferHelper();
        }

        #endregion
        
    }
}
