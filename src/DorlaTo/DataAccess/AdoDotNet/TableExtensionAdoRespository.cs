/*
 * Exposes table_extension rows through the AdoRepository base, with each method forwarding to one
 * base call. Deletes match on id alone. Lookups go through GetTableExtensionByCriteria, so a null
 * predicate reads every row through Fetch instead of Find. TryTableExtension takes the first
 * element of that query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DorlaTo.ICore.Dao;
using DorlaTo.Model.Database;

namespace DorlaTo.DataAccess.AdoDotNet
{
    /// <summary>
    /// Repository for table_extension rows (extra columns ext0..ext19 attached to a row of another table).
    /// </summary>
    public class TableExtensionAdoRespository : AdoRepository<table_extension>, ITableExtensionDao
    {
        public void AddTableExtension(table_extension ext)
        {
            this.Add(ext);
        }

        public void DeleteTableExtension(table_extension ext)
        {
            // Only ext.id decides which row is removed.
            this.Delete(t => t.id == ext.id);
        }

        public IEnumerable<table_extension> GetTableExtensionByCriteria(Expression<Func<table_extension, bool>> predicate)
        {
            if (predicate == null)
                return this.Fetch();
            return this.Find(predicate);
        }

        public bool TryTableExtension(Expression<Func<table_extension, bool>> predicate, out table_extension ext)
        {
            // With no match, ext is null and the method returns false.
            ext = GetTableExtensionByCriteria(predicate).FirstOrDefault();
            return ext != null;
        }

        public void AddTableExtensions(List<table_extension> tables)
        {
            this.AddMultiSafe(tables.ToArray());
        }

        public void UpdateTableExtension(table_extension ext)
        {
            this.Update(ext);
        }
    }
}
