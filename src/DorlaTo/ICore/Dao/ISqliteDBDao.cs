/*
 * Direct access to a database through ConnectionString. It runs commands for a DataSet, an
 * affected-row count or a scalar, and pushes DataRow, DataTable or DataSet contents back, matching
 * rows by the named id column or columns; the overloads without a CommandType leave the command
 * type to the implementation.
 */
using System.Data;
namespace DorlaTo.ICore.Dao
{
    public interface ISqliteDBDao
    {
        string ConnectionString { get; set; }

        DataSet ExecuteDataSet(CommandType cmdType, string cmdText);
        DataSet ExecuteDataSet(string cmdText);
        int ExecuteNonQuery(CommandType cmdType, string cmdText);
        int ExecuteNonQuery(string cmdText);
        object ExecuteScalar(CommandType cmdType, string cmdText);
        object ExecuteScalar(string cmdText);
        void ModifyDataRow(string idName, DataRow drSrc, DataTable dtDst);
        void ModifyDataTable(string idName, DataTable dtSrc, DataTable dtDst);
        bool UpdataDataRow(DataRow drSrc, string tableName, string idName);
        bool UpdataDataSet(DataSet ds, string[] idNames);
        bool UpdataDataTable(DataTable dtSrc, string idName);
    }
}
