/*
 * Exposes homework_answer rows through the AdoRepository base, with each method forwarding to one
 * base call. Deletes match on the model's id alone. Every lookup goes through GetModelsByCriteria,
 * so a null predicate reaches Fetch rather than Find. TryGetModel then takes the first element of
 * that same query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DorlaTo.ICore.Dao;
using DorlaTo.Model.Database;

namespace DorlaTo.DataAccess.AdoDotNet
{
    /// <summary>
    /// Repository for homework_answer rows; a null predicate means every row.
    /// </summary>
    public class HomeworkAnswerAdoRespository : AdoRepository<homework_answer>, IHomeworkAnswerDao
    {
        public void AddModel(homework_answer model)
        {
            this.Add(model);
        }

        public void DeleteModel(homework_answer model)
        {
            // Only model.id is read, so the other fields of the passed model play no part in which
            // rows are removed.
            this.Delete(m => m.id == model.id);
        }

        public IEnumerable<homework_answer> GetModelsByCriteria(Expression<Func<homework_answer, bool>> predicate)
        {
            if (predicate == null)
                return this.Fetch();
            return this.Find(predicate);
        }

        public bool TryGetModel(Expression<Func<homework_answer, bool>> predicate, out homework_answer model)
        {
            // With no match, FirstOrDefault leaves model null and the method returns false. With a
            // null predicate, it returns the first row Fetch yields.
            model = GetModelsByCriteria(predicate).FirstOrDefault();
            return model != null;
        }

        public void AddMultiModelSafe(homework_answer[] models)
        {
            this.AddMultiSafe(models);
        }

        public void DeleteMultiModelSafe(homework_answer[] models)
        {
            this.DeleteMultiSafe(models);
        }
    }
}
