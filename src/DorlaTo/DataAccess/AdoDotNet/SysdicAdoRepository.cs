using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DorlaTo.ICore.Dao;
using DorlaTo.Model.Database;

namespace DorlaTo.DataAccess.AdoDotNet
{
    /// <summary>
    /// Repository for the system dictionary (sys_dic rows).
    /// </summary>
    public class SysdicAdoRepository : AdoRepository<sys_dic>, ISysdicDao
    {
        public IEnumerable<sys_dic> GetSysdicsByCriteria(Expression<Func<sys_dic, bool>> predicate)
        {
            if (predicate == null)
                return this.Fetch();
            return this.Find(predicate);
        }

        /// <summary>
        /// Stores the list in one transaction; an entry whose id is already stored replaces it.
        /// </summary>
        public void AddSys_dics(IList<sys_dic> models)
        {
            this.ReplaceMultiSafe(models.ToArray());
        }
    }
}
