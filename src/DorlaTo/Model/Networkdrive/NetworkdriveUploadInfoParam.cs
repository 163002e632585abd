namespace DorlaTo.Model.Networkdrive
{
    /// <summary>
    /// Requests upload targets for one file name and device type.
    /// </summary>
    public class NetworkdriveUploadInfoParam
    {
        public int userId;  
        public int orgId;   //学校ID整数

        public int type;    //设备类型 1 FTP 2 HTTP       *
        public string fileName; //文件名                *

    }
}
