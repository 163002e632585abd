using DorlaTo.Model.ResModel.Vo;

namespace DorlaTo.Model.ResModel
{
    /// <summary>
    /// A running download of a resource-centre resource: the resource it becomes (vo), the marker
    /// shown in the book meanwhile (downloadVo) and what is reported to the server when it ends.
    /// </summary>
    public class ResourceDownloadArgs
    {
        public ResourceVo vo;
        public ResourceVo downloadVo;
        public string guid;//下载任务ID
        public string filename;//本地临时文件
        public string resId;//服务器资源ID
        public string orgId;
        public string orgName;
        public int resLibId;//资源库
        public string downloadType;//public/private/other
        public int ownerHashCode;//发起下载的窗口
    }
}
