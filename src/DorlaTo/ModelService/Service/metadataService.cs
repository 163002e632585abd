/*
 * Supplies the subject dictionary as the child entries of a fixed parent id, read through
 * SysDicHelper.
 */
using System.Collections.Generic;
using DorlaTo.Common;
using DorlaTo.Model.Database;
using DorlaTo.Common.SysDicHelper;
using DorlaTo.Platform.Core.App;
namespace DorlaTo.ModelService.Service
{
    public class metadataService
    {
        #region 编辑字典显示信息

        /// <summary>
        /// 获取科目字典
        /// </summary>
        /// <returns></returns>
        public List<sys_dic> GetSubjectDic()
        {
             List<long> id = new List<long>();
            id.Add(97);
            // The list from GetChild is returned unchanged, so whatever it yields, empty or null,
            // reaches the caller as is.
            List<sys_dic> result =
               SysDicHelper.GetChild(97);
            return result;
        }
        #endregion
    }
}
