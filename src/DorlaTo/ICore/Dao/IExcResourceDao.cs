/*
 * Works on commidity_res_treasure records. A try-get and a sequence query work by predicate
 * expression. Add, delete and update each take a single record, and the add method is named
 * AddExcResourceBook.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using DorlaTo.Model.Database;

namespace DorlaTo.ICore.Dao
{
    public interface IExcResourceDao
    {
        bool TryGetExcResource(Expression<Func<commidity_res_treasure, bool>> predicate, out commidity_res_treasure model);
        IEnumerable<commidity_res_treasure> GetExcResourcesByCriteria(Expression<Func<commidity_res_treasure, bool>> predicate);
        void AddExcResourceBook(commidity_res_treasure model);
        void DeleteExcResource(commidity_res_treasure model);
        void UpdateExcResource(commidity_res_treasure model);
    }
}
