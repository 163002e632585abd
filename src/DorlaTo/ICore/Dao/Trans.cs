using System;
using System.Data;

namespace DorlaTo.ICore.Dao
{
    /// <summary>
    /// One connection and transaction shared by several bulk repository calls.
    /// </summary>
    public class Trans : IDisposable
    {
        public IDbConnection Connection { get; set; }

        public IDbTransaction Transaction { get; set; }

        public void Commit()
        {
            if (Transaction != null)
                Transaction.Commit();
        }

        public void Rollback()
        {
            if (Transaction != null)
                Transaction.Rollback();
        }

        /// <summary>
        /// Releases the transaction and closes the connection.
        /// </summary>
        public void End()
        {
            if (Transaction != null)
                Transaction.Dispose();
            if (Connection != null)
                Connection.Dispose();
            Transaction = null;
            Connection = null;
        }

        public void Dispose()
        {
            End();
        }
    }
}
