/*
 * Contract for access checks backed by a settable app-list source.
 */
namespace AppPermission
{
    public interface IAppAccess
    {
        IAppList AppList
        {
            get;
            set;
        }

        bool CanAccess(string appId);
    }
}
