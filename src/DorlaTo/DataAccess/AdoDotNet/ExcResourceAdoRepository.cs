/*
 * Wraps the generic AdoRepository for commidity_res_treasure rows behind IExcResourceDao. Criteria
 * queries feed a first-match lookup, and add, update and delete by id pass straight to the base
 * class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.ICore.Dao;
using System.Linq.Expressions;
using DorlaTo.Model.Database;

namespace DorlaTo.DataAccess.AdoDotNet
{
    public class ExcResourceAdoRepository : AdoRepository<DorlaTo.Model.Database.commidity_res_treasure>, IExcResourceDao
    {

        /// <summary>
        /// Returns true with the first row matching predicate. With no match, it sets com to null
        /// and returns false.
        /// </summary>
        public bool TryGetExcResource(Expression<Func<DorlaTo.Model.Database.commidity_res_treasure, bool>> predicate, out DorlaTo.Model.Database.commidity_res_treasure com)
        {
            var coms = GetExcResourcesByCriteria(predicate);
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
        /// A null predicate returns all rows through Fetch; otherwise Find applies the filter.
        /// </summary>
        public IEnumerable<DorlaTo.Model.Database.commidity_res_treasure> GetExcResourcesByCriteria(Expression<Func<DorlaTo.Model.Database.commidity_res_treasure, bool>> predicate)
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

        public void AddExcResourceBook(commidity_res_treasure com)
        {
            this.Add(com);
        }

        public void DeleteExcResource(commidity_res_treasure com)
        {
            // The row is selected by id alone.
            this.Delete(commd => commd.id == com.id);
        }

        public void UpdateExcResource(commidity_res_treasure com)
        {
            this.Update(com);
        }

    }
}
