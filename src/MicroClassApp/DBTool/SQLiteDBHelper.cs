/*
 * Wraps Mono.Data.Sqlite access to one SQLite file whose path is fixed at construction, and each
 * call opens its own connection, so an instance holds no open connection between calls. Writes go
 * through a transaction in ExecuteNonQuery, while queries come back as a reader, a DataTable, a
 * DataSet or a single value. Failures surface differently per method: -1 from ExecuteNonQuery,
 * null from ExecuteDataTable and ExecuteDataSet (the latter also logged), and thrown exceptions
 * from ExecuteReader, ExecuteScalar and GetSchema. CreateDB is static and needs no instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SQLiteConnection = Mono.Data.Sqlite.SqliteConnection;
using SQLiteCommand = Mono.Data.Sqlite.SqliteCommand;
using SQLiteTransaction = Mono.Data.Sqlite.SqliteTransaction;
using SQLiteParameter = Mono.Data.Sqlite.SqliteParameter;
using SQLiteDataReader = Mono.Data.Sqlite.SqliteDataReader;
using SQLiteDataAdapter = Mono.Data.Sqlite.SqliteDataAdapter;
using log4net;

namespace MicroClassApp.DBTool
{
    public class SQLiteDBHelper
    {
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        private string connectionString = string.Empty;

        /// <summary>
        /// 构造函数，传入数据库路径
        /// </summary>
        /// <param name="dbPath">数据库路径</param>
        public SQLiteDBHelper(string dbPath)
        {
            // The path is appended as-is with no other keywords, so every connection this instance
            // makes uses the library defaults for everything except the data source.
            this.connectionString = "Data Source=" + dbPath;
        }

        /// <summary>
        /// 不存在数据库文件，需要创建一个数据库文件
        /// </summary>
        /// <param name="dbPath">数据库文件路径和文件名</param>
        public static void CreateDB(string dbPath)
        {
            // Opening a connection to a path with no file lets SQLite create it; if a table named
            // MicroClassApp already exists, the CREATE below fails and the exception escapes to
            // the caller.
            using (SQLiteConnection cnn = new SQLiteConnection("Data Source=" + dbPath))
            {
                cnn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(cnn))
                {
                    //这里只需要创建一个临时表让数据库文件落地，表名称不重复即可
                    cmd.CommandText = @"CREATE TABLE MicroClassApp(id integer NOT NULL PRIMARY KEY AUTOINCREMENT UNIQUE)";
                    cmd.ExecuteNonQuery();

                    //立马删除这个创建的测试表
                    cmd.CommandText = @"DROP TABLE MicroClassApp";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 执行SQL语句.如果执行过程中出现异常，当前操作被回退
        /// Insert,Update,Delete
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>影响行数，出现异常时返回-1</returns>
        public int ExecuteNonQuery(string sql, SQLiteParameter[] parameters)
        {
            int result = 0;
            SQLiteConnection connection=null;
            try
            {
                // The transaction is committed only after the command returns; if the command
                // throws, disposing the uncommitted transaction rolls the work back and the catch
                // turns the failure into -1.
                using (connection = new SQLiteConnection(this.connectionString))
                {
                    connection.Open();
                    using (SQLiteTransaction transaction = connection.BeginTransaction())
                    {
                        using (SQLiteCommand command = new SQLiteCommand(connection))
                        {
                            command.CommandText = sql;
                            if (parameters != null)
                            {
                                // Parameters are added as given, so their names must match the
                                // placeholders in sql; a null array means the statement has no
                                // placeholders.
                                command.Parameters.AddRange(parameters);
                            }
                            // For a single INSERT, UPDATE or DELETE this is the affected row
                            // count, e.g. an UPDATE matching 3 rows gives 3, so callers can tell 0
                            // (nothing matched) from -1 (failure).
                            result = command.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                    return result;
                }
            }
            catch (Exception)
            {
                return -1;
            }
            finally
            {
                // Runs after the using block has disposed the connection and on every return path;
                // CloseContion only acts when the connection is still open.
                CloseContion(connection);
            }
        }

        /// <summary> 
        /// 关闭数据库连接对象
        /// </summary> 
        /// <param name="connection">数据库连接对象</param> 
        private static void CloseContion(SQLiteConnection connection)
        {
            // Checking state first leaves a null or already closed connection untouched, as
            // happens after a using block or a failed open.
            if (connection != null && connection.State == ConnectionState.Open)
            {
                connection.Close();
            }
        }

        /// <summary>
        /// 执行SQL语句返回一个DataReader
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>DataReader</returns>
        public SQLiteDataReader ExecuteReader(string sql, SQLiteParameter[] parameters)
        {
            // The connection is not wrapped in using because it must outlive this method;
            // CommandBehavior.CloseConnection ties it to the returned reader, so the caller must
            // close or dispose the reader to release the connection.
            SQLiteConnection connection = new SQLiteConnection(this.connectionString);
            SQLiteCommand command = new SQLiteCommand(sql, connection);
            if (parameters != null)
            {
                command.Parameters.AddRange(parameters);
            }
            connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// 执行SQL语句返回一个DataTable
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>DataTable</returns>
        public DataTable ExecuteDataTable(string sql, SQLiteParameter[] parameters)
        {
            SQLiteConnection connection=null;
            try
            {
                using (connection = new SQLiteConnection(this.connectionString))
                {
                    using (SQLiteCommand command = new SQLiteCommand(sql, connection))
                    {
                        if (parameters != null)
                        {
                            command.Parameters.AddRange(parameters);
                        }
                        // The adapter opens the closed connection for Fill and closes it again,
                        // which is why no explicit Open appears here.
                        SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                        DataTable dataTable = new DataTable();
                        adapter.Fill(dataTable);
                        return dataTable;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, such as bad SQL, yields null rather than an empty table, so callers
                // must check for null.
                return null;
            }
            finally
            {
                CloseContion(connection);
            }
            
        }

        /// <summary>
        /// Shared by all instances; only ExecuteDataSet writes to it.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger("MainWindow");
        /// <summary>
        /// 执行SQL语句返回一个DataSet
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>DataSet</returns>
        public DataSet ExecuteDataSet(string sql, SQLiteParameter[] parameters)
        {
            SQLiteConnection connection = null;
            try
            {
                using (connection = new SQLiteConnection(this.connectionString))
                {
                    using (SQLiteCommand command = new SQLiteCommand(sql, connection))
                    {
                        if (parameters != null)
                        {
                            command.Parameters.AddRange(parameters);
                        }
                        SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                        DataSet dataSet = new DataSet();
                        // Fill creates one table per result set, so a sql string holding several
                        // SELECT statements gives several tables in the same order.
                        adapter.Fill(dataSet);
                        return dataSet;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike ExecuteDataTable, the full exception text is logged before null is
                // returned.
                _logger.Error(ex.ToString());
                return null;
            }
            finally
            {
                CloseContion(connection);
            }
        }

        /// <summary> 
        /// 执行一个SQL查询语句,返回一个object值
        /// </summary> 
        /// <param name="sql">Sql语句</param> 
        /// <param name="parameters">参数集</param> 
        /// <returns>查询结果第一行第一列的值，无结果时为null</returns> 
        public object ExecuteScalar(string sql, SQLiteParameter[] parameters)
        {
            // There is no try/catch here, so errors propagate to the caller instead of becoming
            // null.
            using (SQLiteConnection connection = new SQLiteConnection(this.connectionString))
            {
                using (SQLiteCommand command = new SQLiteCommand(sql, connection))
                {
                    if (parameters != null)
                    {
                        command.Parameters.AddRange(parameters);
                    }
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    DataTable dataTable = new DataTable();
                    adapter.Fill(dataTable);
                    // Null means no rows or no columns; a SQL NULL in the first cell comes back as
                    // DBNull.Value, not null.
                    return dataTable.Rows.Count > 0 && dataTable.Columns.Count > 0 ? dataTable.Rows[0][0] : null;
                }
            }
        }

        /// <summary>
        /// 获取数据库架构
        /// </summary>
        /// <returns></returns>
        public DataTable GetSchema()
        {
            using (SQLiteConnection connection = new SQLiteConnection(this.connectionString))
            {
                connection.Open();
                // "TABLES" requests the provider's table-listing schema collection, one row per
                // table.
                DataTable dataTable = connection.GetSchema("TABLES");
                connection.Close();
                return dataTable;
            }
        }
    }
}
