/*
 * Settings AppList uses to build its request URL and query.
 */
using System;

namespace AppPermission
{
    public struct AppListInitParameter
    {
        public Uri baseUrl;
        public string appKey;
        public string userId;
        public AppVersion[] appVerParameter;
    }
}
