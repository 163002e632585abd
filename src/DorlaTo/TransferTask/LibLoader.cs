/*
 * Builds one transfer-list host and one floating host per loader, and registers a builder for each
 * under its module name with the service locator's IObjectBuilder.
 */
using DorlaTo.Common.ICore;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using DorlaTo.TransferTask.Module;

namespace DorlaTo.TransferTask
{
    /// <summary>Registers the hosts of the transfer views, which the main window opens by name.</summary>
    public class LibLoader
    {
        private readonly TransferTaskModule _transferTask = new TransferTaskModule();
        private readonly TransferFloatModule _transferFloat = new TransferFloatModule();

        public LibLoader()
        {
            IObjectBuilder builder = MyApp.ServiceLocator.GetInstance<IObjectBuilder>();
            // The lambda returns the field, so each build of this name gives back the same module
            // instance rather than a new one.
            builder.AddBuilder<IHost>(() => _transferTask, "moduleTransferTask");
            builder.AddBuilder<IHost>(() => _transferFloat, "moduleTransferFloat");
        }
    }
}
