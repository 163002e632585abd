/*
 * Looks up entries in the learning SQLite database through SqliteLearningDBHelper: a row of the
 * strock table for a character, a thesaurus row by input string, or the whole thesaurus table.
 * Each method builds its SQL text with single quotes doubled, creates a new helper per call and
 * catches every exception. The two single lookups then return a new empty object, never null,
 * while the full listing returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;
using Mono.Data.Sqlite;
using log4net;


using DorlaTo.ICore.Dao;
using DorlaTo.Model.LearningDB;
using DorlaTo.Common.DBHelper;
using DorlaTo.Common.Extension;

namespace DorlaTo.DataAccess.LearningTools
{
    public class PhoneticAdoRepository : IDisposable, IPhoneticDao
    {
        /// <summary>
        /// Matches char_acter exactly, and a null word searches for the empty string. For example,
        /// a'b is sent as 'a''b'. When there is no row or any error occurs, a default word is
        /// returned, so callers cannot tell not-found apart from failure.
        /// </summary>
        public word QueryDBBy(string word)
        {
            DorlaTo.Model.LearningDB.word _bookmark = null;

            try
            {
                StringBuilder sqlbuilder = new StringBuilder();
                sqlbuilder.AppendFormat(
                    "select * from strock where char_acter ='{0}' ;",
                    (word ?? "").Replace("'", "''"));
                SqliteLearningDBHelper dbHelper
                    = new SqliteLearningDBHelper();
                var bookmarks = dbHelper.ExceuteSelectSql<DorlaTo.Model.LearningDB.word>(sqlbuilder.ToString());
                _bookmark = bookmarks.FirstOrDefault();
            }
            catch
            { }
            finally
            {

            }

            return _bookmark == null ? new DorlaTo.Model.LearningDB.word() : _bookmark;
        }

        /// <summary>
        /// Follows the same pattern against thesaurus.InputString and returns an empty Thesaurus
        /// when nothing is found or the query fails.
        /// </summary>
        public Thesaurus QueryThesaurusBy(string word)
        {
            Thesaurus _bookmark = null;

            try
            {
                StringBuilder sqlbuilder = new StringBuilder();
                sqlbuilder.AppendFormat(
                    "select * from thesaurus where InputString ='{0}' ;",
                    (word ?? "").Replace("'", "''"));
                SqliteLearningDBHelper dbHelper
                    = new SqliteLearningDBHelper();
                var bookmarks = dbHelper.ExceuteSelectSql<Thesaurus>(sqlbuilder.ToString());
                _bookmark = bookmarks.FirstOrDefault();
            }
            catch
            { }
            finally
            {

            }

            return _bookmark == null ? new Thesaurus() : _bookmark;
        }

        /// <summary>
        /// Unlike the single lookups, returns null and not an empty list when anything throws, so
        /// callers must check for null.
        /// </summary>
        public List<Thesaurus> QueryThesaurusAll()
        {
            SqliteLearningDBHelper dbHelper
                   = new SqliteLearningDBHelper();
            List<Thesaurus> result = null;
            try
            {
                StringBuilder sqlbuilder = new StringBuilder();
                sqlbuilder.Append(
                    "select * from thesaurus ;");

                result = dbHelper.ExceuteSelectSql<Thesaurus>(sqlbuilder.ToString()).ToList();

            }
            catch { }
            finally { }
            return result;
        }
        /// <summary>
        /// Has nothing to release, because each method creates and discards its own helper.
        /// </summary>
        public void Dispose()
        {

        }
    }
}
