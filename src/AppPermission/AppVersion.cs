/*
 * One id-version pair, serialized by field name into the apps query.
 */
using Newtonsoft.Json;

namespace AppPermission
{
    public class AppVersion
    {
        public int appId;
        public string version;
    }
}
