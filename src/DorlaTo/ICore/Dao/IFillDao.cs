/*
 * Stores fill records. Add, delete, update and add-or-update each take one record. Bulk add and
 * delete take an IList. Reads by predicate return a sequence or use a try-get.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using DorlaTo.Model.Database;

namespace DorlaTo.ICore.Dao
{
    public interface IFillDao
    {
        void AddFill(fill model);
        void AddFills(IList<fill> models);
        void DeletFills(IList<fill> models);
        void DeleteFill(fill model);
        void UpdateFill(fill model);
        void AddOrUpdateFill(fill model);
        IEnumerable<fill> GetFillsByCriteria(Expression<Func<fill, bool>> predicate);
        bool TryGetFill(Expression<Func<fill, bool>> predicate, out fill model);
    }
}
