/*
 * Wraps a list of Word items in the wordsList property.
 */
using System.Collections.Generic;

namespace DorlaTo.Model.ResModel
{
    public class WordSearchResult
    {
        /// <summary>
        /// 字典搜索查询结果
        /// </summary>
       public List<Word> wordsList { get; set; }
    }
}
