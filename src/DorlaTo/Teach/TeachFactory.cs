/*
 * Lazily creates and caches the three module hosts that LibLoader registers with the object
 * builder. Each Create method builds its module on the first call and returns the cached instance
 * after that; the matching Remove method clears the cache so the next call builds a new module,
 * and Dispose clears all three.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Platform.Core.App;
using IObjectFactory = DorlaTo.Common.ICore.IObjectFactory;
using IHost = DorlaTo.Platform.ICore.IHost;
using DorlaTo.Common.ICore;
using DorlaTo.Teach.Module;
using DorlaTo.Teach.Controls;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.Teach
{
    /// <summary>
    /// 备课工厂
    /// </summary>
    public class TeachFactory : IObjectFactory, IDisposable
    {
        private IHost _coursewareListHost;
        private IHost _teachHost;
        private IHost _coursewareHost;

        /// <summary>
        /// Set to true by LibLoader.InitCache before it loads templates and builds the teaching
        /// forms.
        /// </summary>
        public bool IsLoadingZenmevex;

        /// <summary>
        /// 创建课件库模块
        /// </summary>
        /// <returns>课件库模块</returns>
        public IHost CreateCoursewareListHost()
        {
            // Example: two calls with no Remove in between return the same CoursewareListModule;
            // after RemoveCoursewareListHost the next call returns a new one.
            if (_coursewareListHost == null)
            {
                _coursewareListHost = new CoursewareListModule();
            }
            return _coursewareListHost;
        }

        /// <summary>
        /// 释放课件库模块
        /// </summary>
        public void RemoveCoursewareListHost()
        {
            // Only the cached reference is dropped; nothing is called on the module itself.
            _coursewareListHost = null;
        }

        /// <summary>
        /// 创建授课模块
        /// </summary>
        /// <returns>授课模块</returns>
        public IHost CreateTeachHost()
        {
            if (_teachHost == null)
            {
                _teachHost = new TeachModule();
            }
            return _teachHost;
        }

        /// <summary>
        /// 释放授课模块
        /// </summary>
        public void RemoveTeachHost()
        {
            _teachHost = null;
        }

        /// <summary>
        /// 创建课件制作模块
        /// </summary>
        /// <returns>课件制作模块</returns>
        public IHost CreateCoursewareHost()
        {
            if (_coursewareHost == null)
            {
                _coursewareHost = new CoursewareModule();
            }
            return _coursewareHost;
        }

        /// <summary>
        /// 释放课件制作模块
        /// </summary>
        public void RemoveCoursewareHost()
        {
            _coursewareHost = null;
        }

        public void Dispose()
        {
            // Dispose just nulls the three cached hosts and calls nothing on the modules.
            RemoveCoursewareHost();
            RemoveCoursewareListHost();
            RemoveTeachHost();
        }
    }
}
