/*
 * Wraps the generic AdoRepository for commidity rows behind the ICommidityDao methods. Lookups go
 * through GetCommiditysByCriteria, which TryGetCommidity narrows to the first match.
 * AddOrUpdateCommidity chains the lookup with either Update or Add, keyed on id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.ICore.Dao;
using System.Linq.Expressions;
using DorlaTo.Model.Database;

namespace DorlaTo.DataAccess.AdoDotNet
{
    public class CommidityAdoRepository : AdoRepository<DorlaTo.Model.Database.commidity>, ICommidityDao
    {

        public bool TryGetCommidity(Expression<Func<DorlaTo.Model.Database.commidity, bool>> predicate, out DorlaTo.Model.Database.commidity com)
        {
            // Returns true and the first matching row when any row matches; otherwise sets com to
            // null and returns false.
            var coms = GetCommiditysByCriteria(predicate);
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
        /// A null predicate fetches all rows through Fetch; any other predicate is passed to Find.
        /// </summary>
        public IEnumerable<DorlaTo.Model.Database.commidity> GetCommiditysByCriteria(Expression<Func<DorlaTo.Model.Database.commidity, bool>> predicate)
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

        public void AddCommidity(commidity com)
        {
            this.Add(com);
        }

        public void DeleteCommidity(commidity com)
        {
            // Only com.id is used to pick the row to delete.
            this.Delete(commd => commd.id == com.id);
        }

        public void UpdateCommidity(commidity com)
        {
            this.Update(com);
        }

        /// <summary>
        /// Upsert keyed on id. If a row with com.id is found, com's values are copied onto that
        /// loaded instance with Copy and the instance is written back with Update; otherwise com
        /// itself is inserted.
        /// </summary>
        public void AddOrUpdateCommidity(DorlaTo.Model.Database.commidity com)
        {
            DorlaTo.Model.Database.commidity exCom = null;
            if (TryGetCommidity(c => c.id == com.id, out exCom))
            {
                exCom.Copy(com);
                UpdateCommidity(exCom);
            }
            else
            {
                AddCommidity(com);
            }
        }
    }
}
