/*
 * Contract for storing homework records: single add and delete, queries by an expression
 * predicate, a Try lookup returning a bool with the record in its out parameter, and params-based
 * batch add and delete.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model.Database;
using System.Linq.Expressions;
namespace DorlaTo.ICore.Dao
{
    public interface IHomeworkDao
    {
        void AddModel(homework model);
        void DeleteModel(homework model);
        IEnumerable<homework> GetModelsByCriteria(Expression<Func<homework, bool>> predicate);
        bool TryGetModel(Expression<Func<homework, bool>> predicate, out homework model);
        void AddMultiModelSafe(params homework[] models);
        void DeleteMultiModelSafe(params homework[] models);
    }
}
