/*
 * Request reporting a download's status for one file back to the server.
 */
namespace DorlaTo.Model.Networkdrive
{
    public class NetworkdriveDownloadBackParam
    {

        public int userId;
        public int orgId;   //学校ID整数

        public string fileId;    //文件编号需要下载文件的ID

        public int downStatus;             //业务结果状态
    }
}
