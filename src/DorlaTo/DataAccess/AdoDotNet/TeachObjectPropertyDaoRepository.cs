using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DorlaTo.ICore.Dao;
using DorlaTo.Model.Database;

namespace DorlaTo.DataAccess.AdoDotNet
{
    /// <summary>
    /// Repository for teach_object_property rows: name/value pairs of one resource (res_id).
    /// </summary>
    public class TeachObjectPropertyDaoRepository : AdoRepository<teach_object_property>, ITeachObjectDao
    {
        public void AddObject(teach_object_property obj)
        {
            this.Add(obj);
        }

        public void DeleteObject(teach_object_property obj)
        {
            this.Delete(o => o.id == obj.id);
        }

        public void DeleteObject(string resId, string name)
        {
            this.Delete(o => o.res_id == resId && o.name == name);
        }

        public void UpdateObject(teach_object_property obj)
        {
            this.Update(obj);
        }

        public void AddOrUpdateObject(teach_object_property obj)
        {
            teach_object_property exObj;
            if (TryGetObject(o => o.id == obj.id, out exObj))
                UpdateObject(obj);
            else
                AddObject(obj);
        }

        /// <summary>
        /// The property of the resource with that name gets the value; a new row (with a new key) is added where there is none.
        /// </summary>
        public void AddOrUpdateObject(string resId, string name, string value)
        {
            teach_object_property exObj;
            if (TryGetObject(o => o.res_id == resId && o.name == name, out exObj))
            {
                exObj.the_value = value;
                UpdateObject(exObj);
            }
            else
            {
                AddObject(new teach_object_property { id = DBTools.NewKey(), res_id = resId, name = name, the_value = value });
            }
        }

        public IEnumerable<teach_object_property> GetObjectsByCriteria(Expression<Func<teach_object_property, bool>> predicate)
        {
            if (predicate == null)
                return this.Fetch();
            return this.Find(predicate);
        }

        public bool TryGetObject(Expression<Func<teach_object_property, bool>> predicate, out teach_object_property obj)
        {
            obj = GetObjectsByCriteria(predicate).FirstOrDefault();
            return obj != null;
        }

        /// <summary>
        /// Replaces the listed properties: rows with the same ids are replaced, all in one transaction.
        /// </summary>
        public void AddObjects(IList<teach_object_property> models)
        {
            this.ReplaceMultiSafe(models.ToArray());
        }

        public void DeletObjects(IList<teach_object_property> models)
        {
            this.DeleteMultiSafe(models.ToArray());
        }
    }
}
