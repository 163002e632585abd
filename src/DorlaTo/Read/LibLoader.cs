/*
 * Builds one ReadFactory and registers it with the service locator's IObjectBuilder under
 * "ReadFactory", along with three IHost builders.
 */
using DorlaTo.Common.ICore;
using DorlaTo.ICore;
using DorlaTo.Platform;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using DorlaTo.Read.Module;
using DorlaTo.Common;

namespace DorlaTo.Read
{
    public class LibLoader
    {
		private ReadFactory _factory;

		public LibLoader()
        {
			CreateFactory();
            IObjectBuilder bulder = MyApp.ServiceLocator.GetInstance<IObjectBuilder>();
            bulder.AddBuilder<IObjectFactory>(() => _factory, "ReadFactory");
			// Each lambda runs on every build request, so it hands back the factory's cached host
			// until the matching Remove method clears it.
			bulder.AddBuilder<IHost>(() => _factory.CreateReaderHost(), "moduleReader");
			bulder.AddBuilder<IHost>(() => _factory.CreateWeiKeTangHost(), "moduleWeiKeTang");
			bulder.AddBuilder<IHost>(() => _factory.CreateSXMoveHost(), "moduleSXMove");
        }

		private void CreateFactory()
		{
			if (_factory == null)
				_factory = new ReadFactory();
		}
		
    }
}
