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
        PUBLIC,PRIVATE,OTHER,LIST,SINGLE,
        /// <summary>
        /// The designer's resource panels (UcRes_aldadexzy, UcRes_melbelia): teaching, area, my,
        /// collected, teaching-group, shared and cloud libraries, the provincial portal and third parties.
        /// </summary>
        Teaching, Area, My, Collect, TeachingGroup, Share, Cloud, HEBEI_PORTAL, THIRDPATY,
        /// <summary>
        /// The tabs of the resources from a book (UcRes1): public, other and private resources.
        /// </summary>
        PublicRes, OtherRes, MyRes,
        /// <summary>
        /// The reader's resource centres: the book libraries, the all/organisation/own net lists,
        /// the own list, and the tabs of the branch editions.
        /// </summary>
        BOOK, BELROTRO_BOOK, FULL_VIEW, NET_DATA_ORG_VIEW, NET_SELF_VIEW, SELF,
        TEACHPRIVATE, TEACHINGCOMMON, TEACHSTAFFWORKSPACE, WHOLEPUBLICWORKSPACE, TEACHNORMAL,
        NewRes, GroupShare, ZenteroTeachingGroup,
        /// <summary>
        /// The designer's public, other and personal tabs (UcRes) show the same lists as
        /// PUBLIC, OTHER and PRIVATE.
        /// </summary>
        Public = PUBLIC, Other = OTHER, Presonal = PRIVATE,
        /// <summary>
        /// The reader's spelling of My and Share.
        /// </summary>
        MY = My, SHARE = Share
    }

    /// <summary>
    /// 擦查询的类型
    /// </summary>
    public enum NetworkType
    {
        /// <summary>
        /// NONE marks a listing that is not driven by a search query.
        /// </summary>
        SEARCH,NONE,TheNetWork,GW,
        /// <summary>
        /// Chapter listings of the designer's resource panels, by the server they come from.
        /// </summary>
        Aldadex, cloud, MAIN, Internet,
        /// <summary>
        /// The reader's resource centres, by the server or the check they go through.
        /// </summary>
        COMMOM, DORLATO, BELROTRO, V_ONE, RESOURCE, DOWNLOAD, ZenteroAuthCheck, NoNeedAuthCheck
    }
}
