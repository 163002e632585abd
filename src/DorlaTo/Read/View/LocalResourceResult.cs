using DorlaTo.Model.ResModel.Vo;

namespace DorlaTo.Read.View
{
    /// <summary>
    /// One page of the user's resources as the "my resources" page receives it (the paging keys
    /// of the server's search answers).
    /// </summary>
    public class LocalResourceResult
    {
        public int _APP_P_NO { get; set; }
        public int _APP_P_ROW_SIZE { get; set; }
        public int _APP_RESULT_COUNT { get; set; }
        public ResourceVo[] _APP_RESULT_LIST { get; set; }
    }
}
