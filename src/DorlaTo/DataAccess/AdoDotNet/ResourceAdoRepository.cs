/*
 * Stores, reads and repairs resource rows, partly through the AdoRepository base and partly
 * through raw SQL keyed on commidity_id. Single-row writes forward to the base Add, Update and
 * Delete. The add-or-update path first probes the id through TryGetResource, and lookups go
 * through GetResourcesByCriteria, so a null predicate reads every row. Package-wide reads and
 * deletes use SQL on commidity_id. RepairFileName reads a package that way and hands only the rows
 * it changed to one batch update.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using DorlaTo.ICore.Dao;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;

namespace DorlaTo.DataAccess.AdoDotNet
{
    /// <summary>
    /// Repository for resource rows; a package is the store item (commidity) the resources belong to.
    /// </summary>
    public class ResourceAdoRepository : AdoRepository<resource>, IResourceDao
    {
        public void AddResource(resource res)
        {
            this.Add(res);
        }

        public void AddResources(IList<resource> ress)
        {
            this.AddMultiSafe(ress.ToArray());
        }

        public void AddResources(IList<ResourceBase> ress)
        {
            // Only the res row carried by each ResourceBase is stored; nothing else of the wrapper
            // is written.
            this.AddMultiSafe(ress.Select(r => r.res).ToArray());
        }

        public void DeleteResource(resource res)
        {
            // Only res.id decides which row goes.
            this.Delete(r => r.id == res.id);
        }

        public void UpdateResource(resource res)
        {
            this.Update(res);
        }

        public void AddOrUpdateResource(resource res)
        {
            resource exRes;
            // The stored row is fetched only to test whether the id exists. The passed res, not
            // exRes, is what gets written.
            if (TryGetResource(r => r.id == res.id, out exRes))
                UpdateResource(res);
            else
                AddResource(res);
        }

        public void DeletResources(IList<resource> ress)
        {
            this.DeleteMultiSafe(ress.ToArray());
        }

        public IEnumerable<resource> GetResourcesByCriteria(Expression<Func<resource, bool>> predicate)
        {
            if (predicate == null)
                return this.Fetch();
            return this.Find(predicate);
        }

        public bool TryGetResource(Expression<Func<resource, bool>> predicate, out resource res)
        {
            res = GetResourcesByCriteria(predicate).FirstOrDefault();
            return res != null;
        }

        public IEnumerable<resource> GetResourceByPackageid(string packageId)
        {
            return ExceuteReaderSql<resource>("select * from resource where commidity_id=@packageId", new { packageId });
        }

        /// <summary>
        /// Gives each resource of the package a file name that ends in its type (res_type), and fills an empty type name
        /// with the type, as the importer does for the files.
        /// </summary>
        public void RepairFileName(string packageId)
        {
            var changed = new List<resource>();
            foreach (var res in GetResourceByPackageid(packageId))
            {
                // A row with no file name is skipped, since there is no name to give a new
                // extension.
                if (string.IsNullOrEmpty(res.filename))
                    continue;
                string ext = Path.GetExtension(res.filename);
                // Only the extension is lowered before the comparison. For example, "a.PNG" with
                // res_type "png" compares ".png" with ".png" and is kept unless res_type_name is
                // empty, while "a.jpg" with res_type "png" becomes "a.png".
                if (ext.ToLower() != "." + res.res_type || string.IsNullOrEmpty(res.res_type_name))
                {
                    res.filename = Path.GetFileNameWithoutExtension(res.filename) + "." + res.res_type;
                    if (string.IsNullOrEmpty(res.res_type_name)) res.res_type_name = res.res_type;
                    // Only the stored path string is rebuilt, as the old directory plus the new
                    // file name. Nothing here renames a file on disk, and an empty path stays
                    // empty.
                    if (!string.IsNullOrEmpty(res.path))
                        res.path = Path.Combine(Path.GetDirectoryName(res.path), res.filename);
                    changed.Add(res);
                }
            }
            // Skips the batch call when no row changed.
            if (changed.Count > 0)
                this.UpdateMultiSafe(changed.ToArray());
        }

        public void DeletResourcesByCommityId(string comId)
        {
            // Removes every resource row of the item in one SQL statement, without going through
            // the base Delete.
            DbHelper.ExecuteNonQuery("delete from resource where commidity_id=@comId", new Dictionary<string, object> { { "@comId", comId } });
        }

        /// <summary>
        /// The stored file names of the item's resources, without their extensions.
        /// </summary>
        public List<string> GetFileNamesByCommId(string commid)
        {
            // Null file names are filtered out in SQL. For example, "intro.mp4" comes back as
            // "intro".
            return ExceuteReaderSql<string>("select filename from resource where commidity_id=@commid and filename is not null", new { commid })
                .Select(f => Path.GetFileNameWithoutExtension(f)).ToList();
        }
    }
}
