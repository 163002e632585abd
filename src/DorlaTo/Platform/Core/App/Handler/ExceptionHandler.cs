using DorlaTo.Common.ICore;

namespace DorlaTo.Platform.Core.App.Handler
{
    /// <summary>
    /// First start-up step: registers the UI, business and thread exception policies of the
    /// PlatformFactory, and removes them when the app closes.
    /// </summary>
    public class ExceptionHandler : AppBaseBootHandler
    {
        private PlatformFactory _factory;

        protected override void InitialHandler(AppBase app)
        {
            _factory = MyApp.ServiceLocator.GetInstance<IObjectFactory>("PlatformFactory") as PlatformFactory;
            if (_factory != null)
                _factory.CreateExeptionPolicies();
        }

        protected override void Dispose(bool isDisposing)
        {
            if (!IsDisposed && isDisposing && _factory != null)
                _factory.RemoveExeptionPolicies();
            base.Dispose(isDisposing);
        }
    }
}
