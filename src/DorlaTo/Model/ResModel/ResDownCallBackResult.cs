/*
 * Carries only an integer operation code in _APP_RESULT_OPT_CODE.
 */
namespace DorlaTo.Model.ResModel
{
   public class ResDownCallBackResult
    {
       public  int _APP_RESULT_OPT_CODE;
    }
}
