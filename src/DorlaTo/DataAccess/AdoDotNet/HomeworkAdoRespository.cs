/*
 * Wraps the generic AdoRepository for homework rows behind IHomeworkDao. Lookups go through
 * GetModelsByCriteria, which TryGetModel narrows to the first match. Array-based add and delete go
 * to the base class's AddMultiSafe and DeleteMultiSafe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.ICore.Dao;
using System.Linq.Expressions;
using DorlaTo.Model.Database;

namespace DorlaTo.DataAccess.AdoDotNet
{
    public class HomeworkAdoRespository : AdoRepository<homework>, IHomeworkDao
    {

        /// <summary>
        /// Returns true and the first matching homework row, or null and false when nothing
        /// matches.
        /// </summary>
        public bool TryGetModel(Expression<Func<DorlaTo.Model.Database.homework, bool>> predicate, out DorlaTo.Model.Database.homework model)
        {
            var coms = GetModelsByCriteria(predicate);
            if (coms.Count() > 0)
            {
                model = coms.First();
                return true;
            }
            else
            {
                model = null;
                return false;
            }
        }

        /// <summary>
        /// A null predicate reads all rows with Fetch; otherwise Find applies it.
        /// </summary>
        public IEnumerable<DorlaTo.Model.Database.homework> GetModelsByCriteria(Expression<Func<DorlaTo.Model.Database.homework, bool>> predicate)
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

        public void AddModel(homework model)
        {
            this.Add(model);
        }

        public void DeleteModel(homework model)
        {
            this.Delete(m => m.id == model.id);
        }

        /// <summary>
        /// The whole array is passed in one call to the base class's AddMultiSafe; the delete below
        /// does the same with DeleteMultiSafe.
        /// </summary>
        public void AddMultiModelSafe(DorlaTo.Model.Database.homework[] models)
        {
            this.AddMultiSafe(models);
        }

        public void DeleteMultiModelSafe(DorlaTo.Model.Database.homework[] models)
        {
            this.DeleteMultiSafe(models);
        }
    }
}
