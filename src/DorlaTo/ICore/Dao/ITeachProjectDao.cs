/*
 * Persistence for teach_project records: single-record writes, predicate queries and a Try lookup,
 * plus a DeleteProject overload that takes only an id string, so no project object is needed.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model.Database;
using System.Linq.Expressions;

namespace DorlaTo.ICore.Dao
{
    public interface ITeachProjectDao
    {
        void AddProject(teach_project prj);
        void DeleteProject(teach_project prj);
        void UpdateProject(teach_project prj);
        void AddOrUpdateProject(teach_project prj);
        IEnumerable<teach_project> GetProjectsByCriteria(Expression<Func<teach_project, bool>> predicate);
        bool TryGetProject(Expression<Func<teach_project, bool>> predicate, out teach_project prj);

        void DeleteProject(string id);
    }
}
