using System.Collections.Generic;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;

namespace DorlaTo.ModelService.ResAction
{
    /// <summary>
    /// The paging state lives in PageSize, CurrentPage and Total, and Resources holds only the
    /// current page.
    /// </summary>
    public interface INetworkResourceManager
    {
        /// <summary>
        /// 当前页的数据
        /// </summary>
        List<ResourceSearchVo> Resources { get; set; }

        /// <summary>
        /// 资源的每页大小
        /// </summary>
        int PageSize { get; set; }

        /// <summary>
        /// 当前页
        /// </summary>
        int CurrentPage { get; set; }

        /// <summary>
        /// 总资源
        /// </summary>
        int Total { get; set; }


        /// <summary>
        /// These mutators take the affected items as a batch, so callers pass every changed item in
        /// one call.
        /// </summary>
        void Delete(IList<ResourceSearchVo> list);
        void Insert(IList<ResourceSearchVo> list);
        void RefreshList(IList<ResourceSearchVo> list);
    }

    /// <summary>
    /// The scope of the resource list being managed.
    /// </summary>
    public enum ManagerType
    {
        PUBLIC,PRIVATE,OTHER,LIST,SINGLE
    }

    /// <summary>
    /// 擦查询的类型
    /// </summary>
    public enum NetworkType
    {
        /// <summary>
        /// NONE marks a listing that is not driven by a search query.
        /// </summary>
        SEARCH,NONE,TheNetWork,GW
    }
}
