/*
 * Runs one SQL statement per call against a SQLite file. Each call opens a new connection from the
 * stored connection string and disposes it when it returns, so no connection is kept between
 * calls.
 */
using Mono.Data.Sqlite;

namespace DrawTool.BaseClass
{
    /// <summary>
    /// SQLite 数据库操作：每次执行打开一个连接，执行后关闭
    /// </summary>
    public class SQLiteDBHelper
    {
        private string connectionString = string.Empty;

        public SQLiteDBHelper(string dbPath)
        {
            this.connectionString = "Data Source=" + dbPath;
        }

        /// <summary>
        /// 执行增删改，返回受影响的行数
        /// </summary>
        public int ExecuteNonQuery(string sql, SqliteParameter[] parameters)
        {
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            {
                connection.Open();
                using (SqliteCommand command = new SqliteCommand(sql, connection))
                {
                    if (parameters != null)
                    {
                        // A null array runs the statement with no parameters.
                        command.Parameters.AddRange(parameters);
                    }
                    return command.ExecuteNonQuery();
                }
            }
        }
    }
}
