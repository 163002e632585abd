/*
 * Offers a dictionary lookup by parent ids that yields an empty result.
 */
using System.Collections.Generic;
using DorlaTo.Model.Database;

namespace DorlaTo.ModelService.Service
{
    
        /// <summary>
        /// 系统字典数据交互类
        /// </summary>
        public  class SysDicDao
        {
            /// <summary>
            /// 根据parentId找字典
            /// </summary>
            /// <param name="parentIds">字典父Id集合</param>
            /// <returns>所查字典集合</returns>
            public List<sys_dic> GetDicByParentId(List<long> parentIds)
            {
                // parentIds is not read, so even null input gives a new empty list.
                return new List<sys_dic>();
            }
        }
}
