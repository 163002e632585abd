/*
 * Holds the application's start data, meaning the users and the global system configuration, in
 * memory and writes it to a users.bin file. DapperDao creates one StartDapper lazily under a lock
 * and disposes of it on release or on Dispose. StartDapper.FetchStartData does nothing when users
 * or configuration are already present. Otherwise, if users.bin is absent, it reads users and
 * configuration from SQLite, deletes those rows, drops app_user and writes users.bin; if the file
 * exists, it deserializes it instead. User add, delete and update change only the in-memory list,
 * and SaveSystemConfig writes the whole data set back to the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using log4net;

using Dapper;
using LinqKit;
using EmitMapper;
using NetSerializer;

using System.IO;
using System.Reflection;
using System.Data;
using SQLiteConnection = Mono.Data.Sqlite.SqliteConnection;
using System.Data.Common;
using System.Transactions;

using DorlaTo.ICore.Dao;

using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common.Global;

using DorlaTo.Model.Database;
using DorlaTo.Model.Database.Bin;
using DorlaTo.Common.Extension;
using DorlaTo.Common.DBHelper;

namespace DorlaTo.DataAccess.Dapper
{
    public class DapperDao : IDapperDao, IDisposable
    {
        #region Field

        /// <summary>
        /// There is one instance per DapperDao. It is built by the first CreateStartDapper and
        /// cleared by ReleaseStartDapper.
        /// </summary>
        StartDapper _startDapper = null;

        /// <summary>
        /// The field is static, so this lock is shared by all DapperDao instances, even though
        /// _startDapper belongs to each instance.
        /// </summary>
        private static object _objLocked = new object();
        /// <summary>
        /// The lock ensures that concurrent first calls build only one StartDapper. Later calls
        /// return that same object until it is released.
        /// </summary>
        public IStartDapper CreateStartDapper()
        {
            lock (_objLocked)
            {
                if (_startDapper == null)
                    _startDapper = new StartDapper();

            }
            return _startDapper;
        }

        /// <summary>
        /// Disposes of the instance and clears it. The next CreateStartDapper builds a fresh one
        /// with an empty UsersBin, whose data must be fetched again.
        /// </summary>
        public void ReleaseStartDapper()
        {
            lock (_objLocked)
            {
                if (_startDapper != null)
                    _startDapper.Dispose();
                _startDapper = null;
            }
        }

        #endregion


        #region IDisposable
        protected bool IsDisposed { get; set; }
        public void Dispose()
        {
            lock (_objLocked)
            {
                this.Dispose(true);
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs its work once. IsDisposed is set in finally even if the release throws, so a second
        /// Dispose does nothing.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            try
            {
                if (!this.IsDisposed)
                {
                    if (isDisposing)
                    {
                        //释放后台代理
                        ReleaseStartDapper();
                    }
                }
            }
            finally
            {
                this.IsDisposed = true;
            }
        }



        #endregion
    }


    /// <summary>
    /// Base for StartDapper. It provides a logger named dao and a factory for SQLite connections.
    /// </summary>
    public class DapperBase : IDisposable
    {
        protected log4net.ILog _logger = LogManager.GetLogger("dao");
        /// <summary>
        /// The database is SqliteDBHelper's (the base directory with "bin\" removed, then db\UClass3.0Teacher.db3),
        /// created there where it is missing. On an open failure the error is logged and the unopened
        /// connection is still returned, not null.
        /// </summary>
        protected SQLiteConnection CreateConnection()
        {
            SQLiteConnection conn = null;
            try
            {
                conn
                     = new SQLiteConnection();
                SqliteDBHelper.EnsureDataBase(SqliteDBHelper.DataBaseFile);
                conn.ConnectionString = SqliteDBHelper.BuildConnectionString(SqliteDBHelper.DataBaseFile);
                conn.Open();

            }
            catch (Exception)
            {

                _logger.ErrorFormat("Ado打开数据库连接失败");
            }

            return conn;

        }


        #region IDisposable
        protected bool IsDisposed { get; set; }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only drops the logger reference, because the connections that CreateConnection hands out
        /// are closed by their callers.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            try
            {
                if (!this.IsDisposed)
                {
                    if (isDisposing)
                    {
                        _logger = null;
                    }
                }
            }
            finally
            {
                this.IsDisposed = true;
            }
        }
        #endregion

    }

    public class StartDapper : DapperBase, IStartDapper
    {

        #region Field
        private readonly string BinFile;
        /// <summary>
        /// Replaced as a whole when users.bin is loaded, and set to null by Dispose.
        /// </summary>
        public UsersBin Data;
        #endregion

        #region Object Life
        public StartDapper()
        {
            BinFile = Path.Combine(GlobalVariant.Instance.DataDir.ToLower().Replace(@"\apps\youke\app", ""), "users.bin");
            Data = new UsersBin();
        }
        #endregion

        #region IStartDapper

        /// <summary>
        /// Runs under StartDapper's own static lock. Because the check passes as soon as either
        /// value is non-null, a second call does not reload.
        /// </summary>
        public void FetchStartData()
        {
            lock (_objLocked)
            {
                //如果已经读取了数据，不再读取
                if (Data.SystemConfig != null || Data.Users != null)
                    return;

                //判断是否新版本读取数据
                if (DataFromSqlite)
                {
                    // This path also writes users.bin, so on later starts DataFromSqlite is false
                    // and the file branch is taken.
                    FetchStartDataFromDb();
                }
                else
                {
                    FetchStartDataFromBin();
                }
            }
        }

        /// <summary>
        /// Keeps the configuration and writes the start data (users and configuration) to users.bin,
        /// where FetchStartData reads it from on the next start.
        /// </summary>
        public void SaveSystemConfig(AppSystemConfig config)
        {
            Data.SystemConfig = config;
            SaveStartDataToBin();
        }

        /// <summary>
        /// Returns null after Dispose has cleared Data, and also while no configuration has been
        /// loaded or saved.
        /// </summary>
        public AppSystemConfig GetDefaultSystemConfig()
        {
            if (Data == null)
                return null;
            return Data.SystemConfig;
        }


        /// <summary>
        /// Returns the live list itself, without a lock. It is null until users are loaded or
        /// added.
        /// </summary>
        public IEnumerable<app_user> GetUsersIteartor()
        {
            return Data.Users;
        }

        /// <summary>
        /// Only the read of the list reference is locked; the filter then runs on the live list
        /// outside the lock. The predicate is compiled on each call. A null predicate or a missing
        /// list returns the list as it is.
        /// </summary>
        public IEnumerable<app_user> GetUsersByCriteria(Expression<Func<app_user, bool>> predicate)
        {
            IEnumerable<app_user> users = null;
            lock (_objLocked)
            {
                users = Data.Users;

            }
            if (predicate == null || users == null)
                return users;
            return users.Where(predicate.Compile());
        }

        /// <summary>
        /// Appends the user without checking for a duplicate account and without saving. The list
        /// reaches users.bin on the next SaveSystemConfig.
        /// </summary>
        public void AddUser(app_user user)
        {
            if (user == null)
                return;

            if (Data.Users == null)
                Data.Users = new List<app_user>();

            Data.Users.Add(user);
        }

        /// <summary>
        /// Matches by account. When no user matches, existUser is null and Remove leaves the list
        /// unchanged.
        /// </summary>
        public void DeleteUser(app_user user)
        {
            if (user == null)
                return;

            if (Data.Users == null)
                Data.Users = new List<app_user>();

            app_user existUser = Data.Users.FirstOrDefault(a => a.account == user.account);
            Data.Users.Remove(existUser);


        }

        /// <summary>
        /// Copies the incoming user's member values onto the stored user with the same account, so
        /// the stored object stays in place. A user with no match is ignored and not added.
        /// </summary>
        public void UpdateUser(app_user user)
        {
            if (user == null)
                return;

            if (Data.Users == null)
                Data.Users = new List<app_user>();

            app_user existUser = Data.Users.FirstOrDefault(a => a.account == user.account);
            if (existUser != null)
            {
                var caseMapper = ObjectMapperManager.DefaultInstance.GetMapper<app_user, app_user>();
                caseMapper.Map(user, existUser);
            }

        }
        #endregion

        #region Helper

        private bool DataFromSqlite
        {
            get
            {
                //是否第一次使用新程序，使用新程序的用户到"事务"采取访问数据库
                return !File.Exists(BinFile);
            }
        }



        /// <summary>
        /// On failure the error is logged and Data keeps its previous value, which after
        /// construction is an empty UsersBin. A later FetchStartData call then tries again.
        /// </summary>
        private void FetchStartDataFromBin()
        {
            try
            {
                using (var oFs = new FileStream(BinFile, FileMode.Open))
                {
                    Data = (UsersBin)Serializer.Deserialize(oFs);
                }
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("读取用户数据文件错误!-{0}", ex.Message);
            }
        }

        /// <summary>
        /// Creates the folder first. Failures are logged and not thrown, so callers do not learn
        /// whether the file was written.
        /// </summary>
        private void SaveStartDataToBin()
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(BinFile));
                using (var oFs = new FileStream(BinFile, FileMode.Create))
                {
                    Serializer.Serialize(oFs, Data);
                }
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("保存用户数据文件错误!-{0}", ex.Message);
            }
        }

        /// <summary>
        /// QueryMultiple reads two result sets in this order: all users, then the configuration
        /// rows whose user_id is empty or null.
        /// </summary>
        const string STARTSQL = @"
select * from app_user;
select * from app_user_config where user_id=='' or user_id is null;";

        /// <summary>
        /// Deletes exactly the configuration rows that STARTSQL read and drops the user table, so
        /// after migration the data lives only in memory and in users.bin.
        /// </summary>
        const string DELETESQL = @"DELETE from app_user_config where  user_id='' or user_id IS null;
DROP table app_user;";


        /// <summary>
        /// This guard differs from FetchStartData's check: it proceeds when users, configuration or
        /// any user at all is missing. If a step throws, the error is logged and the later steps,
        /// including the delete and the file save, are skipped.
        /// </summary>
        private void FetchStartDataFromDb()
        {
            if (Data.Users == null || Data.SystemConfig == null || Data.Users.Count == 0)
            {
                using (IDbConnection conn = CreateConnection())
                {
                    try
                    {

                        IEnumerable<app_user> lstUser = null;
                        IEnumerable<app_user_config> lstConfig = null;
                        using (var resultMulti = conn.QueryMultiple(STARTSQL))
                        {
                            lstUser = resultMulti.Read<app_user>();
                            lstConfig = resultMulti.Read<app_user_config>();
                        }
                        // The configuration is set first. SetAppUsersFromDb then replaces any
                        // existing user list.
                        SetAppSystemConfigFromDb(lstConfig);
                        SetAppUsersFromDb(lstUser);


                        //删除本地sqlite用户数据
                        conn.Execute(DELETESQL);
                        // The users now live only in memory: users.bin keeps them, should the run end unclean.
                        SaveStartDataToBin();

                    }
                    catch (Exception ex)
                    {
                        _logger.ErrorFormat("从二进制文件提取用户数据报错!-{0}", ex.Message);
                    }
                    finally
                    {
                        if (conn != null)
                            conn.Close();
                    }
                }

            }
        }

        /// <summary>
        /// Fills each public property of AppSystemConfig from the row whose name equals the
        /// property name and whose group is empty, converting that row's text value. It stops at
        /// the first property that has no row. In that case, and when there are no rows at all,
        /// Data.SystemConfig is left unset, so a single missing name discards the whole
        /// configuration.
        /// </summary>
        private void SetAppSystemConfigFromDb(IEnumerable<app_user_config> systemConfigs)
        {
            AppSystemConfig config = new AppSystemConfig();
            IEnumerable<app_user_config> configs = null;

            lock (_objLocked)
            {
                configs = systemConfigs;
            }
            if (configs == null || configs.Count() == 0)
                return;
            foreach (PropertyInfo pi in config.GetType().GetProperties())
            {
                app_user_config sc = configs.FirstOrDefault(GetSystemConfigpredicate(pi.Name).Compile());
                if (sc == null)
                    return;
                pi.SetValueFromString(config, sc.value);
            }

            Data.SystemConfig = config;

        }

        /// <summary>
        /// PredicateBuilder.True starts the chain so that both conditions can be added with And.
        /// For example, the name Theme yields name equal to Theme and group equal to the empty
        /// string.
        /// </summary>
        private Expression<Func<app_user_config, bool>> GetSystemConfigpredicate(string name)
        {
            var predicate = PredicateBuilder.True<app_user_config>();
            predicate = predicate.And(sysConfig => sysConfig.name == name);
            predicate = predicate.And(sysConfig => sysConfig.group == "");
            return predicate;
        }

        /// <summary>
        /// Replaces any existing list. A null sequence would make AddRange throw.
        /// </summary>
        private void SetAppUsersFromDb(IEnumerable<app_user> systemUsers)
        {

            Data.Users = new List<app_user>();
            Data.Users.AddRange(systemUsers);
        }

        /// <summary>
        /// Clears Data before the base class drops the logger. The base call sits in finally, so it
        /// runs even if that step throws, and the base class is what sets IsDisposed.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            try
            {
                if (!this.IsDisposed)
                {
                    if (isDisposing)
                    {
                        Data = null;
                    }
                }
            }
            finally
            {
                base.Dispose(isDisposing);
            }
        }

        #endregion

        #region Lock

        /// <summary>
        /// This lock is separate from DapperDao's lock of the same name. It is shared by all
        /// StartDapper instances.
        /// </summary>
        private static object _objLocked = new object();
        #endregion

    }






}
