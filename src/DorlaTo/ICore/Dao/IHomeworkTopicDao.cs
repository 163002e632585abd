/*
 * Same shape as the homework store but for homework_topic records; its batch add and delete take
 * plain arrays rather than params, so a caller must build an array even for one topic.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model.Database;
using System.Linq.Expressions;
namespace DorlaTo.ICore.Dao
{
    public interface IHomeworkTopicDao
    {
        void AddModel(homework_topic model);
        void DeleteModel(homework_topic model);
        IEnumerable<homework_topic> GetModelsByCriteria(Expression<Func<homework_topic, bool>> predicate);
        bool TryGetModel(Expression<Func<homework_topic, bool>> predicate, out homework_topic model);
        void AddMultiModelSafe(homework_topic[] models);
        void DeleteMultiModelSafe(homework_topic[] models);
    }
}
