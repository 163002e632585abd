/*
 * Maps an entity class onto a SQLite table by reflection and builds parameterized insert, update
 * and delete statements from its column list. Reads always fetch the whole table through Dapper;
 * Find, Single, First and Delete by predicate then filter the rows in memory with the compiled
 * expression. Single-row writes go through the shared SqliteDBHelper one statement at a time. The
 * Safe variants hand the helper a list of statement and parameter pairs as one batch. BulkInsert
 * and BulkDelete run inside a Trans that callers share across repositories.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Dapper;
using Mono.Data.Sqlite;
using DorlaTo.Common.DBHelper;
using DorlaTo.ICore.Dao;
using DorlaTo.Model.Database;

namespace DorlaTo.DataAccess.AdoDotNet
{
    /// <summary>
    /// Repository over one table of the client database: the table is named like the entity class, its columns like
    /// the entity's plain properties (those without [NotMapped]), and rows are keyed by the "id" column (or the first
    /// "..._id" column where the entity has no id). Values always travel as parameters. Criteria are applied to the
    /// rows read from the table.
    /// </summary>
    public abstract class AdoRepository<T> : IRepository<T>, IDisposable where T : class
    {
        /// <summary>
        /// One column list is kept per entity type; it is built by reflection on first use and
        /// reused by every later call from any thread.
        /// </summary>
        static readonly ConcurrentDictionary<Type, PropertyInfo[]> _columns = new ConcurrentDictionary<Type, PropertyInfo[]>();

        protected SqliteDBHelper DbHelper
        {
            // Every access returns the same shared helper, so all repositories use one database.
            get { return SqliteDBHelper.GetInstance; }
        }

        protected virtual string DefaultTableName()
        {
            return typeof(T).Name;
        }

        protected virtual string KeyName()
        {
            var cols = Columns();
            // A property named "id" wins. Otherwise the first property ending in "_id" in
            // reflection's order is used, so for a class with user_id and class_id the result
            // depends on that order. With neither, "id" is returned.
            var key = cols.FirstOrDefault(p => p.Name == "id") ?? cols.FirstOrDefault(p => p.Name.EndsWith("_id"));
            return key == null ? "id" : key.Name;
        }

        protected static PropertyInfo[] Columns()
        {
            // Only readable, writable, non-indexed properties of a plain type count as columns, so
            // navigation properties and collections are left out.
            return _columns.GetOrAdd(typeof(T), t => t.GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && IsPlain(p.PropertyType)
                            && !p.IsDefined(typeof(NotMappedAttribute), true))
                .ToArray());
        }

        static bool IsPlain(Type type)
        {
            // A nullable type counts by its underlying type, so int? is a column just as int is.
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                   || type == typeof(DateTime) || type == typeof(byte[]);
        }

        static object ColumnValue(PropertyInfo p, object entity)
        {
            object value = p.GetValue(entity, null);
            // Enums are stored as their Int64 value and null as DBNull, so every column property
            // produces a parameter.
            if (value != null && value.GetType().IsEnum)
                value = Convert.ToInt64(value);
            return value ?? DBNull.Value;
        }

        static IDictionary<string, object> Parameters(T entity, IEnumerable<PropertyInfo> props)
        {
            var values = new Dictionary<string, object>();
            // Each key carries the @ prefix used in the generated SQL, so it matches its
            // placeholder.
            foreach (var p in props)
                values["@" + p.Name] = ColumnValue(p, entity);
            return values;
        }

        protected string InsertSql()
        {
            var cols = Columns();
            // For a class Book with id and name this gives insert into [Book]([id],[name])
            // values(@id,@name). Names are bracketed and every value is a placeholder.
            return string.Format("insert into [{0}]({1}) values({2})", DefaultTableName(),
                string.Join(",", cols.Select(p => "[" + p.Name + "]")), string.Join(",", cols.Select(p => "@" + p.Name)));
        }

        protected string UpdateSql()
        {
            string key = KeyName();
            // The key is left out of the set list but is still bound, since Parameters is given
            // all columns; for Book this gives update [Book] set [name]=@name where [id]=@id.
            return string.Format("update [{0}] set {1} where [{2}]=@{2}", DefaultTableName(),
                string.Join(",", Columns().Where(p => p.Name != key).Select(p => "[" + p.Name + "]=@" + p.Name)), key);
        }

        protected string DeleteSql()
        {
            return string.Format("delete from [{0}] where [{1}]=@{1}", DefaultTableName(), KeyName());
        }

        /// <summary>
        /// "delete from table" followed by the given where text, on the repository's table unless another is named.
        /// </summary>
        protected string DefaultDeleteSql(string where, string tableName)
        {
            return string.Format("delete from {0}{1}", tableName ?? DefaultTableName(), where);
        }

        #region IRepository

        public IQueryable<T> Fetch()
        {
            return GetAll().AsQueryable();
        }

        public IEnumerable<T> GetAll()
        {
            return ExceuteSelectSql("select * from [" + DefaultTableName() + "]");
        }

        public IEnumerable<T> Find(Expression<Func<T, bool>> predicate)
        {
            // The whole table is read and filtered in memory, so the predicate may use any C# and
            // is never translated to SQL. The matches are copied into a list.
            return GetAll().Where(predicate.Compile()).ToList();
        }

        public T Single(Expression<Func<T, bool>> predicate)
        {
            // LINQ's Single throws unless exactly one row matches, and First throws when no row
            // matches.
            return GetAll().Single(predicate.Compile());
        }

        public T First(Expression<Func<T, bool>> predicate)
        {
            return GetAll().First(predicate.Compile());
        }

        public void Add(T entity)
        {
            DbHelper.ExecuteNonQuery(InsertSql(), Parameters(entity, Columns()));
        }

        public void AddMulti(T[] entities)
        {
            // Each row is a separate call to the helper, unlike AddMultiSafe, which sends all rows
            // as one batch.
            foreach (var entity in entities)
                Add(entity);
        }

        /// <summary>
        /// All rows are written in one transaction: either all of them are stored or none.
        /// </summary>
        public void AddMultiSafe(T[] entities)
        {
            string sql = InsertSql();
            DbHelper.ExecuteNonQuery(entities.Select(e => new KeyValuePair<string, IDictionary<string, object>>(sql, Parameters(e, Columns()))).ToList());
        }

        public void Update(T entity)
        {
            DbHelper.ExecuteNonQuery(UpdateSql(), Parameters(entity, Columns()));
        }

        public void UpdateMulti(T[] entities)
        {
            foreach (var entity in entities)
                Update(entity);
        }

        public void UpdateMultiSafe(T[] entities)
        {
            string sql = UpdateSql();
            DbHelper.ExecuteNonQuery(entities.Select(e => new KeyValuePair<string, IDictionary<string, object>>(sql, Parameters(e, Columns()))).ToList());
        }

        public void Delete(T entity)
        {
            DbHelper.ExecuteNonQuery(DeleteSql(), KeyParameter(entity));
        }

        /// <summary>
        /// Deletes every row that matches the predicate.
        /// </summary>
        public void Delete(Expression<Func<T, bool>> predicate)
        {
            // Matching rows are found in memory and then removed by key in one batch; when nothing
            // matches, no command is sent.
            var rows = Find(predicate).ToArray();
            if (rows.Length > 0)
                DeleteMultiSafe(rows);
        }

        public void DeleteMulti(T[] entities)
        {
            foreach (var entity in entities)
                Delete(entity);
        }

        public void DeleteMultiSafe(T[] entities)
        {
            string sql = DeleteSql();
            DbHelper.ExecuteNonQuery(entities.Select(e => new KeyValuePair<string, IDictionary<string, object>>(sql, KeyParameter(e))).ToList());
        }

        /// <summary>
        /// Stores the rows in one transaction, each replacing a stored row with the same key.
        /// </summary>
        public void ReplaceMultiSafe(T[] entities)
        {
            string delete = DeleteSql(), insert = InsertSql();
            var commands = new List<KeyValuePair<string, IDictionary<string, object>>>();
            foreach (var e in entities)
            {
                // Each delete comes directly before its insert, so the insert never meets a stored
                // row with the same key.
                commands.Add(new KeyValuePair<string, IDictionary<string, object>>(delete, KeyParameter(e)));
                commands.Add(new KeyValuePair<string, IDictionary<string, object>>(insert, Parameters(e, Columns())));
            }
            DbHelper.ExecuteNonQuery(commands);
        }

        IDictionary<string, object> KeyParameter(T entity)
        {
            string key = KeyName();
            // Only the key column is bound, which is the only parameter DeleteSql uses.
            return Parameters(entity, Columns().Where(p => p.Name == key));
        }

        /// <summary>
        /// Rows are written at once; there is no change tracking to attach to or detach from.
        /// </summary>
        public void Attach(T entity)
        {
        }

        public void Detach(T entity)
        {
        }

        public void SaveChanges()
        {
        }

        public void BulkInsert(Trans trans, T entity)
        {
            ExecuteInTrans(trans, InsertSql(), Parameters(entity, Columns()));
        }

        public void BulkDelete(Trans trans, T entity)
        {
            ExecuteInTrans(trans, DeleteSql(), KeyParameter(entity));
        }

        /// <summary>
        /// The first repository that works in a Trans opens its connection and transaction; the others share them.
        /// </summary>
        static void ExecuteInTrans(Trans trans, string sql, IDictionary<string, object> values)
        {
            // The first call opens the connection and begins the transaction on the Trans, and
            // later calls reuse them. Nothing here commits or closes them; that is left to whoever
            // holds the Trans.
            if (trans.Connection == null)
            {
                trans.Connection = SqliteDBHelper.GetInstance.OpenConnection();
                trans.Transaction = trans.Connection.BeginTransaction();
            }
            using (var cmd = trans.Connection.CreateCommand())
            {
                cmd.Transaction = trans.Transaction;
                cmd.CommandText = sql;
                foreach (var v in values)
                    cmd.Parameters.Add(new SqliteParameter(v.Key, v.Value));
                cmd.ExecuteNonQuery();
            }
        }

        #endregion

        #region raw sql

        protected int ExecuteNonQuery(string sql)
        {
            return DbHelper.ExecuteNonQuery(sql);
        }

        protected object ExecuteScalar(string sql)
        {
            return DbHelper.ExecuteScalar(sql);
        }

        protected IEnumerable<T> ExceuteSelectSql(string sql)
        {
            return ExceuteReaderSql<T>(sql);
        }

        protected IEnumerable<TModel> ExceuteReaderSql<TModel>(string sql)
        {
            return ExceuteReaderSql<TModel>(sql, null);
        }

        protected IEnumerable<TModel> ExceuteReaderSql<TModel>(string sql, object param)
        {
            // Dapper maps columns to properties of TModel by name, and ToList reads every row
            // before the connection is disposed.
            using (var conn = DbHelper.OpenConnection())
                return conn.Query<TModel>(sql, param).ToList();
        }

        #endregion

        /// <summary>
        /// There is nothing to release, because each read opens and disposes its own connection.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
