/*
 * Builds a resource's file path under a user directory from its format and path.
 */
using System.IO;

namespace DorlaTo.Model.ResModel.Vo
{
    public class ResourceVoModel : ResourceVo
    {
        public string GetFullPath(string userDir)
        {
           return Path.Combine(userDir, string.Format("{0}//{1}", resFormat, path));
        }
    }
}
