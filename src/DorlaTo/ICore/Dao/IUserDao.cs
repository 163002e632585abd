/*
 * Store for app_user records with add, update and delete, predicate queries, and TryGetUser, which
 * returns a bool with the user in its out parameter.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model.Database;
using System.Linq.Expressions;
namespace DorlaTo.ICore.Dao
{
    public interface IUserDao
    {
        void AddUser(app_user user);
        void DeleteUser(app_user user);
        void UpdateUser(app_user user);
        IEnumerable<app_user> GetUsersByCriteria(Expression<Func<app_user, bool>> predicate);
        bool TryGetUser(Expression<Func<app_user, bool>> predicate, out app_user user);
    }
}
