/*
 * Stores app_center rows through the generic ADO repository. Inserts and batch operations go to
 * the base class, while deletes and updates build SQL text by hand, with quotes doubled by Escape.
 * Lookups pass a LINQ predicate to Find, or read the whole table through Fetch when the predicate
 * is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.ICore.Dao;
using DorlaTo.Model.Database;


namespace DorlaTo.DataAccess.AdoDotNet
{
    public class AppCenterAdoRepository : AdoRepository<app_center>, IAppCenterDao
    {
        protected override string DefaultTableName()
        {
            return base.DefaultTableName();
        }

        public void AddAppCenter(app_center model)
        {
            base.Add(model);
        }

        public void DeleteAppCenter(app_center model)
        {
            // Rows are matched by app_text, not app_id, so every row with that text is removed.
            base.ExecuteNonQuery(this.DefaultDeleteSql($" where app_text='{Escape(model?.app_text)}'", null));
        }

        public bool TryGetModel(System.Linq.Expressions.Expression<Func<app_center, bool>> predicate, out app_center model)
        {
            var data = this.GetModelsByCriteria(predicate);
            // Returns the first match in the order the query yields; model is null when nothing
            // matches.
            if (data.Count() > 0)
            {
                model = data.First();
                return true;
            }

            model = null;
            return false;
        }

        public IEnumerable<app_center> GetModelsByCriteria(System.Linq.Expressions.Expression<Func<app_center, bool>> predicate)
        {
            if (predicate == null)
                return this.Fetch();
            return this.Find(predicate);
        }

        public void AddMultiModelSafe(app_center[] models)
        {
            base.AddMultiSafe(models);
        }

        public void DeleteMultiModelSafe(app_center[] models)
        {
            base.DeleteMultiSafe(models);
        }

        public void UpdateModel(app_center model)
        {
            // Two statements run in one batch. The first updates the row found by app_id and
            // stamps update_time as local time in the current culture's format. The second sets
            // app_version on every row that shares app_text.
            var sql = $"update app_center set app_name='{Escape(model.app_name)}',update_time='{DateTime.Now.ToString()}',app_params='{Escape(model.app_params)}',app_text='{Escape(model.app_text)}',ext1='{Escape(model.ext1)}',ext2='{Escape(model.ext2)}',ext3='{Escape(model.ext3)}',remark='{Escape(model.remark)}' where app_id='{Escape(model.app_id)}';"
                             + $"update app_center set app_version='{Escape(model.app_version)}' where app_text='{Escape(model.app_text)}';";
            this.ExceuteReaderSql<app_center>(sql);
        }

        private static string Escape(object value)
        {
            // Doubling quotes keeps each value inside its SQL literal, so it's becomes it''s. Null
            // stays null and interpolates as empty text.
            return value?.ToString().Replace("'", "''");
        }
    }
}
