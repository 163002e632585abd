/*
 * Store for app_class records: add, update, predicate queries, a Try lookup with an out app_class,
 * AddUserClassSql as a second add path, and two removal members, DeleteUserClass and
 * RemoveUserClass.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model.Database;
using System.Linq.Expressions;

namespace DorlaTo.ICore.Dao
{
    public interface IUserClassDao
    {
        void AddUserClass(app_class user);
        void DeleteUserClass(app_class user);
        IEnumerable<app_class> GetUserClassByCriteria(Expression<Func<app_class, bool>> predicate);
        bool TryGetUser(Expression<Func<app_class, bool>> predicate, out app_class user);
        void UpdateUserClass(app_class user);
        void RemoveUserClass(app_class user);
        void AddUserClassSql(app_class user);
    }
}
