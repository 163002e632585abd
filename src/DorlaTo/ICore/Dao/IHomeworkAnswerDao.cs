/*
 * Stores homework_answer records. Add and delete each take one model, and reads go by a predicate
 * expression. The methods named Safe add or delete a whole array of models.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using DorlaTo.Model.Database;

namespace DorlaTo.ICore.Dao
{
    public interface IHomeworkAnswerDao
    {
        void AddModel(homework_answer model);
        void DeleteModel(homework_answer model);
        IEnumerable<homework_answer> GetModelsByCriteria(Expression<Func<homework_answer, bool>> predicate);
        bool TryGetModel(Expression<Func<homework_answer, bool>> predicate, out homework_answer model);
        void AddMultiModelSafe(homework_answer[] models);
        void DeleteMultiModelSafe(homework_answer[] models);
    }
}
