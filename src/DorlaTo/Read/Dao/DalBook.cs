/*
 * Reads and writes book records in the local SQLite store: the last-read page is saved by building
 * an UPDATE statement as text and running it through the shared SQLite helper, while a book is
 * loaded through the commidity DAO that the factory creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using DorlaTo.Common.DBHelper;
using DorlaTo.DataAccess;
using DorlaTo.ICore.Dao;
using DorlaTo.Model.Database;

namespace DorlaTo.Read.Dao
{
    /// <summary>
    /// 书籍相关Dao层
    /// </summary>
    public class DalBook
    {
        #region 书的扩展表操作
        /// <summary>
        /// 保存最近阅读的章节号
        /// 在退出的时候
        /// </summary>
        /// <param name="bookid">书的ID</param>
        /// <param name="page">所阅读的章节号</param>
        public void SaveRectenlyRead(string bookid, int page)
        {
            StringBuilder strBuilder = new StringBuilder();

            //更新从上次阅读的索引
            strBuilder.Append("update commidity ");
            strBuilder.AppendFormat("set last_read_pageindex = {0} ", page);
            // Single quotes in the id are doubled so the id stays inside the quoted literal; a
            // null id becomes an empty string, so the UPDATE then matches rows whose id is empty.
            strBuilder.AppendFormat(" where id='{0}' ", (bookid ?? string.Empty).Replace("'", "''"));
            SqliteDBHelper.GetInstance.ExecuteNonQuery(strBuilder.ToString());
        }
        #endregion

        /// <summary>
        /// 根据书籍ID获取书的信息对象
        /// </summary>
        /// <param name="bookid">书籍ID</param>
        /// <returns>书籍信息表</returns>
        public commidity GetCommidity(string bookid)
        {
            ICommidityDao icommidityservice = DaoFactory.CreateCommidityDao(RepositoryType.Sqlite);
            IEnumerable<commidity> rst = icommidityservice.GetCommiditysByCriteria(r => r.id == bookid);
            // Returns the first match, or null when the DAO returns null or nothing matches.
            if (rst != null && rst.Count() > 0)
                return rst.FirstOrDefault();
            else
                return null;
        }
    }
}
