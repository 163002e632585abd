/*
 * Top-level service reply; only data is read by the shown code.
 */
using Newtonsoft.Json;

namespace AppPermission
{
    public class AppResult
    {
        public string info { get; set; }

        public int result { get; set; }

        public AppModel[] data { get; set; }
    }
}
