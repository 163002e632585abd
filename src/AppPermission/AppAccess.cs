/*
 * Checks whether an app id is in the list fetched through AppList, keeping the first non-null
 * array in apps for later calls; while fetching yields nothing, each call retries and returns
 * false.
 */
using System;

namespace AppPermission
{
    public class AppAccess : IAppAccess
    {
        private AppModel[] apps;

        public IAppList AppList
        {
            get;
            set;
        }

        public bool CanAccess(string appId)
        {
            if (apps == null)
            {
                AppResult result = null;
                // apps is assigned inside this condition, so a null reply or null data leaves it
                // null and the next call fetches again.
                if ((result = AppList?.GetApps()) != null && (apps = result.data) != null)
                {
                    foreach (AppModel model in apps)
                    {
                        if (model.AppId.Equals(appId))
                        {
                            return true;
                        }
                    }

                    return false;
                }

                return false;
            }

            foreach (AppModel model in apps)
            {
                if (model.AppId.Equals(appId))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
