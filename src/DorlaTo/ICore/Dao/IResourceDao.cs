/*
 * Persistence for resource records: single and list-based add, update, delete and add-or-update,
 * lookups by predicate or package id, repair of file names per package, and deletion and file-name
 * listing per commodity id.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model.Database;
using System.Linq.Expressions;
using DorlaTo.Model.ResModel;




namespace DorlaTo.ICore.Dao
{
    public interface IResourceDao
    {
        void AddResource(resource res);
        void AddResources(IList<resource> ress);
        /// <summary>
        /// This overload accepts ResourceBase model objects, so callers need not convert them to
        /// database resource rows first.
        /// </summary>
        void AddResources(IList<ResourceBase> ress);
        void DeleteResource(resource res);
        void UpdateResource(resource res);
        void AddOrUpdateResource(resource res);
        void DeletResources(IList<resource> ress);
        IEnumerable<resource> GetResourcesByCriteria(Expression<Func<resource, bool>> predicate);
        bool TryGetResource(Expression<Func<resource, bool>> predicate, out resource res);
        IEnumerable<resource> GetResourceByPackageid(string packageId);
        void RepairFileName(string packageId);
        void DeletResourcesByCommityId(string comId);

        List<string> GetFileNamesByCommId(string commid);

    }
}
