/*
 * Adapts one resource panel form to the reader's ResViewBase contract. GetResView creates the form
 * and stores the reader key, commodity and chapter list. SetResView must come after it, because it
 * uses that form to pass the chapters and, if the form is hidden, to dock it along the parent's
 * right side. ReloadLocalResource queries local resources again for the stored key and commodity
 * and loads them into the shared LocalResourceManager grid. It then passes that grid's paging to
 * the form. The other overrides forward to the form and do nothing until it exists.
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
    public class ResView_Aldadexmy:ResViewBase
    {
        /// <summary>
        /// Reader key from GetResView; it selects the local-resource query, the
        /// LocalResourceManager instance and the import target.
        /// </summary>
        private string tab = null;
        private CurrentCommidity m_CurrentCommidity = null;
        private List<Charpter> _cps;
        /// <summary>
        /// A new form is built on each GetResView call; it stays null before the first call, which
        /// is what the guards below check.
        /// </summary>
        private FrmResourceAldadex frmResourceAldadex = null;

        private ReaderService _service = ReaderService.Instance;
        public ResView_Aldadexmy()
        {

        }

        public override System.Windows.Forms.Form GetResView(string readerbz, CurrentCommidity commidity, List<Charpter> chapters)
        {
            this.tab = readerbz;
            this.m_CurrentCommidity = commidity;
            this._cps = chapters;
            frmResourceAldadex = new FrmResourceAldadex(readerbz, commidity, chapters);
            return frmResourceAldadex;
        }

        public override void SetResView(System.Windows.Forms.Form parent, int bheight)
        {
            // Chapters are assigned on every call, even when the form is already shown, so the
            // form always holds the list given to the last GetResView.
            frmResourceAldadex.Chapters = _cps;
            if (!frmResourceAldadex.Visible)
            {
                // Example: parent 1200x800, form width 300, bheight 40 gives x = 890, y = 40 and
                // height 720, which leaves a 10 px right margin and a bheight gap above and below;
                // only the parent's size is used, not its position.
                frmResourceAldadex.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                frmResourceAldadex.Location = new System.Drawing.Point(parent.Width - frmResourceAldadex.Width - 10, bheight);
                frmResourceAldadex.Size = new System.Drawing.Size(frmResourceAldadex.Width, parent.Height - 2 * bheight);
                frmResourceAldadex.Show(parent);
            }
        }

        public override void ReloadLocalResource(bool tolocal = false)
        {
            var list = _service.QureyLocalResources(this.tab, m_CurrentCommidity);
            list = (from i in list where i.res_format == "resource" select i).ToList();//去掉为预览数据库中的记录
            // The as cast needs the interface registered under this key and ReaderResSvr to be a
            // LocalResourceManager.
            LocalResourceManager rsManager = BookReaderManager.Instance.GetInterface<ILocalResourceManager>(this.tab, FileDefineService.ReaderResSvr) as LocalResourceManager;
            rsManager.Resources = _service.ConvertToVo(list);
            rsManager.RefreshGrid();

            if (frmResourceAldadex != null)
            {
                // Paging is read after RefreshGrid, so the form gets the values for the list just
                // loaded.
                frmResourceAldadex.SetPageControl(rsManager.PageCount, rsManager.CurrentPage);
                frmResourceAldadex.Reload();
                // With tolocal set, the form also switches to its local view after reloading.
                if (tolocal)
                {
                    frmResourceAldadex.ToLocalViewType();
                }
            }
        }

        public override void ResouceRefresh()
        {
            if (frmResourceAldadex != null)
            {
                // The form is switched back to its view type only if its window handle exists and
                // it is visible; otherwise the call does nothing.
                if (frmResourceAldadex == null || !frmResourceAldadex.IsHandleCreated || !frmResourceAldadex.Visible)
                    return;
                frmResourceAldadex.ToViewtype();
            }
        }

        public override void SetPageControl(int PageCount, int CurrentPage)
        {
            if (frmResourceAldadex != null)
            {
                frmResourceAldadex.SetPageControl(PageCount, CurrentPage);
            }
        }
        public override void Reload()
        {

        }

        public override void ImportResource()
        {
            if (frmResourceAldadex != null)
            {
                // The form's ImportCompleted is the callback, so results go back to the form from
                // the last GetResView.
                _service.ImportResource(this.tab, frmResourceAldadex.ImportCompleted);
            }
        }
    }
}
