/*
 * Shows a resource list in a three-column grid, twenty rows a page, and keeps the selection in a
 * set outside the grid so checks survive paging. Setting Resources resets the selection and the
 * page but does not redraw; the grid changes only when CurrentPage is set or RefreshGrid or
 * SelectedAllResource is called. The check box column is the only editable one, and clicking it
 * updates the set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DorlaTo.Model.ResModel.Vo;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// The list of downloaded resources on the designer's "已下载资源" tab (UcRes1): one row a
    /// resource with a check box, paged in memory; the page bar beside it reads PageCount and
    /// sets CurrentPage.
    /// </summary>
    public class LocalResourceManager : UserControl
    {
        private const int PageSize = 20;

        private readonly DataGridView grid = new DataGridView();

        private List<ResourceVo> resources = new List<ResourceVo>();

        /// <summary>
        /// Checked resources across all pages; grid rows are rebuilt on each page change, so the
        /// set is where the selection lives.
        /// </summary>
        private readonly HashSet<ResourceVo> selected = new HashSet<ResourceVo>();

        private int currentPage = 1;

        public LocalResourceManager(LocalManagerType type, string readerbz, int page)
        {
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "check", HeaderText = "", FillWeight = 12 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "title", HeaderText = "名称", ReadOnly = true, FillWeight = 60 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "type", HeaderText = "类型", ReadOnly = true, FillWeight = 28 });
            grid.CellContentClick += new DataGridViewCellEventHandler(grid_CellContentClick);
            Controls.Add(grid);
        }

        /// <summary>
        /// All the downloaded resources of the chapter; setting them starts again at page 1 with none selected.
        /// </summary>
        public List<ResourceVo> Resources
        {
            get { return resources; }
            set
            {
                resources = value ?? new List<ResourceVo>();
                selected.Clear();
                currentPage = 1;
            }
        }

        public int PageCount
        {
            // Ceiling division with at least one page: 0 resources give 1 page, and 41 give (41 +
            // 19) / 20 = 3.
            get { return Math.Max(1, (resources.Count + PageSize - 1) / PageSize); }
        }

        public int CurrentPage
        {
            get { return currentPage; }
            set
            {
                // Clamped to 1..PageCount: 0 becomes 1, and 5 with 3 pages becomes 3; the grid is
                // redrawn even when the page is unchanged.
                currentPage = Math.Max(1, Math.Min(value, PageCount));
                RefreshGrid();
            }
        }

        /// <summary>
        /// Shows the rows of the current page.
        /// </summary>
        public void RefreshGrid()
        {
            grid.Rows.Clear();
            // Page 3 starts at index 40 and shows at most indices 40 to 59, stopping early at the
            // list's end.
            int start = (currentPage - 1) * PageSize;
            for (int i = start; i < resources.Count && i < start + PageSize; i++)
            {
                ResourceVo vo = resources[i];
                // The check box value comes from the set, and the type column falls back to
                // resType when resTypeName is null.
                int row = grid.Rows.Add(selected.Contains(vo), vo.title, vo.resTypeName ?? vo.resType);
                // The Tag holds the resource so the click handler can find it without mapping row
                // index to list index.
                grid.Rows[row].Tag = vo;
            }
        }

        public void SelectedAllResource(bool all)
        {
            selected.Clear();
            if (all)
            {
                selected.UnionWith(resources);
            }
            RefreshGrid();
        }

        /// <summary>
        /// The checked resources of every page, in list order.
        /// </summary>
        public List<ResourceVo> GetSelectedResource()
        {
            return resources.FindAll(r => selected.Contains(r));
        }

        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (row -1) and clicks outside the check box column are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex != 0)
            {
                return;
            }
            // A check box cell's Value changes only after its edit is committed, so without this
            // the previous state would be read.
            grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            ResourceVo vo = (ResourceVo)grid.Rows[e.RowIndex].Tag;
            // A null Value counts as unchecked, since only a boxed true matches.
            if (true.Equals(grid.Rows[e.RowIndex].Cells[0].Value))
            {
                selected.Add(vo);
            }
            else
            {
                selected.Remove(vo);
            }
        }
    }
}
