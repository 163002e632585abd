/*
 * Implements the user store by passing every call to the start-data object reached through MyApp's
 * facade (CreateDapperDao, then CreateStartDapper). The users therefore live in that object's
 * in-memory list and not in this class. Add, delete and update are not written to disk here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using NetSerializer;

using DorlaTo.ICore.Dao;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.Model.Database;

namespace DorlaTo.DataAccess.BinFile
{
    public class UserBinRespository : IUserDao
    {
        public void AddUser(app_user user)
        {
            GetDapperDao().AddUser(user);
        }

        public void DeleteUser(app_user user)
        {
            GetDapperDao().DeleteUser(user);
        }

        public void UpdateUser(app_user user)
        {
            GetDapperDao().UpdateUser(user);
        }

        public IEnumerable<app_user> GetUsersByCriteria(Expression<Func<app_user, bool>> predicate)
        {
            return GetDapperDao().GetUsersByCriteria(predicate);
        }

        /// <summary>
        /// A null result and a result with no first element both set user to null and return false.
        /// Otherwise user holds the first matching user.
        /// </summary>
        public bool TryGetUser(Expression<Func<app_user, bool>> predicate, out app_user user)
        {
            IEnumerable<app_user> users = GetDapperDao().GetUsersByCriteria(predicate);
            if (users == null)
            {
                user = null;
                return false;

            }

            user = users.FirstOrDefault();
            if (user == null)
            {
                user = null;
                return false;

            }

            return true;

        }
        /// <summary>
        /// Nothing is cached here, so each call walks the facade chain again.
        /// </summary>
        public IStartDapper GetDapperDao()
        {
            return MyApp
                         .Facade
                         .DaoLayer()
                         .CreateDapperDao()
                         .CreateStartDapper();


        }



    }


}
