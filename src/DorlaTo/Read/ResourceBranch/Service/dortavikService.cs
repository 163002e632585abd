using DorlaTo.Common.Util;

namespace DorlaTo.Read.ResourceBranch.Service
{
    /// <summary>
    /// The resource library of the DortaVik edition: where a resource is downloaded from.
    /// </summary>
    public class dortavikService
    {
        /// <summary>
        /// The download address of a resource of the library, on the "host" server.
        /// </summary>
        public string GetResourceDownUrl(string resourceId)
        {
            return HttpHelper.BaseUrl.TrimEnd('/') + "/resource/download?resource_id=" + System.Uri.EscapeDataString(resourceId ?? "");
        }
    }
}
