using System;
using System.Collections.Generic;
using DorlaTo.Common.DBHelper;
using DorlaTo.ICore;
using DorlaTo.ICore.Dao;

namespace DorlaTo.DataAccess.AdoDotNet
{
    /// <summary>
    /// Key generation for the rows of the client database.
    /// </summary>
    public class DBTools : IDataBaseTools
    {
        /// <summary>
        /// A new 32-character key: a Guid in lower case without hyphens.
        /// </summary>
        public static string NewKey()
        {
            return Guid.NewGuid().ToString("N");
        }

        public string GenerateEncKey()
        {
            return NewKey();
        }

        public string NewKeyByGuid()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// A new key that no row of the table uses as its id yet.
        /// </summary>
        public string GetPid(string tableName)
        {
            return GetPids(tableName, 1)[0];
        }

        public string[] GetPids(string tableName, int count)
        {
            var helper = SqliteDBHelper.GetInstance;
            bool tableHasId = Convert.ToInt64(helper.ExecuteScalar(System.Data.CommandType.Text,
                "select count(*) from pragma_table_info(@name) where name='id'",
                new Dictionary<string, object> { { "@name", tableName } })) > 0;
            var keys = new List<string>();
            while (keys.Count < count)
            {
                string key = NewKey();
                if (keys.Contains(key))
                    continue;
                if (tableHasId && Convert.ToInt64(helper.ExecuteScalar(System.Data.CommandType.Text,
                        "select count(*) from [" + tableName + "] where id=@id",
                        new Dictionary<string, object> { { "@id", key } })) > 0)
                    continue;
                keys.Add(key);
            }
            return keys.ToArray();
        }
    }
}
