using System;
using System.Collections.Generic;

namespace DorlaTo.Common.CharHelper
{
    /// <summary>
    /// Work that modules hand in while they load (AddAction) and that runs once the program has
    /// started (Execute), so that it does not slow the start. The list is shared by all
    /// instances, as the service locator hands out a new instance each time.
    /// </summary>
    public class AppLoadHelper
    {
        private static readonly List<Action> _actions = new List<Action>();
        private readonly log4net.ILog _logger = log4net.LogManager.GetLogger("appload");

        public void AddAction(Action action)
        {
            if (action == null) return;
            lock (_actions) _actions.Add(action);
        }

        /// <summary>
        /// Runs the actions handed in so far, each once, in order; one that fails does not stop
        /// the others.
        /// </summary>
        public void Execute()
        {
            List<Action> actions;
            lock (_actions)
            {
                actions = new List<Action>(_actions);
                _actions.Clear();
            }
            foreach (Action action in actions)
            {
                try { action(); }
                catch (Exception ex) { _logger.Error("AppLoadHelper action failed", ex); }
            }
        }
    }
}
