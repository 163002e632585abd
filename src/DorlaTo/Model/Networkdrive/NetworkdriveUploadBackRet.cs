/*
 * Response holding only the result code of the upload registration.
 */
namespace DorlaTo.Model.Networkdrive
{
    public class NetworkdriveUploadBackRet
    {
        public int _APP_RESULT_OPT_CODE;
    }
}
