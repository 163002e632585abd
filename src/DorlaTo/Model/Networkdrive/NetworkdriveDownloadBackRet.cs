/*
 * Response holding only the result code of that download report.
 */
namespace DorlaTo.Model.Networkdrive
{
    public class NetworkdriveDownloadBackRet
    {
        public int _APP_RESULT_OPT_CODE;
    }
}
