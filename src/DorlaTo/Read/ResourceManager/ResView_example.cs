/*
 * Provides a FrmResource panel through ResViewBase and keeps the reader's tab buttons in step with
 * the panel. GetResView stores the reader key, commodity and chapters, builds the form and
 * subscribes to its CloseViseble event. SetResView records the parent, gives the form the chapters
 * and, when the form is hidden, docks it at the parent's right. When the panel closes, the handler
 * uses the recorded parent to unselect tab states. ReloadLocalResource refreshes the shared
 * LocalResourceManager grid from a new local query and then syncs the form's paging. Reload and
 * the other forwarding methods act only once the form exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Model;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Read.Module;
using DorlaTo.Read.Service;
using DorlaTo.Read.View;
using DorlaTo.Read.ToolBar.Services;
using DorlaTo.Common.Catelog;

namespace DorlaTo.Read.ResourceManager
{
    public class ResView_example:ResViewBase
    {
        /// <summary>
        /// Reader key used for the query, the manager lookup and imports.
        /// </summary>
        private string tab = null;
        private CurrentCommidity m_CurrentCommidity = null;
        private List<Charpter> _cps;
        private FrmResource frmResource = null;

        /// <summary>
        /// Set by SetResView and read by the close handler; while it is null, closing does nothing.
        /// </summary>
        private System.Windows.Forms.Form _parentfrm = null;
        private ReaderService _service = ReaderService.Instance;
        public ResView_example()
        {

        }

        public override System.Windows.Forms.Form GetResView(string readerbz, CurrentCommidity commidity, List<Charpter> chapters)
        {
            this.tab = readerbz;
            this.m_CurrentCommidity = commidity;
            this._cps = chapters;
            frmResource = new FrmResource(readerbz, commidity, chapters);
            // The handler is attached to each newly built form, so only the form from the last
            // GetResView reports back here.
            frmResource.CloseViseble += frmResource_CloseViseble;
            return frmResource;
        }
        /// <summary>
        /// 窗体关闭时，按钮变回未点击状态
        /// </summary>
        private void frmResource_CloseViseble(object sender, EventArgs e)
        {
            try
            {
                // The parent is cast to FrmReadeView. Any exception is swallowed, including the
                // one thrown when the parent is not a FrmReadeView, so closing the panel never
                // raises an error.
                if (_parentfrm != null)
                {
                    (_parentfrm as FrmReadeView).UnselectTabStates();
                }
            }
            catch (Exception)
            {
            }
            
        }

        public override void SetResView(System.Windows.Forms.Form parent, int bheight)
        {
            frmResource.Chapters = _cps;
            // The parent is stored before the visibility check, so it is updated even when the
            // form is already showing.
            _parentfrm = parent;
            if (!frmResource.Visible)
            {
                // Example: parent 1200x800, form width 300, bheight 40 gives x = 890, y = 40 and
                // height 720, keeping a 10 px right margin and a bheight gap at top and bottom.
                frmResource.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                frmResource.Location = new System.Drawing.Point(parent.Width - frmResource.Width - 10, bheight);
                frmResource.Size = new System.Drawing.Size(frmResource.Width, parent.Height - 2 * bheight);
                frmResource.Show(parent);
            }
           
        }

        public override void ReloadLocalResource(bool tolocal = false)
        {
            var list = _service.QureyLocalResources(this.tab, m_CurrentCommidity);
            list = (from i in list where i.res_format == "resource" select i).ToList();//去掉为预览数据库中的记录
            // The as cast requires the ReaderResSvr interface for this key to be a
            // LocalResourceManager.
            LocalResourceManager rsManager = BookReaderManager.Instance.GetInterface<ILocalResourceManager>(this.tab, FileDefineService.ReaderResSvr) as LocalResourceManager;
            rsManager.Resources = _service.ConvertToVo(list);
            rsManager.RefreshGrid();

            if (frmResource != null)
            {
                // Paging is taken after RefreshGrid, so it matches the newly assigned resources.
                frmResource.SetPageControl(rsManager.PageCount, rsManager.CurrentPage);
                frmResource.Reload();
                // With tolocal, the form also switches to its local view.
                if (tolocal)
                {
                    frmResource.ToLocalViewType();
                }
            }
        }

        public override void ResouceRefresh()
        {
            if (frmResource != null)
            {
                // Only a visible form with a window handle switches back to its view type.
                if (frmResource == null || !frmResource.IsHandleCreated || !frmResource.Visible)
                    return;
                frmResource.ToViewtype();
            }
        }

        public override void SetPageControl(int PageCount, int CurrentPage)
        {
            if (frmResource != null)
            {
                frmResource.SetPageControl(PageCount, CurrentPage);
            }
        }
        public override void Reload()
        {
            if (frmResource != null)
            {
                // Forwards the reload to the form once it exists.
                frmResource.Reload();
            }
        }

        public override void ImportResource()
        {
            if (frmResource != null)
            {
                // The service's completion is delivered to this form's ImportCompleted.
                _service.ImportResource(this.tab, frmResource.ImportCompleted);
            }
        }
    }
}
