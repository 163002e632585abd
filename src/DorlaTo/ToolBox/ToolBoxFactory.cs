/*
 * Lazily creates a ToolsModule as the tools host and returns that same instance on later calls;
 * RemoveToolBoxHost and Dispose drop the cached reference, so the next call builds a new one.
 */
using System;
using DorlaTo.Common.ICore;
using DorlaTo.Platform.ICore;
using DorlaTo.Tools.Module;

namespace DorlaTo.ToolBox
{
    /// <summary>
    /// 创建Rs工具扩展工厂
    /// </summary>
    public class ToolBoxFactory : IObjectFactory, IDisposable
    {
        private IHost _toolBoxHost;

        public IHost CreateToolBoxHost()
        {
            if (_toolBoxHost == null)
            {
                _toolBoxHost = new ToolsModule();
            }

            return _toolBoxHost;
        }

        public void RemoveToolBoxHost()
        {
            _toolBoxHost = null;
        }

        public void Dispose()
        {
            RemoveToolBoxHost();
        }
    }
}
