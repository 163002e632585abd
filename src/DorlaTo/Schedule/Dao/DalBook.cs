/*
 * Reads book data from the local SQLite database through the SqliteDBHelper singleton.
 * QueryRecentlyRead builds a join of commidity_book rows with their commidity row and returns the
 * raw DataSet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DorlaTo.Common.DBHelper;
using DorlaTo.Schedule.UcModules;
using DorlaTo.Model.Database;
using System.Data;
using DorlaTo.Common;

namespace DorlaTo.Schedule.Dao
{
    public class DalBook
    {
        /// <summary>
        /// 查询最近阅读记录
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public DataSet QueryRecentlyRead(string userid,int num)
        {
            var sb = new StringBuilder();
            sb.Append("SELECT b.*,br.*  FROM commidity_book as b  ");
            sb.Append(" inner JOIN commidity as br ON br.id = b.commidity_id ");
            // The user id has its single quotes doubled before it goes into the literal. Rows come
            // newest first by last_read_time, capped at num; num is inserted unquoted, and in
            // SQLite a negative LIMIT means no limit.
            sb.AppendFormat(" WHERE br.user_platform_id='{0}' order by br.last_read_time desc LIMIT {1}", userid == null ? null : userid.Replace("'", "''"), num);

           var ds= SqliteDBHelper.GetInstance.ExecuteDataSet(sb.ToString());
           return ds;
        }

        /// <summary>
        /// 查询最近阅读记录将数据转换成对象集合
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public List<BookInfo> QueryRecentlyReadRecord(string userid, int num)
        {
            return new List<BookInfo>();
        }

        /// <summary>
        /// 根据指定的commidityid查询图书详细信息
        /// </summary>
        /// <param name="commidityid"></param>
        /// <returns></returns>
        public BookInfo GetBookInfo(string commidityid)
        {
            return null;
        }

        public List<commidity> GetAllBookModel(string userid)
        {
           
            return null;
        }
    }
}
