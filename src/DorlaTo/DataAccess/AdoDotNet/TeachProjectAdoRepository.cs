/*
 * Exposes teach_project rows through the AdoRepository base, with each method forwarding to one
 * base call. A project can be deleted either by model or by bare id. The add-or-update path first
 * probes the id through TryGetProject. Lookups go through GetProjectsByCriteria, so a null
 * predicate reads every row.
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
    /// Repository for teach_project rows.
    /// </summary>
    public class TeachProjectAdoRepository : AdoRepository<teach_project>, ITeachProjectDao
    {
        public void AddProject(teach_project prj)
        {
            this.Add(prj);
        }

        public void DeleteProject(teach_project prj)
        {
            // Only prj.id is read from the model.
            this.Delete(p => p.id == prj.id);
        }

        public void DeleteProject(string id)
        {
            // Deletes by the id string alone, so a caller needs no loaded model.
            this.Delete(p => p.id == id);
        }

        public void UpdateProject(teach_project prj)
        {
            this.Update(prj);
        }

        public void AddOrUpdateProject(teach_project prj)
        {
            teach_project exPrj;
            // The stored project is read only to test whether the id exists. The passed prj is
            // what gets written.
            if (TryGetProject(p => p.id == prj.id, out exPrj))
                UpdateProject(prj);
            else
                AddProject(prj);
        }

        public IEnumerable<teach_project> GetProjectsByCriteria(Expression<Func<teach_project, bool>> predicate)
        {
            if (predicate == null)
                return this.Fetch();
            return this.Find(predicate);
        }

        public bool TryGetProject(Expression<Func<teach_project, bool>> predicate, out teach_project prj)
        {
            // With no match, prj is null and the method returns false.
            prj = GetProjectsByCriteria(predicate).FirstOrDefault();
            return prj != null;
        }
    }
}
