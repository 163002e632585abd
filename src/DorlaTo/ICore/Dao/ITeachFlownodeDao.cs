/*
 * Persistence for teach_flow_node records: add, update, delete and add-or-update of one node,
 * predicate queries including a Try form with an out node, and IList-based batch add and delete.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model.Database;
using System.Linq.Expressions;

namespace DorlaTo.ICore.Dao
{
    public interface ITeachFlownodeDao
    {
        void AddFlownode(teach_flow_node node);
        void DeleteFlownode(teach_flow_node prj);
        void UpdateFlownode(teach_flow_node node);
        void AddOrUpdateFlownode(teach_flow_node node);
        IEnumerable<teach_flow_node> GetFlownodesByCriteria(Expression<Func<teach_flow_node, bool>> predicate);
        bool TryGetFlownode(Expression<Func<teach_flow_node, bool>> predicate, out teach_flow_node node);
        void AddFlownodes(IList<teach_flow_node> models);
        void DeletFlownodes(IList<teach_flow_node> models);
    }
}
