/*
 * Builds raw SQL text for the fill table. One row becomes an insert that lists only its non-null
 * columns. A list becomes a delete of all its ids followed by one insert per row, and a plain
 * id-list delete is also available. String values are wrapped in single quotes with embedded
 * quotes doubled, and the other columns are written unquoted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DorlaTo.Model.Database;

namespace DorlaTo.DataAccess.AdoDotNet
{
    public class FillAdoRepositoryHelper
    {
        /// <summary>
        /// Every column is added only when its value is non-null, each followed by a comma, and the
        /// last comma is cut off at the end. At least one field must therefore be set, or
        /// Remove(Length - 1) is given -1.
        /// </summary>
        public string GetAddSql(DorlaTo.Model.Database.fill model)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder columnSql = new StringBuilder();
            StringBuilder valueSql = new StringBuilder();
            // Example: with id "a'b" and type 2 and every other field null, the result is insert
            // into fill(id,type) values ('a''b',2);
            if (model.id != null)
            {
                columnSql.Append("id,");
                valueSql.Append("'" + model.id.Replace("'", "''") + "',");
            }
            if (model.type != null)
            {
                columnSql.Append("type,");
                // type, direction, start_clr and end_clr are written unquoted, so their string
                // form must be valid SQL numeric text.
                valueSql.Append("" + model.type + ",");
            }
            if (model.direction != null)
            {
                columnSql.Append("direction,");
                valueSql.Append("" + model.direction + ",");
            }
            if (model.start_clr != null)
            {
                columnSql.Append("start_clr,");
                valueSql.Append("" + model.start_clr + ",");
            }
            if (model.end_clr != null)
            {
                columnSql.Append("end_clr,");
                valueSql.Append("" + model.end_clr + ",");
            }
            if (model.resource_id != null)
            {
                columnSql.Append("resource_id,");
                valueSql.Append("'" + model.resource_id.Replace("'", "''") + "',");
            }

            strSql.Append("insert into fill(");
            // Remove drops the trailing comma added after the last column; the values list is
            // trimmed the same way.
            strSql.Append(columnSql.ToString().Remove(columnSql.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(valueSql.ToString().Remove(valueSql.Length - 1));
            strSql.Append(");");
            return strSql.ToString();
        }

        /// <summary>
        /// The delete of all the listed ids comes first, so the inserts that follow replace any
        /// rows already stored. Example: for ids x and y, the text is the delete for ('x','y')
        /// followed by two insert statements, each ending in a semicolon.
        /// </summary>
        public string GetAddSql(IList<DorlaTo.Model.Database.fill> models)
        {
            StringBuilder strSql = new StringBuilder(); strSql.Append(DeleteListSql(models));
            foreach (var model in models)
            {
                string sql = this.GetAddSql(model);
                strSql.Append(sql);
            }
            return strSql.ToString();
        }

        /// <summary>
        /// Each model's id must be non-null, since Replace is called on it. The ids are quoted,
        /// joined with commas, and the trailing comma is removed.
        /// </summary>
        public string DeleteListSql(IList<DorlaTo.Model.Database.fill> models)
        {
            string idlist = "";
            StringBuilder strSql = new StringBuilder();
            foreach (var model in models)
            {
                strSql.Append("'" + model.id.Replace("'", "''") + "',");
            }
            idlist = strSql.ToString();
            if (idlist.Length > 0)
            {
                idlist = idlist.Remove(idlist.Length - 1);
            }
            return this.DeleteListSql(idlist);
        }

        /// <summary>
        /// Wraps the prepared comma-separated id list in a delete ... where id in (...) statement
        /// ending with a semicolon.
        /// </summary>
        private string DeleteListSql(string idlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from fill ");
            strSql.Append(" where id in (" + idlist + ");");
            return strSql.ToString();
        }
    }
}
