using DorlaTo.Common.ICore;
using DorlaTo.DataAccess.AdoDotNet;
using DorlaTo.ICore;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.DataAccess
{
    /// <summary>
    /// Registers the data access services that callers get by name from the service locator ("DBTools").
    /// </summary>
    public class LibLoader
    {
        public LibLoader()
        {
            var builder = MyApp.ServiceLocator.GetInstance<IObjectBuilder>();
            builder.AddBuilder<IDataBaseTools>(() => new DBTools(), "DBTools");
        }
    }
}
