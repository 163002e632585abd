using Unity.Lifetime;

namespace DorlaTo.Teach.Controls
{
    /// <summary>
    /// Keeps the instance registered (a navigation bar's page controller) for the container
    /// without the container disposing it: the instance belongs to its control.
    /// </summary>
    public class SafeLifeTimeManager : ContainerControlledLifetimeManager
    {
        protected override void Dispose(bool disposing)
        {
        }
    }
}
