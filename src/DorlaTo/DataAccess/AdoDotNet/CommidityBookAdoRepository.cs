/*
 * Wraps the generic AdoRepository for commidity_book rows behind ICommidityBookDao. It offers
 * criteria queries, a first-match lookup, add, update and delete by id, each passed straight to
 * the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.ICore.Dao;
using System.Linq.Expressions;
using DorlaTo.Model.Database;

namespace DorlaTo.DataAccess.AdoDotNet
{
    public class CommidityBookAdoRepository : AdoRepository<DorlaTo.Model.Database.commidity_book>, ICommidityBookDao
    {

        /// <summary>
        /// Delegates to the criteria query. It yields the first row and true when anything matches,
        /// or null and false when nothing does.
        /// </summary>
        public bool TryGetCommidityBook(Expression<Func<DorlaTo.Model.Database.commidity_book, bool>> predicate, out DorlaTo.Model.Database.commidity_book com)
        {
            var coms = GetCommidityBooksByCriteria(predicate);
            if (coms.Count() > 0)
            {
                com = coms.First();
                return true;
            }
            else
            {
                com = null;
                return false;
            }
        }

        /// <summary>
        /// A null predicate returns every row via Fetch rather than a filtered Find.
        /// </summary>
        public IEnumerable<DorlaTo.Model.Database.commidity_book> GetCommidityBooksByCriteria(Expression<Func<DorlaTo.Model.Database.commidity_book, bool>> predicate)
        {
            if (predicate == null)
            {
                return this.Fetch();
            }
            else
            {
                return this.Find(predicate);
            }
        }

        public void AddCommidityBook(commidity_book com)
        {
            this.Add(com);
        }

        public void DeleteCommidityBook(commidity_book com)
        {
            // The delete predicate compares ids only; other fields of com are ignored.
            this.Delete(commd => commd.id == com.id);
        }

        public void UpdateCommidityBook(commidity_book com)
        {
            this.Update(com);
        }

    }
}
