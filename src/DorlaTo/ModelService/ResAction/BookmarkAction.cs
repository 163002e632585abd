/*
 * Looks up and deletes bookmark rows in the SQLite repository by commodity id; the id-based clean
 * first finds the matching rows, then deletes each one through the list overload.
 */
using System.Collections.Generic;
using DorlaTo.DataAccess;
using DorlaTo.Model.Database;
using System.Linq.Expressions;

namespace DorlaTo.ModelService.ResAction
{
    public class BookmarkAction
    {
        #region 查找和删除书签
        /// <summary>
        /// 根据ID值，查找书签列表。
        /// </summary>
        /// <param name="comId"></param>
        /// <returns></returns>
        public IEnumerable<book_mark> FindBookmark(string comId)
        {
            // Checked only in debug builds; release builds still run the query for an empty id or
            // "0".
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(comId) && comId != "0");
            var collection = DaoFactory.CreateBookmarkDao(RepositoryType.SQLite)
                                    .GetBookmarksByCriteria(r => r.commdity_id == comId);
            return collection;
        }

        /// <summary>
        /// 根据书签列表，逐条删除其对应的书签记录。
        /// </summary>
        /// <param name="resources"></param>
        public void CleanBookmark(System.Collections.IList resources)
        {
            // A null list throws here, and each row gets its own DAO for its delete.
            foreach (book_mark r in resources)
                DaoFactory.CreateBookmarkDao(RepositoryType.SQLite)
                                    .DeleteBookmark(r);
        }

        public void CleanBookmark(string comId)
        {
            var resourcesList = FindBookmark(comId);
            // A result that does not implement IList becomes null here, so the next call throws.
            var resources = resourcesList as System.Collections.IList;
            CleanBookmark(resources);
        }

        #endregion
    }
}
