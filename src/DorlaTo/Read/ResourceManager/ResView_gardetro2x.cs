/*
 * Hosts a FrmResourceGardetro panel for the reader through the ResViewBase overrides. GetResView
 * saves the reader key, commodity and chapter list and constructs the form. SetResView requires
 * that form: it assigns the chapters and, if the form is not yet visible, sizes it against the
 * parent's right side and shows it. ReloadLocalResource queries the stored key and commodity again
 * and loads the resources it keeps into the shared LocalResourceManager grid. It then passes that
 * grid's paging to the form. The other overrides forward to the form and skip it while it is null.
 */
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
    public class ResView_gardetro2x:ResViewBase
    {
        /// <summary>
        /// Reader key; it determines the resource query, the manager instance and the import
        /// destination.
        /// </summary>
        private string tab = null;
        private CurrentCommidity m_CurrentCommidity = null;
        private List<Charpter> _cps;
        /// <summary>
        /// Holds the form from the latest GetResView and stays null before that call.
        /// </summary>
        private FrmResourceGardetro frmResourceGARDETRO = null;

        private ReaderService _service = ReaderService.Instance;
        public ResView_gardetro2x()
        {

        }

        public override System.Windows.Forms.Form GetResView(string readerbz, CurrentCommidity commidity, List<Charpter> chapters)
        {
            this.tab = readerbz;
            this.m_CurrentCommidity = commidity;
            this._cps = chapters;
            frmResourceGARDETRO = new FrmResourceGardetro(readerbz, commidity, chapters);
            return frmResourceGARDETRO;
        }

        public override void SetResView(System.Windows.Forms.Form parent, int bheight)
        {
            // Chapters are handed over on each call, visible form or not.
            frmResourceGARDETRO.Chapters = _cps;
            if (!frmResourceGARDETRO.Visible)
            {
                // Example: parent 900x600, form width 250, bheight 20 gives x = 640, y = 20 and
                // height 560, so the bottom edge lies bheight above the parent's bottom.
                frmResourceGARDETRO.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                frmResourceGARDETRO.Location = new System.Drawing.Point(parent.Width - frmResourceGARDETRO.Width - 10, bheight);
                frmResourceGARDETRO.Size = new System.Drawing.Size(frmResourceGARDETRO.Width, parent.Height - 2 * bheight);
                frmResourceGARDETRO.Show(parent);
            }
        }

        public override void ReloadLocalResource(bool tolocal = false)
        {
            var list = _service.QureyLocalResources(this.tab, m_CurrentCommidity);
            list = (from i in list where i.res_format == "resource" select i).ToList();//去掉为预览数据库中的记录
            // The ReaderResSvr interface for this key must be a LocalResourceManager for the as
            // cast.
            LocalResourceManager rsManager = BookReaderManager.Instance.GetInterface<ILocalResourceManager>(this.tab, FileDefineService.ReaderResSvr) as LocalResourceManager;
            rsManager.Resources = _service.ConvertToVo(list);
            rsManager.RefreshGrid();

            if (frmResourceGARDETRO != null)
            {
                // Because RefreshGrid ran first, the page count and current page describe the new
                // list.
                frmResourceGARDETRO.SetPageControl(rsManager.PageCount, rsManager.CurrentPage);
                frmResourceGARDETRO.Reload();
                // tolocal additionally puts the reloaded form into its local view.
                if (tolocal)
                {
                    frmResourceGARDETRO.ToLocalViewType();
                }
            }
        }

        public override void ResouceRefresh()
        {
            if (frmResourceGARDETRO != null)
            {
                // Nothing happens unless the form has a window handle and is visible.
                if (frmResourceGARDETRO == null || !frmResourceGARDETRO.IsHandleCreated || !frmResourceGARDETRO.Visible)
                    return;
                frmResourceGARDETRO.ToViewtype();
            }
        }

        public override void SetPageControl(int PageCount, int CurrentPage)
        {
            if (frmResourceGARDETRO != null)
            {
                frmResourceGARDETRO.SetPageControl(PageCount, CurrentPage);
            }
        }
        public override void Reload()
        {

        }

        public override void ImportResource()
        {
            if (frmResourceGARDETRO != null)
            {
                // Import completion is reported to the current form's ImportCompleted.
                _service.ImportResource(this.tab, frmResourceGARDETRO.ImportCompleted);
            }
        }
    }
}
