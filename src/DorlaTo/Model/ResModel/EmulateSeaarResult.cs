/*
 * Wraps a list of Emulate items in the experimentsList property.
 */
using System.Collections.Generic;

namespace DorlaTo.Model.ResModel
{
    public class EmulateSeaarResult
    {
        /// <summary>
        /// 试验仿真搜索查询结果
        /// </summary>
       public List<Emulate> experimentsList { get; set; }
    }
}
