/*
 * Declares the data-access contract for app_center records: adding, deleting and updating one
 * record or an array of them, and querying with predicates.
 */
namespace DorlaTo.ICore.Dao
{
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using DorlaTo.Model.Database;

    public interface IAppCenterDao
    {
        void AddAppCenter(app_center model);

        void DeleteAppCenter(app_center model);

        /// <summary>
        /// Predicates are expression trees, not delegates, so an implementation can inspect or
        /// translate them instead of only calling them.
        /// </summary>
        IEnumerable<app_center> GetModelsByCriteria(Expression<System.Func<app_center, bool>> predicate);

        bool TryGetModel(Expression<System.Func<app_center, bool>> predicate, out app_center model);

        void AddMultiModelSafe(app_center[] models);

        void DeleteMultiModelSafe(app_center[] models);

        void UpdateModel(app_center model);
    }
}
