/*
 * Disposable start-up store offering FetchStartData, reading and saving the default
 * AppSystemConfig, and iterating, filtering, adding, updating and deleting app_user records.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model.Database;
using System.Linq.Expressions;

namespace DorlaTo.ICore.Dao
{
    public interface IStartDapper:IDisposable
    { 
        void FetchStartData();

        void SaveSystemConfig(AppSystemConfig config);
        AppSystemConfig GetDefaultSystemConfig();

        IEnumerable<app_user> GetUsersIteartor();
        IEnumerable<app_user> GetUsersByCriteria(Expression<Func<app_user, bool>> predicate);
        void AddUser(app_user user);
        void DeleteUser(app_user user);
        void UpdateUser(app_user user);

    }
}
