/*
 * Stores book_mark records. Reads go by book id or by a predicate expression, either as a sequence
 * or as a try-get with a bool result and an out record. Writes add, update and delete.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using DorlaTo.Model.Database;

namespace DorlaTo.ICore.Dao
{
    public interface IBookmarkDao
    {
        IEnumerable<book_mark> GetBookmarkByBookid(string bookId);
        bool TryGetBookmark(Expression<Func<book_mark, bool>> predicate, out book_mark mark);
        IEnumerable<book_mark> GetBookmarksByCriteria(Expression<Func<book_mark, bool>> predicate);
        void AddBookmark(book_mark mark);
        void AddBookmarks(book_mark[] marks);
        void DeleteBookmark(book_mark mark);
        void UpdateBookmark(book_mark mark);
    }
}
