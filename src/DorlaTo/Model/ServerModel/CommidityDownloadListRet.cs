using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    /// <summary>
    /// Answer of shop_getCommidityDownloadRecord: one page of the user's download history.
    /// </summary>
    public class CommidityDownloadListRet
    {
        public int _APP_RESULT_OPT_CODE { get; set; }
        public List<CommidityDownloadRet> dataList { get; set; }
    }

    /// <summary>
    /// One downloaded item; com_type and download_time come as text.
    /// </summary>
    public class CommidityDownloadRet
    {
        public string com_id { get; set; }
        public string com_name { get; set; }
        public string com_type { get; set; }
        public string publisher { get; set; }
        public string download_time { get; set; }
    }
}
