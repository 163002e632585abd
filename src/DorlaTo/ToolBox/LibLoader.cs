/*
 * Creates one ToolBoxFactory and registers two builders with the application's object builder:
 * "ToolBoxFactory" returns that factory, and "moduleTools" returns the factory's tools host.
 */
namespace DorlaTo.ToolBox
{
    /// <summary>
    /// Basic库加载器
    /// </summary>
    public class LibLoader
    {
        private ToolBoxFactory _factory;

        public LibLoader()
        {
            CreateFactory();

            var builder = Platform.Core.App.MyApp.ServiceLocator.GetInstance<Common.ICore.IObjectBuilder>();
            builder.AddBuilder<Common.ICore.IObjectFactory>(() => _factory, "ToolBoxFactory");
            // The lambda runs on each resolve, but CreateToolBoxHost keeps returning the same
            // cached ToolsModule until RemoveToolBoxHost clears it.
            builder.AddBuilder<Platform.ICore.IHost>(() => _factory.CreateToolBoxHost(), "moduleTools");
        }

        /// <summary>
        /// 创建工厂
        /// </summary>
        private void CreateFactory()
        {
            if (_factory == null)
            {
                _factory = new ToolBoxFactory();
            }
        }
    }
}
