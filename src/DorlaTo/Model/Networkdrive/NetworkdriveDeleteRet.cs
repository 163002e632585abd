/*
 * Response holding only the result code of a delete.
 */
namespace DorlaTo.Model.Networkdrive
{
    public class NetworkdriveDeleteRet
    {
        public int _APP_RESULT_OPT_CODE;
    }
}
