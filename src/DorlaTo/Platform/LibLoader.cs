/*
 * Creates one PlatformFactory and registers it with the service locator's object builder as the
 * IObjectFactory named "PlatformFactory", plus an unnamed WebClient builder that makes a new
 * client on each request.
 */
using DorlaTo.Common.ICore;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.Platform
{
    public class LibLoader
    {
        private PlatformFactory _factory;

        public LibLoader()
        {
            CreateFactory();
            var objectBuilder = MyApp.ServiceLocator.GetInstance<IObjectBuilder>();
            objectBuilder.AddBuilder<IObjectFactory>(() => _factory, "PlatformFactory");
            objectBuilder.AddBuilder<WebClient>(() => new WebClient(), null);
        }

        private void CreateFactory()
        {
            _factory = new PlatformFactory();
        }
    }
}
