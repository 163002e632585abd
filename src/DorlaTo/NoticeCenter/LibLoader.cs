using DorlaTo.Common.ICore;
using DorlaTo.NoticeCenter.Module;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;

namespace DorlaTo.NoticeCenter
{
    /// <summary>Registers the notice centre's host "modulenotice", which the main window opens by name.</summary>
    public class LibLoader
    {
        private readonly NoticeCenterModule _module = new NoticeCenterModule();

        public LibLoader()
        {
            IObjectBuilder builder = MyApp.ServiceLocator.GetInstance<IObjectBuilder>();
            builder.AddBuilder<IHost>(() => _module, _module.Name);
        }
    }
}
