using DorlaTo.Model.ResModel.Vo;

namespace DorlaTo.ICore.CommonModel.ResModel
{
    /// <summary>
    /// What a resource copy job does: copy files in as resources, or add a hot zone.
    /// </summary>
    public enum CopyType
    {
        copy_resource,
        copy_hotzone
    }

    /// <summary>
    /// Progress report of a resource copy: the file being copied and whether the copy stopped.
    /// </summary>
    public class CopyResourceInfo
    {
        public string filename;
        public bool bStop;
    }

    /// <summary>
    /// A file to add as a hot zone at the place given by vo.
    /// </summary>
    public class CopyHotZone
    {
        public ResourceVo vo;
        public string filename;
        public string type;
        public string guid;
    }
}
