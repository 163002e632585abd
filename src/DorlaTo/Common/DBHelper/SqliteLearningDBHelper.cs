using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dapper;

namespace DorlaTo.Common.DBHelper
{
    /// <summary>
    /// Access to the learning tools' own database (db/LearningDB.db3: character strokes and the thesaurus), created
    /// from db/LearningDB.sql where it is missing.
    /// </summary>
    public class SqliteLearningDBHelper : SqliteDBHelper
    {
        public const string LearningDataBaseName = "LearningDB.db3";
        public const string LearningSchemaName = "LearningDB.sql";

        static string _learningDataBaseFile;

        public static string LearningDataBaseFile
        {
            get { return _learningDataBaseFile ?? Path.Combine(Path.GetDirectoryName(DataBaseFile), LearningDataBaseName); }
            set { _learningDataBaseFile = value; }
        }

        protected override string HelperDataBaseFile
        {
            get { return LearningDataBaseFile; }
        }

        protected override string HelperSchemaFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", LearningSchemaName); }
        }

        /// <summary>
        /// Reads the rows of a query into objects whose properties are named like its columns.
        /// </summary>
        public IEnumerable<T> ExceuteSelectSql<T>(string sql)
        {
            using (var conn = OpenConnection())
                return conn.Query<T>(sql).ToList();
        }
    }
}
