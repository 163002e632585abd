using System.Collections.Generic;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Read.Delegate;

namespace DorlaTo.Read.ResourceManager
{
    /// <summary>
    /// The reader's list of the user's own resources, registered per reader under
    /// FileDefineService.ReaderResSvr. Resources holds the whole list; the grid shows one page of
    /// PageSize rows (CurrentPage counts from 1).
    /// </summary>
    public interface ILocalResourceManager
    {
        List<ResourceVo> Resources { get; set; }
        int PageSize { get; set; }
        int CurrentPage { get; set; }
        int PageCount { get; set; }

        void Insert(ResourceVo vo);
        void Delete(ResourceVo vo);
        void UpdateResource(ResourceVo vo, bool refresh);
        void ReplaceResouce(ResourceVo vo);
        void DeleResByLoading(string id);
        void RefreshGrid();
        List<ResourceVo> GetSelectedResource();
        void SelectedAllResource(bool selected);

        event SelectedResourceEventHandler SelectedResource;
        event SelectedAllResourceEventHandler SelectedAll;
        event ManageResourceEventHandler ManageResource;
        event DeleteResourceEventHandler DeleteResource;
    }
}
