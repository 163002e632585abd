/*
 * Stores a teacher's classes as app_class rows through the AdoRepository base. There are two ways
 * to delete: DeleteUserClass matches on id, while RemoveUserClass matches on class number together
 * with creator. Besides the base Add, a class can be stored with a raw insert-or-replace
 * statement. Lookups go through GetUserClassByCriteria, so a null predicate reads every row.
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
    /// Repository for the teacher's classes (app_class rows).
    /// </summary>
    public class UserClassAdoRespository : AdoRepository<app_class>, IUserClassDao
    {
        public void AddUserClass(app_class user)
        {
            this.Add(user);
        }

        public void DeleteUserClass(app_class user)
        {
            // Only user.id decides which row is removed.
            this.Delete(c => c.id == user.id);
        }

        public IEnumerable<app_class> GetUserClassByCriteria(Expression<Func<app_class, bool>> predicate)
        {
            if (predicate == null)
                return this.Fetch();
            return this.Find(predicate);
        }

        public bool TryGetUser(Expression<Func<app_class, bool>> predicate, out app_class user)
        {
            // Despite the method's name, this returns the first matching class row. It is null,
            // with a false result, when nothing matches.
            user = GetUserClassByCriteria(predicate).FirstOrDefault();
            return user != null;
        }

        public void UpdateUserClass(app_class user)
        {
            this.Update(user);
        }

        /// <summary>
        /// Removes the teacher's class by its class number, whatever its id.
        /// </summary>
        public void RemoveUserClass(app_class user)
        {
            // Every row with this class_num and s_create_id is removed, so more than one row can
            // go. Neither user.id nor the class name takes part in the match.
            this.Delete(c => c.class_num == user.class_num && c.s_create_id == user.s_create_id);
        }

        /// <summary>
        /// Stores the class, replacing a stored class with the same id.
        /// </summary>
        public void AddUserClassSql(app_class user)
        {
            // Only these four columns are written. SQLite's insert or replace deletes a
            // conflicting row before inserting, so any other column of the replaced row takes its
            // default value.
            this.DbHelper.ExecuteNonQuery(
                "insert or replace into app_class(id,class_name,class_num,s_create_id) values(@id,@class_name,@class_num,@s_create_id)",
                new Dictionary<string, object>
                {
                    { "@id", user.id }, { "@class_name", user.class_name }, { "@class_num", user.class_num }, { "@s_create_id", user.s_create_id }
                });
        }
    }
}
