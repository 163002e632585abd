/*
 * Contract for fetching the app list that access checks read.
 */
namespace AppPermission
{
    public interface IAppList
    {
        AppResult GetApps();
    }
}
