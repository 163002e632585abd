using System.Collections.Generic;
using DorlaTo.Model.ResModel.Vo;

namespace DorlaTo.ICore
{
    /// <summary>
    /// The book control of a reader: its pages and the resources shown on them.
    /// </summary>
    public interface IBook
    {
        /// <summary>
        /// Loads the page images endPage..startPage found in pagesDir, named prefix + number.
        /// </summary>
        void LoadPage(string pagesDir, int startPage, int endPage, string prefix);

        void SetBookSize(int height, int width);

        int GetCurrentPageIndex();

        /// <summary>
        /// The page layout, e.g. "halfPage" where inner pages are shown in pairs.
        /// </summary>
        string GetPageMode();

        void AddDownload(ResourceVo vo);

        void SelectResource(ResourceVo res);

        void DisplayResource();

        /// <summary>
        /// Removes one resource given as its xml.
        /// </summary>
        void DeleteResouce(string resXml);

        void DeleteResource(List<ResourceVo> list);

        void UpdateResource(ResourceVo vo);

        /// <summary>
        /// Puts vo in place of the download shown under guid.
        /// </summary>
        void ReplaceDownload(string guid, ResourceVo vo);

        void DeleteDownload(string guid, int pageIndex);

        /// <summary>
        /// Selects one resource given as its xml.
        /// </summary>
        void SelectResource(string resXml);

        void DeletePageShapes();

        void DisplayBookMark(int pageIndex, bool show);

        /// <summary>
        /// Adds one resource given as its xml.
        /// </summary>
        void AddResource(string resXml);
    }
}
