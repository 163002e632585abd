/*
 * Looks up system dictionary entries through static SysDicHelper calls, mapping a name to a media
 * type, a name to a format entry, or a parent id to its list of children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Common.DBHelper;
using DorlaTo.Model.Database;
using DorlaTo.Common.SysDicHelper;

namespace DorlaTo.Read.Dao
{
    /// <summary>
    /// 读取系统字典的服务
    /// </summary>
    public class DalSysdic
    {
        /// <summary>
        /// 获取资源类型
        /// </summary>
        /// <param name="resType">文件类型</param>
        /// <returns></returns>
        public static sys_dic GetMediaType(string resType)
        {
            sys_dic mediatype = null;
            IEnumerable<sys_dic> lsdics = SysDicHelper.GetSysDicListBydic_name(resType);
            // On a match, the media type is the first child of the matched entry's parent, and
            // only the first match's parent_id is used.
            if (lsdics.Count() > 0) {
                long pid = lsdics.ToList()[0].parent_id;
                lsdics = SysDicHelper.GetChild(pid);
                if (lsdics.Count() > 0) {
                    mediatype = lsdics.First();
                }
            }
            else {
                // With no match, the first child of the fixed parent 275 is returned; the result
                // is null if that parent has no children.
                lsdics = SysDicHelper.GetChild(275);
                if (lsdics.Count() > 0) {
                    mediatype = lsdics.First();
                }
            }
            return mediatype;
        }

        /// <summary>
        /// 获取资源格式
        /// </summary>
        /// <param name="resType">资源后缀类型</param>
        /// <returns></returns>
        public static sys_dic GetFormate(string resType)
        {
              return SysDicHelper.GetSysDicBydic_name(resType);
        }

        /// <summary>
        /// 获取子类型
        /// </summary>
        /// <param name="id">父ID</param>
        /// <returns>返回子字典的集合</returns>
        public static List<sys_dic> GetChild(string id)
        {
            long pid = 0;
            // A non-numeric id yields an empty list instead of throwing, so "12a" gives no
            // children.
            if (long.TryParse(id, out pid)) {
                return SysDicHelper.GetChild(Convert.ToInt64(id));
            }
            else {
                return new List<sys_dic>();
            }
        }

    }
}
