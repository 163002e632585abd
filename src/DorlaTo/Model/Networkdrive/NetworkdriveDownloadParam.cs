/*
 * Request asking for the download locations of one file by ID.
 */
namespace DorlaTo.Model.Networkdrive
{
    public class NetworkdriveDownloadParam
    {
        public int userId;
        public int orgId;   //学校ID整数
        public  int type;       //设备类型
        public string fileId;    //文件编号需要下载文件的ID
    }
}
