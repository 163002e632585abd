/*
 * Pairs an integer operation code with one ResDeleteVo device description.
 */
namespace DorlaTo.Model.ResModel
{
   public class ResDeleteResule
    {
       public int _APP_RESULT_OPT_CODE;

       public ResDeleteVo device;
    }
}
