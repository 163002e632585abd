using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel.Vo;

namespace DorlaTo.Read.ToolBar.Services
{
    /// <summary>
    /// What a context-menu item of the book page stands for: its command (tag) and what it acts on
    /// (a resource, an icon group, a RigthClickMenuData or an IcongroupResourceData).
    /// </summary>
    public struct ContentMenuData
    {
        public string tag;
        public object data;
    }

    /// <summary>
    /// Where on the book a page's right-click menu was opened: the command, the point and the page.
    /// </summary>
    public struct RigthClickMenuData
    {
        public string name;
        public double x;
        public double y;
        public int index;
    }

    /// <summary>
    /// A resource inside an icon group.
    /// </summary>
    public struct IcongroupResourceData
    {
        public ResourceVo icongroup;
        public ResourceVo resource;
    }

    /// <summary>
    /// A network resource being downloaded onto the page: the key of its page marker and the
    /// resource row to store when it is done.
    /// </summary>
    public struct NetResDownloadInfo
    {
        public string guid;
        public resource res;
    }
}
