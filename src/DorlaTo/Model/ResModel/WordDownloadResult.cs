/*
 * Wraps a list of WordDownloadStatus items in the result property.
 */
using System.Collections.Generic;

namespace DorlaTo.Model.ResModel
{
    public class WordDownloadResult
    {
        /// <summary>
        /// 字典下载结果列表
        /// </summary>
        public List<WordDownloadStatus> result { get; set; }
    }
}
