/*
 * Persistence for teach_page records: single add, update, delete and add-or-update, predicate
 * queries with a Try form returning the page through an out parameter, and IList-based batch add
 * and delete.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model.Database;
using System.Linq.Expressions;

namespace DorlaTo.ICore.Dao
{
    public interface ITeachPageDao
    {
        void AddPage(teach_page page);
        void DeletePage(teach_page page);
        void UpdatePage(teach_page page);
        void AddOrUpdatePage(teach_page page);
        IEnumerable<teach_page> GetPagesByCriteria(Expression<Func<teach_page, bool>> predicate);
        bool TryGetPage(Expression<Func<teach_page, bool>> predicate, out teach_page page);
        void AddPages(IList<teach_page> models);
        void DeletPages(IList<teach_page> models);
    }
}
