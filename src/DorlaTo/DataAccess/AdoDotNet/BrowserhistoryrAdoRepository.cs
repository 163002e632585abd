/*
 * Stores and queries browser history records through the generic AdoRepository base. Add and
 * update hand the record to the base class, while delete selects the row by id alone.
 * TryGetBrowserhistory builds on the criteria query to return the first match or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.ICore.Dao;
using System.Linq.Expressions;
using DorlaTo.Model.Database;

namespace DorlaTo.DataAccess.AdoDotNet
{
    public class BrowserhistoryrAdoRepository : AdoRepository<browserhistory>, IBrowserhistoryDao
    {
        public void AddBrowserhistory(browserhistory down)
        {
            this.Add(down);
        }

        public void DeleteBrowserhistory(browserhistory down)
        {
            // The row is chosen by id alone, so the other field values on the passed record play
            // no part in the delete.
            this.Delete(item => item.id == down.id);
        }

        public void UpdateBrowserhistory(browserhistory down)
        {
            this.Update(down);
        }

        public IEnumerable<browserhistory> GetBrowserhistoryByCriteria(Expression<Func<browserhistory, bool>> predicate)
        {
            // A null predicate means no filter, so Fetch is used instead of Find.
            if (predicate == null)
            {
                return this.Fetch();
            }
            else
            {
                return this.Find(predicate);
            }
        }

        public bool TryGetBrowserhistory(Expression<Func<DorlaTo.Model.Database.browserhistory, bool>> predicate, out DorlaTo.Model.Database.browserhistory down)
        {
            var downs = GetBrowserhistoryByCriteria(predicate);
            // With no match, the out value is set to null and false is returned; when several rows
            // match, only the first is handed back.
            if (downs.Count() > 0)
            {
                down = downs.First();
                return true;
            }
            else
            {
                down = null;
                return false;
            }
        }
    }
}
