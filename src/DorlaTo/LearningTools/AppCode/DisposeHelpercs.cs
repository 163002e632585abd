using System.ComponentModel;
using System.Reflection;

namespace DorlaTo.LearningTools.AppCode
{
    /// <summary>
    /// Clean-up for disposed tool panels: drops every handler the component still holds in its
    /// event list, so a disposed panel keeps no subscriber alive.
    /// </summary>
    public static class DisposeHelpercs
    {
        public static void ReleaseErrorHandler(Component component)
        {
            if (component == null)
                return;
            PropertyInfo prop = typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic);
            EventHandlerList events = prop == null ? null : prop.GetValue(component, null) as EventHandlerList;
            if (events != null)
                events.Dispose();
        }
    }
}
