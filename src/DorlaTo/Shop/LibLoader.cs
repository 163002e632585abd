/*
 * Builds one ShopFactory and registers it with the application's object builder under
 * "ShopFactory", together with two IHost builders, "moduleShop" and "moduleShopBookDetail", that
 * hand off to that factory.
 */
using DorlaTo.Common.ICore;
using DorlaTo.Platform.Core.App;
namespace DorlaTo.Shop
{
    public class LibLoader
    {
        private ShopFactory _factory;
        public LibLoader()
        {
            CreateFactory();

            IObjectBuilder vbuilder = MyApp.ServiceLocator.GetInstance<IObjectBuilder>();
            vbuilder.AddBuilder<IObjectFactory>(() => _factory, "ShopFactory");
            // The lambdas run only when a host is requested, and the factory then returns its
            // cached host.
            vbuilder.AddBuilder<DorlaTo.Platform.ICore.IHost>(() =>_factory.CreateShopHost(), "moduleShop");
            vbuilder.AddBuilder<DorlaTo.Platform.ICore.IHost>(() => _factory.CreateShopBookDetailHost(), "moduleShopBookDetail");
        }

        private void CreateFactory()
        {
            if (_factory == null)
                _factory = new ShopFactory();
        }
    }
}
