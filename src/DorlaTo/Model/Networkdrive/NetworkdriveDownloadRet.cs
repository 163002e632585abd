/*
 * Response with a result code and the file's download location list.
 */
namespace DorlaTo.Model.Networkdrive
{
    public class NetworkdriveDownloadRet
    {
        public int _APP_RESULT_OPT_CODE;

        public NetworkdriveDownloadInfo[] _APP_RESULT_LIST;
    }

}
