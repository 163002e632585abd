/*
 * Exposes teach_page rows through the AdoRepository base. Single-row and list writes each forward
 * to one base call. The add-or-update path first probes the page's id through TryGetPage. Lookups
 * go through GetPagesByCriteria, so a null predicate reads every row through Fetch instead of
 * Find.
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
    /// Repository for teach_page rows.
    /// </summary>
    public class TeachPageAdoRepository : AdoRepository<teach_page>, ITeachPageDao
    {
        public void AddPage(teach_page page)
        {
            this.Add(page);
        }

        public void DeletePage(teach_page page)
        {
            // Only page.id decides which row is removed.
            this.Delete(p => p.id == page.id);
        }

        public void UpdatePage(teach_page page)
        {
            this.Update(page);
        }

        public void AddOrUpdatePage(teach_page page)
        {
            teach_page exPage;
            // The stored page is read only to test whether the id exists. The passed page, not
            // exPage, is what gets written.
            if (TryGetPage(p => p.id == page.id, out exPage))
                UpdatePage(page);
            else
                AddPage(page);
        }

        public IEnumerable<teach_page> GetPagesByCriteria(Expression<Func<teach_page, bool>> predicate)
        {
            if (predicate == null)
                return this.Fetch();
            return this.Find(predicate);
        }

        public bool TryGetPage(Expression<Func<teach_page, bool>> predicate, out teach_page page)
        {
            // FirstOrDefault gives null when nothing matches, and the method then returns false.
            page = GetPagesByCriteria(predicate).FirstOrDefault();
            return page != null;
        }

        /// <summary>
        /// Replaces the listed pages: rows with the same ids are replaced, all in one transaction.
        /// </summary>
        public void AddPages(IList<teach_page> models)
        {
            this.ReplaceMultiSafe(models.ToArray());
        }

        public void DeletPages(IList<teach_page> models)
        {
            // Hands the whole list to the base DeleteMultiSafe in a single call.
            this.DeleteMultiSafe(models.ToArray());
        }
    }
}
