/*
 * Runs the application's startup stages. It collects boot handlers, initialises each with the app,
 * then fires five stage events in a fixed order until one of them cancels. The calls must come in
 * this order: CreateExecutionSteps, then BuildSteps, then ResumeSetups, with CloseSetups at
 * shutdown. BuildSteps and CloseSetups only walk the list that the first call filled. Subscribers
 * for all the stages share one EventHandlerList, keyed by static marker objects, so each stage
 * keeps its own invocation list.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Platform.ICore;
using System.ComponentModel;
using DorlaTo.Platform.Core.App.Handler;
using CommonServiceLocator;
using DorlaTo.Common;

namespace DorlaTo.Platform.Core.App
{
    /// <summary>
    /// 系统执行阶段进程
    /// </summary>
    public class AppStepManager : ICore.IAppStepManager
    {
        private EventHandlerList _appEvents;
        /// <summary>
        /// Boot handlers in the order they were added: the built-in ones first, then those from the
        /// service locator.
        /// </summary>
        private IList<IBootHandler> _excetiounStep;
        private IApp _app;

        /// <summary>
        /// The keys compare by reference, so these objects only act as identities for the event
        /// lists; being static, they are shared by every instance.
        /// </summary>
        private static readonly object EventException = new object();
        private static readonly object EventNetwork = new object();
        private static readonly object EventAuthentication = new object();
        private static readonly object EventAuthorized = new object();
        private static readonly object EventTheme = new object();

        public AppStepManager(IApp app) {
            _appEvents = new EventHandlerList();
            _excetiounStep = new List<IBootHandler>();
            _app = app;
        }

        #region IAppStepManager 成员

        public void CreateExecutionSteps()
        {
            _excetiounStep.Add(new ExceptionHandler());
            _excetiounStep.Add(new NetworkHandler());
            // A plain string comparison of the product type name, so it is case-sensitive and any
            // other value leaves the theme handler out.
            if(DorlaTo.Common.XmlHelper.XMlHelperForVType.Instance.ProductType.ToString() == "student")    //教师版本现阶段只有PC机器 所以暂时屏蔽
                  _excetiounStep.Add(new ThemeHandler());
            // This runs after the built-ins, so located handlers are appended behind them; calling
            // this method twice adds every handler again.
            ConfigurationSteps();
        }

        public void CloseSetups()
        {
            // Each handler is disposed but stays in the list.
            foreach (IBootHandler step in _excetiounStep)
            {
                step.Dispose();
            }
        }
        protected void ConfigurationSteps()
        {
            foreach (var item in MyApp.ServiceLocator.GetAllInstances<IBootHandler>())
            {
                _excetiounStep.Add(item);
            }
        }

        public void BuildSteps()
        {
            foreach (IBootHandler step in _excetiounStep)
            {
                step.Init(_app);
            }
        }

        public bool ResumeSetups()
        {
            BootEventArgs args = new BootEventArgs();
            foreach (var eventName in GetEventNames())
            {
                // The same args object goes to every stage, so a Cancel set in any stage stops the
                // loop right after that stage.
                OnFire(eventName, args);
                if (args.Cancel)
                    return false;
            }
            return true;
        }

        #endregion

        #region implement
        private object[] GetEventNames()
        {
            // This array sets the firing order: exception, network, authentication, authorized,
            // theme.
            return new object[] { EventException, EventNetwork, EventAuthentication,  EventAuthorized ,EventTheme};   
        }
        #region the definition of  events
        public event EventHandler<BootEventArgs> ExceptionHander
        {
            add { _appEvents.AddHandler(EventException, value); }
            remove { _appEvents.RemoveHandler(EventException, value); }
        }
        public event EventHandler<BootEventArgs> ThemeHandler
        {
            add { _appEvents.AddHandler(EventTheme, value); }
            remove { _appEvents.RemoveHandler(EventTheme, value); }
        }
        public event EventHandler<BootEventArgs> NetworkHander
        {
            add { _appEvents.AddHandler(EventNetwork, value); }
            remove { _appEvents.RemoveHandler(EventNetwork, value); }
        }
        public event EventHandler<BootEventArgs> AuthenticationiHander
        {
            add { _appEvents.AddHandler(EventAuthentication, value); }
            remove { _appEvents.RemoveHandler(EventAuthentication, value); }
        }
        public event EventHandler<BootEventArgs> AuthorizedHander
        {
            add { _appEvents.AddHandler(EventAuthorized, value); }
            remove { _appEvents.RemoveHandler(EventAuthorized, value); }
        }
        #endregion
        /// <summary>
        /// Calls each subscriber of the stage one at a time instead of invoking the multicast
        /// delegate, so later subscribers are skipped once one sets Cancel. The stage key object is
        /// passed as the sender, and an exception from a subscriber comes back wrapped by
        /// DynamicInvoke.
        /// </summary>
        protected virtual void OnFire(object eventName, BootEventArgs args)
        {
            EventHandler<BootEventArgs> l_EventHandler = _appEvents[eventName] as EventHandler<BootEventArgs>;
            if (l_EventHandler != null)
            {
                foreach (Delegate del in l_EventHandler.GetInvocationList())
                {
                    del.DynamicInvoke(new object[] { eventName, args });

                    if (args.Cancel)
                    {
                        break;
                    }
                } 
            }
        }
        #endregion
    }

    public class BootEventArgs : EventArgs
    {
        public bool Cancel { get; set; }

        public BootEventArgs() 
        {
            this.Cancel = false;
        }
    }
}
