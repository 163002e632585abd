/*
 * Stores fill rows through the generic AdoRepository and adds batch insert and delete built as raw
 * SQL by FillAdoRepositoryHelper. Single-row methods use the base class. AddOrUpdateFill combines
 * the TryGetFill lookup with either Update or Add, keyed on id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.ICore.Dao;
using System.Linq.Expressions;
using DorlaTo.Model.Database;

namespace DorlaTo.DataAccess.AdoDotNet
{
    public class FillAdoRepository : AdoRepository<fill>, IFillDao
    {
        public void AddFill(DorlaTo.Model.Database.fill f)
        {
            this.Add(f);
        }

        /// <summary>
        /// The helper's SQL first deletes every listed id and then inserts each model. The whole
        /// batch is sent in one ExecuteNonQuery call, so existing rows with those ids are replaced.
        /// </summary>
        public void AddFills(IList<DorlaTo.Model.Database.fill> models)
        {
            string sql = Helper.GetAddSql(models);
            int ret = this.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Builds a single "delete ... where id in (...)" statement covering every model's id.
        /// </summary>
        public void DeletFills(IList<DorlaTo.Model.Database.fill> models)
        {
            string sql = Helper.DeleteListSql(models);
            int ret = this.ExecuteNonQuery(sql);
        }

        public void DeleteFill(DorlaTo.Model.Database.fill f)
        {
            this.Delete(tf => tf.id==f.id);
        }

        public void UpdateFill(DorlaTo.Model.Database.fill f)
        {
            this.Update(f);
        }

        /// <summary>
        /// Upsert keyed on id. An existing row gets fi's values through Copy and is updated;
        /// otherwise fi is inserted as is.
        /// </summary>
        public void AddOrUpdateFill(DorlaTo.Model.Database.fill fi)
        {
            DorlaTo.Model.Database.fill exF = null;
            if (TryGetFill(f => f.id == fi.id, out exF))
            {
                exF.Copy(fi);
                UpdateFill(exF);
            }
            else
            {
                AddFill(fi);
            }
        }

        public IEnumerable<DorlaTo.Model.Database.fill> GetFillsByCriteria(Expression<Func<fill, bool>> predicate)
        {
            if (predicate == null)
            {
                return this.Fetch();
            }
            else
            {
                return this.Find(predicate);
            }
        }

        public bool TryGetFill(Expression<Func<DorlaTo.Model.Database.fill, bool>> predicate, out DorlaTo.Model.Database.fill f)
        {
            var fs = GetFillsByCriteria(predicate);
            if (fs.Count() > 0)
            {
                f = fs.First();
                return true;
            }
            else
            {
                f = null;
                return false;
            }
        }
        /// <summary>
        /// Builds the raw SQL text that AddFills and DeletFills execute.
        /// </summary>
        FillAdoRepositoryHelper Helper = new FillAdoRepositoryHelper();
    }
}
