/*
 * Generic disposable repository over a class type T. It combines composable reads, predicate
 * lookups, single, multi and Safe-suffixed writes, attach and detach, an explicit SaveChanges, and
 * bulk insert and delete that take a Trans argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Model.Database;

namespace DorlaTo.ICore.Dao
{
    public interface IRepository<T> : IDisposable
        where T : class
    {
        /// <summary>
        /// Fetch returns IQueryable, so callers can add filters before the query runs, whereas
        /// GetAll and Find hand back IEnumerable.
        /// </summary>
        IQueryable<T> Fetch();
        IEnumerable<T> GetAll();
        IEnumerable<T> Find(System.Linq.Expressions.Expression<Func<T, bool>> predicate);
        T Single(System.Linq.Expressions.Expression<Func<T, bool>> predicate);
        T First(System.Linq.Expressions.Expression<Func<T, bool>> predicate);

        void Add(T entity);
        void AddMulti(T[] entities);
        void AddMultiSafe(T[] entities);
        void Update(T entity);
        void UpdateMulti(T[] entities);
        void UpdateMultiSafe(T[] entities);
        void Delete(T entity);
        void DeleteMulti(T[] entities);
        void DeleteMultiSafe(T[] entities);
        void Attach(T entity);
        void Detach(T entity);
        void SaveChanges();

        void BulkInsert(Trans trans, T entity);
        void BulkDelete(Trans trans, T entity);
    }
}
