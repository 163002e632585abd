/*
 * Registers the transfer services with the application's IObjectBuilder from the constructor, so
 * constructing a LibLoader is the registration step. One TransferToolFactory is created, and every
 * builder closes over it: the factory itself under its key, plus lambdas for the helper, FTP DAO,
 * book task manager and resource manager. Each resolve calls the factory again, so the cached
 * services come back shared while FtpDao is new every time.
 */
using DorlaTo.Platform.Core.App;
using DorlaTo.Common.ICore;

using DorlaTo.ICore.ITransfer;
using DorlaTo.ICore.Dao;

namespace DorlaTo.TransferTool
{
    public class LibLoader
    {
        TransferToolFactory _factory;

        public LibLoader()
        {
            CreateFactory();

            IObjectBuilder builder = DorlaTo.Platform.Core.App.MyApp.ServiceLocator.GetInstance<IObjectBuilder>();
            builder.AddBuilder<IObjectFactory>(() =>{
                return _factory;
            }, TransferToolFactory.TransferToolFactoryKey);

            builder.AddBuilder<ITransferHelper>(()=>{return _factory.CreateTransferHelper();},TransferToolFactory.TransferHelperKey);
            builder.AddBuilder<IFtpDao>(()=>{return _factory.CreateFtpDao();},TransferToolFactory.FtpDaoKey);
            builder.AddBuilder<IBookTaskManager>(()=>{return _factory.CreateBookTaskManager();},TransferToolFactory.BookTaskManagerKey);
            builder.AddBuilder<IResourceFileManager>(()=>{return _factory.CreateResourceTaskManager();},TransferToolFactory.ResourceTaskManagerKey);
        }

        private void CreateFactory()
        {
            if (_factory == null)
            {
                _factory = new TransferToolFactory();
            }
        }
    }
}
