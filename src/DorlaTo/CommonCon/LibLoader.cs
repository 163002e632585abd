using DorlaTo.Common.ICore;
using DorlaTo.ICore.ITeach;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.CommonCon
{
    /// <summary>
    /// Registers the control types of this assembly (config\lib.ini line Teacher.DorlaTo.CommonCon).
    /// </summary>
    public class LibLoader
    {
        private CommonConFactory _factory;

        public LibLoader()
        {
            var builder = MyApp.ServiceLocator.GetInstance<IObjectBuilder>();
            // A designer's close clears the list (TeachControlTypeFactory.UnLoadAllTeachControlTypeMetaData),
            // so the next designer gets the types anew.
            builder.AddBuilder<ICommonCon>(() => _factory != null && _factory.ControlTypes.Count > 0 ? _factory : (_factory = new CommonConFactory()), "CommonConFactory");
        }
    }
}
