/*
 * Exposes teach_flow_node rows through the AdoRepository base. Single-row and list writes each
 * forward to one base call. The add-or-update path first probes the node's id through
 * TryGetFlownode. Lookups go through GetFlownodesByCriteria, so a null predicate reads every row
 * through Fetch.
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
    /// Repository for teach_flow_node rows.
    /// </summary>
    public class TeachFlownodeAdoRepository : AdoRepository<teach_flow_node>, ITeachFlownodeDao
    {
        public void AddFlownode(teach_flow_node node)
        {
            this.Add(node);
        }

        public void DeleteFlownode(teach_flow_node prj)
        {
            // Only prj.id decides which node row is removed.
            this.Delete(n => n.id == prj.id);
        }

        public void UpdateFlownode(teach_flow_node node)
        {
            this.Update(node);
        }

        public void AddOrUpdateFlownode(teach_flow_node node)
        {
            teach_flow_node exNode;
            // The stored node is read only to test whether the id exists. The passed node, not
            // exNode, is what gets written.
            if (TryGetFlownode(n => n.id == node.id, out exNode))
                UpdateFlownode(node);
            else
                AddFlownode(node);
        }

        public IEnumerable<teach_flow_node> GetFlownodesByCriteria(Expression<Func<teach_flow_node, bool>> predicate)
        {
            if (predicate == null)
                return this.Fetch();
            return this.Find(predicate);
        }

        public bool TryGetFlownode(Expression<Func<teach_flow_node, bool>> predicate, out teach_flow_node node)
        {
            // FirstOrDefault gives null when nothing matches, and the method then returns false.
            node = GetFlownodesByCriteria(predicate).FirstOrDefault();
            return node != null;
        }

        /// <summary>
        /// Replaces the listed nodes: rows with the same ids are replaced, all in one transaction.
        /// </summary>
        public void AddFlownodes(IList<teach_flow_node> models)
        {
            this.ReplaceMultiSafe(models.ToArray());
        }

        public void DeletFlownodes(IList<teach_flow_node> models)
        {
            // Hands the whole list to the base DeleteMultiSafe in a single call.
            this.DeleteMultiSafe(models.ToArray());
        }
    }
}
