/*
 * Store for table_extension records: single add, update and delete, a List-based batch add,
 * predicate queries, and TryTableExtension, which returns a bool and passes the match through its
 * out parameter.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model.Database;
using System.Linq.Expressions;
namespace DorlaTo.ICore.Dao
{
    public interface ITableExtensionDao
    {
        void AddTableExtension(table_extension ext);
        void DeleteTableExtension(table_extension ext);
        IEnumerable<table_extension> GetTableExtensionByCriteria(Expression<Func<table_extension, bool>> predicate);
        bool TryTableExtension(Expression<Func<table_extension, bool>> predicate, out table_extension ext);
        void AddTableExtensions(List<table_extension> tables);
        void UpdateTableExtension(table_extension ext);
    }
}
