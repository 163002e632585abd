/*
 * Builds timestamped thumbnail file paths for pages and compares a given version with the
 * executing assembly's version.
 */
using System;
using DorlaTo.ICore.Bus;
using DorlaTo.Model.TeachModel;
using DorlaTo.ICore.ITeach;
using System.Reflection;
using DorlaTo.Common.Global;

namespace DorlaTo.ModelService.Service
{
    public class NameService : INameService
    {
        /// <summary>
        /// 生成缩略图路径
        /// </summary>
        /// <param name="project"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public string GeneratePageThumbPath(ProjectModel project, PageModel page)
        {
            // The timestamp has one-second resolution, so two calls for the same page within the
            // same second produce the same path.
            return string.Format("{0}\\{1}_{2}.png", project.ThumbsDir, page.PageNumber, DateTime.Now.ToString("yyyyMMddHHmmss"));
        }

        public string GeneratePageThumbPath(string thumbsDir, string pageNumber)
        {
            return string.Format("{0}\\{1}_{2}.png", thumbsDir, pageNumber, DateTime.Now.ToString("yyyyMMddHHmmss"));
        }

        public bool IsNewAssemblyVersion(Version v1)
        {
            Version v2 = Assembly.GetExecutingAssembly().GetName().Version;

            // True only when the executing assembly's version is strictly greater than v1; equal
            // versions give false.
            return v2 > v1;
        }
    }
}
