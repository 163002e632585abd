/*
 * Response with a result code and the list of upload targets.
 */
namespace DorlaTo.Model.Networkdrive
{
    public class NetworkdriveUploadInfoRet
    {

        public int _APP_RESULT_OPT_CODE;
        public NetworkdriveUploadInfo[] _APP_RESULT_LIST;


    }

}
