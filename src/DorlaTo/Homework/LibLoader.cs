using System;
using DorlaTo.Common.ICore;
using DorlaTo.Homework.Module;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;

namespace DorlaTo.Homework
{
    /// <summary>
    /// Registers the homework module ("moduleHomework", the main window's 作业 button) and the exercise-book page
    /// ("moduleOpenXtz") through HomeworkFactory, as the other modules' LibLoaders do.
    /// </summary>
    public class LibLoader
    {
        private HomeworkFactory _factory;

        public LibLoader()
        {
            if (_factory == null)
                _factory = new HomeworkFactory();
            IObjectBuilder builder = MyApp.ServiceLocator.GetInstance<IObjectBuilder>();
            builder.AddBuilder<IObjectFactory>(() => _factory, "HomeworkFactory");
            builder.AddBuilder<IHost>(() => _factory.CreateHomeworkHost(), "moduleHomework");
            builder.AddBuilder<IHost>(() => _factory.CreateXtzHost(), "moduleOpenXtz");
        }
    }

    /// <summary>
    /// Keeps one host of each kind until it is removed.
    /// </summary>
    public class HomeworkFactory : IObjectFactory, IDisposable
    {
        private IHost _homework;
        private IHost _xtz;

        public IHost CreateHomeworkHost()
        {
            if (_homework == null)
                _homework = new HomeworkModule();
            return _homework;
        }

        public IHost CreateXtzHost()
        {
            if (_xtz == null)
                _xtz = new XtzCommidityModule();
            return _xtz;
        }

        public void Dispose()
        {
            if (_homework != null)
                _homework.Dispose();
            _homework = null;
            _xtz = null;
        }
    }
}
