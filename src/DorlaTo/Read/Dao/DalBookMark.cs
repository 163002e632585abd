/*
 * Wraps one bookmark DAO, created for SQLite when the object is built, and passes add, update and
 * delete calls straight to it. The queries build a LinqKit predicate that starts from true and
 * adds one condition per filter with And, so every condition must hold. The finished expression
 * goes to the DAO's criteria search.
 */
using System.Collections.Generic;
using System.Linq;

using LinqKit;
using DorlaTo.DataAccess;
using DorlaTo.ICore.Dao;
using DorlaTo.Model.Database;

namespace DorlaTo.Read.Dao
{
    /// <summary>
    /// 书签相关Dao层
    /// </summary>
    public class DalBookMark
    {
        /// <summary>
        /// Set once in the constructor and shared by every method of this instance.
        /// </summary>
        private IBookmarkDao ibookmarkservice=null;
        /// <summary>
        /// 构造
        /// </summary>
        public DalBookMark()
        {
            ibookmarkservice = DaoFactory.CreateBookmarkDao(RepositoryType.Sqlite);
        }
        /// <summary>
        /// 添加一个书签
        /// </summary>
        /// <param name="mark">书签对象</param>
        public void AddMark(book_mark mark)
        {
            ibookmarkservice.AddBookmark(mark);
        }
        
        /// <summary>
        /// 更新一个书签
        /// </summary>
        /// <param name="mark">书签对象</param>
        public void UpdateMark(book_mark mark)
        {
            ibookmarkservice.UpdateBookmark(mark);
        }

        /// <summary>
        /// 删除一个书签
        /// </summary>
        /// <param name="mark">书签对象</param>
        public void DeleteMark(book_mark mark)
        {
            ibookmarkservice.DeleteBookmark(mark);
        }
        
        /// <summary>
        /// 查询书签列表
        /// </summary>
        /// <param name="userid">用户ID</param>
        /// <param name="bookid">书的ID</param>
        /// <param name="pagestart">开始位置</param>
        /// <param name="pageend">结束位置</param>
        /// <returns>书签的集合</returns>
        public List<book_mark> QueryMarks(string userid, string bookid, int pagestart, int pageend)
        {
            List<book_mark> marks = new List<book_mark>();
            // Starting from an always-true predicate lets each And narrow it. The page range is
            // inclusive at both ends: pagestart 3 and pageend 5 keep pages 3, 4 and 5.
            var p = LinqKit.PredicateBuilder.True<book_mark>();
            p = p.And(bookmark => bookmark.user_platform_id == userid);
            p = p.And(bookmark => bookmark.commdity_id == bookid);
            p = p.And(bookmark => bookmark.page_index >= pagestart);
            p = p.And(bookmark => bookmark.page_index <= pageend);
            IEnumerable<book_mark> rst = ibookmarkservice.GetBookmarksByCriteria(p);
            // ToList runs the query once and hands the caller a list it can enumerate again.
            return rst.ToList();
        }

        /// <summary>
        /// 查询书签
        /// </summary>
        /// <param name="userid">用户ID</param>
        /// <param name="bookid">书的ID</param>
        /// <param name="PageIndex">页码</param>
        /// <returns>书签对象</returns>
        public book_mark QueryMark(string userid, string bookid, int PageIndex)
        {
            List<book_mark> marks = new List<book_mark>();
            var p = LinqKit.PredicateBuilder.True<book_mark>();
            p = p.And(bookmark => bookmark.user_platform_id == userid);
            p = p.And(bookmark => bookmark.commdity_id == bookid);
            p = p.And(bookmark => bookmark.page_index == PageIndex);
            IEnumerable<book_mark> rst = ibookmarkservice.GetBookmarksByCriteria(p);
            // Only an exact page match counts. With several bookmarks on the same page, the first
            // one returned is used, and null comes back when there is none.
            return rst.FirstOrDefault();
        }
    }
}
