/*
 * Makes the schedule's host available by name: constructing LibLoader creates a ScheduleFactory
 * and registers two builders with the service locator's IObjectBuilder. "ScheduleFactory" returns
 * that factory, and "moduleSchedule" asks it for the host. The factory creates one ScheduleModule
 * lazily and hands back that same one until it is removed or disposed.
 */
using System;
using DorlaTo.Common.ICore;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;

namespace DorlaTo.Schedule
{
    /// <summary>
    /// Registers the schedule's factory and its host "moduleSchedule", as the other modules'
    /// LibLoaders do (config\lib.ini line "Teacher.DorlaTo.Schedule").
    /// </summary>
    public class LibLoader
    {
        private ScheduleFactory _factory;

        public LibLoader()
        {
            if (_factory == null)
            {
                _factory = new ScheduleFactory();
            }
            IObjectBuilder builder = MyApp.ServiceLocator.GetInstance<IObjectBuilder>();
            builder.AddBuilder<IObjectFactory>(() => { return _factory; }, "ScheduleFactory");
            // The lambda runs on each build, so every build gets the factory's current cached
            // host.
            builder.AddBuilder<IHost>(() => { return _factory.CreateScheduleHost(); }, "moduleSchedule");
        }
    }

    /// <summary>
    /// Keeps one schedule host.
    /// </summary>
    public class ScheduleFactory : IObjectFactory, IDisposable
    {
        private IHost _scheduleHost;

        public IHost CreateScheduleHost()
        {
            if (_scheduleHost == null)
            {
                _scheduleHost = new DorlaTo.Schedule.Module.ScheduleModule();
            }
            return _scheduleHost;
        }

        public void RemoveScheduleHost()
        {
            // The next CreateScheduleHost then makes a new ScheduleModule.
            _scheduleHost = null;
        }

        public void Dispose()
        {
            RemoveScheduleHost();
        }
    }
}
