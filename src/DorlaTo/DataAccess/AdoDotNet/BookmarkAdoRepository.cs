/*
 * Stores and queries bookmark rows through the inherited AdoRepository operations, selecting rows
 * with LINQ expressions that the base class's Find evaluates. Every lookup here goes through
 * GetBookmarksByCriteria, which uses Fetch to return all rows when no predicate is given.
 * AddBookmark first runs a hand-built SQL query on book id, page index and user platform id, and
 * inserts only when no such row exists, so this method adds at most one mark per page and user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Mono.Data.Sqlite;
using System.Linq.Expressions;


using DorlaTo.ICore.Dao;
using DorlaTo.Model.Database;
using DorlaTo.Common.DBHelper;

namespace DorlaTo.DataAccess.AdoDotNet
{
    public class BookmarkAdoRepository : AdoRepository<book_mark>, IBookmarkDao
    {

        public IEnumerable<book_mark> GetBookmarkByBookid(string bookId)
        {
            Expression<Func<book_mark, bool>> where = (r => r.commdity_id == bookId);
            return GetBookmarksByCriteria(where);
        }

        /// <summary>
        /// Returns the first match. An empty result sets mark to null and returns false.
        /// </summary>
        public bool TryGetBookmark(Expression<Func<book_mark, bool>> predicate, out book_mark mark)
        {
            var marks = GetBookmarksByCriteria(predicate);
            if (marks.Count() != 0)
            {
                mark = marks.First();
                return true;

            }
            else
            {
                mark = null;
                return false;
            }
        }
        public IEnumerable<book_mark> GetBookmarksByCriteria(Expression<Func<book_mark, bool>> predicate)
        {
            if (predicate == null)
                return Fetch();
            return Find(predicate);
        }

        public void AddBookmark(book_mark mark)
        {
            if (!CheckBookMarkExist(mark))
                Add(mark);
        }

        /// <summary>
        /// Adds each mark without the existence check that AddBookmark makes.
        /// </summary>
        public void AddBookmarks(book_mark[] marks)
        {
            foreach (var mark in marks)
                Add(mark);
        }

        public void DeleteBookmark(book_mark mark)
        {
            // Matches on id alone, so the other fields of mark play no part in the delete.
            Delete(resItem => resItem.id == mark.id);

        }

        public void UpdateBookmark(book_mark mark)
        {
            base.Update(mark);
        }

        private bool CheckBookMarkExist(book_mark bookmark)
        {
            // The two text values go through EscapeSql, while page_index is concatenated as a
            // number. Any returned row counts as an existing mark.
            string sql_books = "select * from book_mark where commdity_id ='" + EscapeSql(bookmark.commdity_id) + "' ";
            sql_books += " and page_index=" + bookmark.page_index + " and user_platform_id='" + EscapeSql(bookmark.user_platform_id) + "'";
            var bookmark_model = ExceuteSelectSql(sql_books);
            if (bookmark_model == null || bookmark_model.Count() == 0)
                return false;

            return true;

        }

        /// <summary>
        /// A null value becomes an empty string. Otherwise the value is converted with ToString and
        /// each single quote is doubled, so ab'c is written as ab''c inside the quoted literal.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

    }


}
