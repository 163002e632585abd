/*
 * Registers the bus layer with the platform's object builder when it is constructed. It holds a
 * single BusFactory and adds two builders: "BusFactory" returns that factory, and "bus" asks it
 * for its facade. The lambdas run when the builders are invoked, so after RemoveBusFacade the next
 * "bus" request gets a newly created facade.
 */
using DorlaTo.ICore;
using DorlaTo.ICore.Bus;
using DorlaTo.Platform.Core.App;
using Unity;
using DorlaTo.Common.ICore;

namespace DorlaTo.ModelService
{
    public class LibLoader
    {
        private BusFactory _factory;
        public LibLoader()
        {
            // The factory must exist before the builders are added, because both lambdas read
            // _factory.
            CreateFactory();

            var builder = MyApp.ServiceLocator.GetInstance<IObjectBuilder>();
            builder.AddBuilder<IObjectFactory>(() => _factory, "BusFactory");
            // Returns the factory's cached facade, or a new one if it was removed.
            builder.AddBuilder<IBusFacade>(() => _factory.CreateBusFacade(), "bus");
        }

        private void CreateFactory()
        {
            if (_factory == null)
                _factory = new BusFactory();
        }

    }
}
