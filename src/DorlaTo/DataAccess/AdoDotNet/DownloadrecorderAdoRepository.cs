/*
 * Keeps download records in the downloadrecorder table through the generic AdoRepository.
 * Alongside single-row add, update, delete and criteria lookup, it runs raw SQL through
 * ExecuteNonQuery and ExecuteScalar to clear the whole table and to trim a user's records to a
 * maximum count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.ICore.Dao;
using System.Linq.Expressions;
using DorlaTo.Model.Database;

namespace DorlaTo.DataAccess.AdoDotNet
{
    public class DownloadrecorderAdoRepository : AdoRepository<DorlaTo.Model.Database.downloadrecorder>, IDownloadrecorderDao
    {
        public void AddDownloadrecorder(DorlaTo.Model.Database.downloadrecorder down)
        {
            this.Add(down);
        }

        public void DeleteDownloadrecorder(DorlaTo.Model.Database.downloadrecorder down)
        {
            // The row to delete is selected by id only.
            this.Delete(item => item.id == down.id);
        }

        /// <summary>
        /// Removes every row in the table with one unfiltered DELETE statement.
        /// </summary>
        public void DeleteAllDownloadrecorder()
        {
            string sql = "DELETE FROM downloadrecorder";
            int ret = this.ExecuteNonQuery(sql);
        }

        public void UpdateDownloadrecorder(DorlaTo.Model.Database.downloadrecorder down)
        {
            this.Update(down);
        }

        public IEnumerable<DorlaTo.Model.Database.downloadrecorder> GetDownloadrecorderByCriteria(Expression<Func<downloadrecorder, bool>> predicate)
        {
            if (predicate == null)
            {
                return this.Fetch();
            }
            else
            {
                return this.Find(predicate);
            }
        }

        public bool TryGetDownloadrecorder(Expression<Func<DorlaTo.Model.Database.downloadrecorder, bool>> predicate, out DorlaTo.Model.Database.downloadrecorder down)
        {
            var downs = GetDownloadrecorderByCriteria(predicate);
            if (downs.Count() > 0)
            {
                down = downs.First();
                return true;
            }
            else
            {
                down = null;
                return false;
            }
        }


        /// <summary>
        /// Trims a user's records with a given data_status down to maxrecord. The matching rows are
        /// counted first, and the surplus is then deleted.
        /// </summary>
        public void DeletMoreRecord(string userid, int data_status, int maxrecord)
        {
            int count2Del = 0;
            // Single quotes in the user id are doubled so that the value stays inside the quoted
            // SQL literal; a null user id becomes an empty string.
            string safeUserId = (userid ?? string.Empty).Replace("'", "''");
            string sql = string.Format("SELECT  count(*)  FROM downloadrecorder WHERE user_id='{0}' AND data_status={1} ", safeUserId, data_status);
            int value = 0;
            object o = this.ExecuteScalar(sql);
            // The scalar comes back as an object, so the count is parsed from its string form. If
            // parsing fails, nothing is deleted.
            if (int.TryParse(o.ToString(), out value))
            {
                // Example: with 25 matching rows and maxrecord 20, count2Del is 5. With 20 or
                // fewer rows, it is zero or negative and no delete runs.
                count2Del = value - maxrecord;
                if (count2Del > 0)
                {
                    // The subquery picks count2Del matching ids with LIMIT and no ORDER BY, so
                    // which rows go depends on the database's default row order.
                    string delSql = string.Format("DELETE FROM downloadrecorder WHERE downloadrecorder.id IN(SELECT downloadrecorder.id  FROM downloadrecorder WHERE user_id='{0}' AND data_status={1} LIMIT {2})", safeUserId, data_status, count2Del);
                    int ret = this.ExecuteNonQuery(delSql);

                }
            }
        }
    }
}
