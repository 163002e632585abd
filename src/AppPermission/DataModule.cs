/*
 * Ninject bindings: IAppAccess as one shared AppAccess, IAppList as AppList built with a fixed
 * parameter from the constructor values.
 */
using Ninject.Modules;
using System;

namespace AppPermission
{
    public class DataModule : NinjectModule
    {
        private Uri _baseUri;
        private string _userId;
        private string _appKey;

        public DataModule(Uri baseUri, string userId, string appKey)
        {
            _baseUri = baseUri;
            _userId = userId;
            _appKey = appKey;
        }

        public override void Load()
        {
            // Nothing here sets AppAccess.AppList; until it is set, CanAccess returns false.
            Bind<IAppAccess>().To<AppAccess>().InSingletonScope();
            AppListInitParameter parameter = new AppListInitParameter
            {
                appKey = _appKey,
                appVerParameter = new AppVersion[] { new AppVersion() { appId = 22, version = "1.0" } },
                baseUrl = _baseUri,
                userId = _userId,
            };
            // Default scope, so each resolution builds a new AppList with this same parameter.
            Bind<IAppList>().To<AppList>().WithConstructorArgument(typeof(AppListInitParameter), parameter);
        }
    }
}
