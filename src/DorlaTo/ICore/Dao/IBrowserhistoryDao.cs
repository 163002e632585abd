/*
 * Stores browserhistory records. Add, update and delete work on one record. Reads go by a
 * predicate expression, either as a sequence or as a try-get with an out record.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using DorlaTo.Model.Database;

namespace DorlaTo.ICore.Dao
{
    public interface IBrowserhistoryDao
    {
        void AddBrowserhistory(browserhistory model);
        void DeleteBrowserhistory(browserhistory model);
        void UpdateBrowserhistory(browserhistory model);
        IEnumerable<browserhistory> GetBrowserhistoryByCriteria(Expression<Func<browserhistory, bool>> predicate);
        bool TryGetBrowserhistory(Expression<Func<browserhistory, bool>> predicate, out browserhistory model);
    }
}
