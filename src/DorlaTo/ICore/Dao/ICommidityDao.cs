/*
 * Stores commidity records. A try-get and a sequence query work by predicate expression. There are
 * single-record add, delete and update, plus AddOrUpdateCommidity, which takes one model.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using DorlaTo.Model.Database;

namespace DorlaTo.ICore.Dao
{
    public interface ICommidityDao
    {
        bool TryGetCommidity(Expression<Func<commidity, bool>> predicate, out commidity model);
        IEnumerable<commidity> GetCommiditysByCriteria(Expression<Func<commidity, bool>> predicate);
        void AddCommidity(commidity model);
        void DeleteCommidity(commidity model);
        void UpdateCommidity(commidity model);
        void AddOrUpdateCommidity(commidity model);
    }
}
