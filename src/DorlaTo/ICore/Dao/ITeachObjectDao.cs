/*
 * Persistence for teach_object_property records, with single, batch and predicate operations plus
 * overloads keyed by resource id and name.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model.Database;
using System.Linq.Expressions;

namespace DorlaTo.ICore.Dao
{
    public interface ITeachObjectDao
    {
        void AddObject(teach_object_property obj);
        void DeleteObject(teach_object_property obj);
        /// <summary>
        /// Deletes a property addressed by resource id and name, so the caller does not need to
        /// hold the record.
        /// </summary>
        void DeleteObject(string resId, string name);
        void UpdateObject(teach_object_property obj);
        void AddOrUpdateObject(teach_object_property obj);
        /// <summary>
        /// String-based counterpart of the add-or-update above: resource id, name and value are
        /// passed as plain strings.
        /// </summary>
        void AddOrUpdateObject(string resId, string name, string value);
        IEnumerable<teach_object_property> GetObjectsByCriteria(Expression<Func<teach_object_property, bool>> predicate);
        bool TryGetObject(Expression<Func<teach_object_property, bool>> predicate, out teach_object_property obj);
        void AddObjects(IList<teach_object_property> models);
        void DeletObjects(IList<teach_object_property> models);
    }
}
