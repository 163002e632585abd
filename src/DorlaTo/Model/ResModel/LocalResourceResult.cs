/*
 * Paged list of ResourceVo items, with page number, row size, total count and an operation code,
 * all as settable properties.
 */
using DorlaTo.Model.ResModel.Vo;

namespace DorlaTo.Model.ResModel
{
   public class LocalResourceResult
    {
           public int _APP_P_NO { get; set; }
           public int _APP_P_ROW_SIZE { get; set; }
           public int _APP_RESULT_COUNT { get; set; }
           public ResourceVo[] _APP_RESULT_LIST { get; set; }
           public int _APP_RESULT_OPT_CODE { get; set; }
    }
}
