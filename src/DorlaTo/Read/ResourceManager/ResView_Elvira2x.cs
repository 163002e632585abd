/*
 * Serves a FrmResourceElvira2x panel through the ResViewBase overrides. GetResView keeps the
 * reader key, commodity and chapter list and constructs the form. SetResView has to follow
 * GetResView: it gives the form the chapters and, if the form is hidden, sizes it and shows it by
 * the parent's right edge. ReloadLocalResource queries the local resources again and loads the
 * ones kept into the shared LocalResourceManager grid. It then updates the form's paging and
 * contents. The other overrides do nothing until the form exists.
 */
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Model;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Read.Module;
using DorlaTo.Read.Service;
using DorlaTo.Read.ResourceBranch;
using DorlaTo.Read.ToolBar.Services;
using DorlaTo.Common.Catelog;

namespace DorlaTo.Read.ResourceManager
{
    public class ResView_Elvira2x:ResViewBase
    {
        /// <summary>
        /// Reader key saved by GetResView and reused for the query, for the manager lookup and for
        /// imports.
        /// </summary>
        private string tab = null;
        private CurrentCommidity m_CurrentCommidity = null;
        private List<Charpter> _cps;
        /// <summary>
        /// Null until GetResView runs; each call replaces it with a new form.
        /// </summary>
        private FrmResourceElvira2x frmResourceElvira2x = null;

        private ReaderService _service = ReaderService.Instance;
        public ResView_Elvira2x()
        {

        }

        public override System.Windows.Forms.Form GetResView(string readerbz, CurrentCommidity commidity, List<Charpter> chapters)
        {
            this.tab = readerbz;
            this.m_CurrentCommidity = commidity;
            this._cps = chapters;
            frmResourceElvira2x = new FrmResourceElvira2x(readerbz, commidity, chapters);
            return frmResourceElvira2x;
        }

        public override void SetResView(System.Windows.Forms.Form parent, int bheight)
        {
            // The chapter list is set again on each call, whether or not the form is already
            // visible.
            frmResourceElvira2x.Chapters = _cps;
            if (!frmResourceElvira2x.Visible)
            {
                // Example: parent 1400x900, form width 320, bheight 50 gives x = 1070, y = 50 and
                // height 800; the top is at bheight and the bottom sits bheight above the parent's
                // bottom.
                frmResourceElvira2x.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                frmResourceElvira2x.Location = new System.Drawing.Point(parent.Width - frmResourceElvira2x.Width - 10, bheight);
                frmResourceElvira2x.Size = new System.Drawing.Size(frmResourceElvira2x.Width, parent.Height - 2 * bheight);
                frmResourceElvira2x.Show(parent);
            }
        }

        public override void ReloadLocalResource(bool tolocal = false)
        {
            var list = _service.QureyLocalResources(this.tab, m_CurrentCommidity);
            list = (from i in list where i.res_format == "resource" select i).ToList();//去掉为预览数据库中的记录
            // The as cast expects the ReaderResSvr interface for this key to be a
            // LocalResourceManager.
            LocalResourceManager rsManager = BookReaderManager.Instance.GetInterface<ILocalResourceManager>(this.tab, FileDefineService.ReaderResSvr) as LocalResourceManager;
            rsManager.Resources = _service.ConvertToVo(list);
            rsManager.RefreshGrid();

            if (frmResourceElvira2x != null)
            {
                // Paging comes from the manager after RefreshGrid, so it matches the list assigned
                // just before.
                frmResourceElvira2x.SetPageControl(rsManager.PageCount, rsManager.CurrentPage);
                frmResourceElvira2x.Reload();
                // When tolocal is true, the form moves to its local view after the reload.
                if (tolocal)
                {
                    frmResourceElvira2x.ToLocalViewType();
                }
            }
        }

        public override void ResouceRefresh()
        {
            if (frmResourceElvira2x != null)
            {
                // Refreshing only happens once the form has a window handle and is visible.
                if (frmResourceElvira2x == null || !frmResourceElvira2x.IsHandleCreated || !frmResourceElvira2x.Visible)
                    return;
                frmResourceElvira2x.ToViewtype();
            }
        }

        public override void SetPageControl(int PageCount, int CurrentPage)
        {
            if (frmResourceElvira2x != null)
            {
                frmResourceElvira2x.SetPageControl(PageCount, CurrentPage);
            }
        }
        public override void Reload()
        {

        }

        public override void ImportResource()
        {
            if (frmResourceElvira2x != null)
            {
                // The service reports completion through the current form's ImportCompleted.
                _service.ImportResource(this.tab, frmResourceElvira2x.ImportCompleted);
            }
        }
    }
}
