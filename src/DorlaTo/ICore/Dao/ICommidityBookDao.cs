/*
 * Stores commidity_book records. A try-get and a sequence query both work by predicate expression.
 * Add, delete and update each take a single record.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using DorlaTo.Model.Database;

namespace DorlaTo.ICore.Dao
{
    public interface ICommidityBookDao
    {
        bool TryGetCommidityBook(Expression<Func<commidity_book, bool>> predicate, out commidity_book model);
        IEnumerable<commidity_book> GetCommidityBooksByCriteria(Expression<Func<commidity_book, bool>> predicate);
        void AddCommidityBook(commidity_book model);
        void DeleteCommidityBook(commidity_book model);
        void UpdateCommidityBook(commidity_book model);
    }
}
