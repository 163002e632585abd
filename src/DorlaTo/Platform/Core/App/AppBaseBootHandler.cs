using System;
using DorlaTo.Platform.ICore;

namespace DorlaTo.Platform.Core.App
{
    /// <summary>
    /// Base of the start-up steps of an AppBase: Init hands over the app and its step manager, whose
    /// events (exception, network, authentication, authorization, theme) the step subscribes to.
    /// </summary>
    public abstract class AppBaseBootHandler : IBootHandler, IDisposable
    {
        protected AppBase App { get; private set; }

        protected AppStepManager ExceSteps { get; private set; }

        public void Init(IApp app)
        {
            App = app as AppBase;
            if (App != null)
                ExceSteps = App.ExceSteps as AppStepManager;
            InitialHandler(App);
        }

        protected abstract void InitialHandler(AppBase app);

        protected bool IsDisposed { get; set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool isDisposing)
        {
            IsDisposed = true;
        }
    }
}
