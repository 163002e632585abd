using System.Collections.Generic;

namespace DorlaTo.Model.Models.Model
{
    /// <summary>
    /// One page of the organisation's notices as the notice centre receives it.
    /// </summary>
    public class NoticeCenterInfo
    {
        public int totalCount { get; set; }
        public int cpage { get; set; }
        public List<SysNotice> result { get; set; }
    }

    /// <summary>
    /// One system notice.
    /// </summary>
    public class SysNotice
    {
        public string annid { get; set; }
        public string title { get; set; }
        public string abstarct { get; set; }//摘要
        public string publishTime { get; set; }
    }
}
