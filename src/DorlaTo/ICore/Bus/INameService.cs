/*
 * Builds page thumbnail paths, either from project and page models or from a folder and a page
 * number, and checks a version.
 */
using System;
using DorlaTo.Model.TeachModel;

namespace DorlaTo.ICore.Bus
{
    /// <summary>
    /// 命名服务
    /// </summary>
    public interface INameService
    {
        string GeneratePageThumbPath(ProjectModel project, PageModel page);

        string GeneratePageThumbPath(string thumbsDir, string pageNumber);

        bool IsNewAssemblyVersion(Version v1);
    }
}
