/*
 * Shows an in-memory list of ResourceVo one page at a time in a DataGridView. Check state lives in
 * _selected rather than in the rows, so it survives paging. Every change to the list, the page or
 * the selection ends in RefreshGrid, which recomputes the page count and rebuilds the current
 * page's rows. The grid's event handlers turn clicks and keys into the control's events, with the
 * clicked row's ResourceVo read from the row Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Read.Argment;
using DorlaTo.Read.Delegate;

namespace DorlaTo.Read.ResourceManager
{
    /// <summary>
    /// The grid of the user's own resources of a book page: a check box a row (selection for
    /// upload/export/delete), title and type; double click opens a resource (SelectedResource),
    /// the manage cell (NORMAL lists only) raises ManageResource, the Delete key DeleteResource.
    /// </summary>
    public class LocalResourceManager : UserControl, ILocalResourceManager
    {
        /// <summary>
        /// Fixed at construction. Only NORMAL lists get the manage column and react to the Delete
        /// key.
        /// </summary>
        private readonly LocalManagerType _type;
        private readonly string _reader;
        private readonly int _page;
        private List<ResourceVo> _resources = new List<ResourceVo>();
        /// <summary>
        /// Keyed by the set's equality of ResourceVo. RefreshGrid reads it back into each row's
        /// check cell.
        /// </summary>
        private readonly HashSet<ResourceVo> _selected = new HashSet<ResourceVo>();
        private int _pageSize = 20;
        private int _currentPage = 1;
        private int _pageCount = 1;
        private readonly DataGridView _grid = new DataGridView();

        public event SelectedResourceEventHandler SelectedResource;
        public event SelectedAllResourceEventHandler SelectedAll;
        public event ManageResourceEventHandler ManageResource;
        public event DeleteResourceEventHandler DeleteResource;

        /// <summary>
        /// The same event as DeleteResource (the name the reader's resource window uses).
        /// </summary>
        public event DeleteResourceEventHandler DeleteResourceHandler
        {
            // Both event names forward to the same delegate, so subscribing through either reaches
            // the same handlers.
            add { DeleteResource += value; }
            remove { DeleteResource -= value; }
        }

        /// <param name="type">NORMAL or EXPORT</param>
        /// <param name="reader">the reader's key (BookReaderManager tab)</param>
        /// <param name="page">the book page the list belongs to</param>
        public LocalResourceManager(LocalManagerType type, string reader, int page)
        {
            _type = type;
            _reader = reader;
            _page = page;
            _grid.Dock = DockStyle.Fill;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.AllowUserToResizeRows = false;
            _grid.RowHeadersVisible = false;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _grid.BackgroundColor = Color.White;
            _grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "chk", HeaderText = "", FillWeight = 12 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "title", HeaderText = "名称", ReadOnly = true, FillWeight = 60 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "type", HeaderText = "类型", ReadOnly = true, FillWeight = 28 });
            // The manage button becomes column 3 only in NORMAL lists; EXPORT lists have three
            // columns.
            if (type == LocalManagerType.NORMAL)
                _grid.Columns.Add(new DataGridViewButtonColumn { Name = "manage", HeaderText = "", Text = "管理", UseColumnTextForButtonValue = true, FillWeight = 20 });
            _grid.CellContentClick += grid_CellContentClick;
            _grid.CellDoubleClick += grid_CellDoubleClick;
            // A check-box cell normally commits only when the cell is left. Committing on every
            // dirty change makes CellValueChanged fire on each click, so _selected and SelectedAll
            // update immediately.
            _grid.CurrentCellDirtyStateChanged += (s, e) => { if (_grid.IsCurrentCellDirty) _grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            _grid.CellValueChanged += grid_CellValueChanged;
            _grid.KeyDown += grid_KeyDown;
            Controls.Add(_grid);
        }

        public LocalManagerType ManagerType { get { return _type; } }
        public string Reader { get { return _reader; } }
        public int Page { get { return _page; } }

        public List<ResourceVo> Resources
        {
            get { return _resources; }
            set
            {
                // A new list clears the selection and returns to page 1.
                _resources = value ?? new List<ResourceVo>();
                _selected.Clear();
                _currentPage = 1;
                RefreshGrid();
            }
        }

        public int PageSize
        {
            get { return _pageSize; }
            // Values below 1 become 1, which keeps the division in RefreshGrid away from zero.
            set { _pageSize = value < 1 ? 1 : value; RefreshGrid(); }
        }

        /// <summary>
        /// 1 .. PageCount; a page outside is taken as the nearest end.
        /// </summary>
        public int CurrentPage
        {
            get { return _currentPage; }
            set
            {
                // Clamped against the PageCount from the last RefreshGrid. For example, with 45
                // resources at size 20 there are 3 pages, so setting 5 gives 3 and setting 0 gives
                // 1.
                _currentPage = Math.Max(1, Math.Min(value, PageCount));
                RefreshGrid();
            }
        }

        /// <summary>
        /// Pages of Resources (at least 1).
        /// </summary>
        public int PageCount
        {
            get { return _pageCount; }
            // A value set here lasts only until the next RefreshGrid recomputes it.
            set { _pageCount = Math.Max(1, value); }
        }

        private List<ResourceVo> CurrentRows()
        {
            // Page 2 at size 20 skips 20 and takes 20, which gives items 21 to 40.
            return _resources.Skip((_currentPage - 1) * _pageSize).Take(_pageSize).ToList();
        }

        public void RefreshGrid()
        {
            // Ceiling division: (45 + 19) / 20 = 3. An empty list gives 0, raised to 1.
            _pageCount = Math.Max(1, (_resources.Count + _pageSize - 1) / _pageSize);
            // After a deletion shrinks the list, the view moves to the new last page.
            if (_currentPage > _pageCount) _currentPage = _pageCount;
            // Forgets selections of resources that are no longer in the list.
            _selected.RemoveWhere(v => !_resources.Contains(v));
            // Detached while rows are rebuilt so that filling the check cells does not run the
            // selection handler; it is reattached afterwards.
            _grid.CellValueChanged -= grid_CellValueChanged;
            _grid.Rows.Clear();
            foreach (ResourceVo vo in CurrentRows())
            {
                // The type column falls back to resType when resTypeName is null. The Tag keeps
                // the ResourceVo for the click handlers.
                int i = _grid.Rows.Add(_selected.Contains(vo), vo.title, vo.resTypeName ?? vo.resType);
                _grid.Rows[i].Tag = vo;
            }
            _grid.CellValueChanged += grid_CellValueChanged;
        }

        public void Insert(ResourceVo vo)
        {
            if (vo == null) return;
            _resources.Add(vo);
            RefreshGrid();
        }

        public void Delete(ResourceVo vo)
        {
            if (vo == null) return;
            // Removes the same instance and any resource with the same non-null id.
            _resources.RemoveAll(r => r == vo || (r.id != null && r.id == vo.id));
            RefreshGrid();
        }

        public void DeleResByLoading(string id)
        {
            // Matches on id alone, so a null id removes every resource whose id is null.
            _resources.RemoveAll(r => r.id == id);
            RefreshGrid();
        }

        public void ReplaceResouce(ResourceVo vo)
        {
            UpdateResource(vo, true);
        }

        /// <summary>
        /// Puts vo in place of the resource with its id.
        /// </summary>
        public void UpdateResource(ResourceVo vo, bool refresh)
        {
            if (vo == null) return;
            // Replaces the first resource with that id. With no match nothing is replaced, but the
            // grid is still refreshed if asked.
            int i = _resources.FindIndex(r => r.id == vo.id);
            if (i >= 0) _resources[i] = vo;
            if (refresh) RefreshGrid();
        }

        public List<ResourceVo> GetSelectedResource()
        {
            // Returned in list order, not in the order the rows were checked.
            return _resources.Where(r => _selected.Contains(r)).ToList();
        }

        /// <summary>
        /// Checks or clears every row of the current page.
        /// </summary>
        public void SelectedAllResource(bool selected)
        {
            // Only the rows of the current page change; selections on other pages are kept.
            foreach (ResourceVo vo in CurrentRows())
            {
                if (selected) _selected.Add(vo); else _selected.Remove(vo);
            }
            RefreshGrid();
        }

        private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the check column (index 0) changes the selection.
            if (e.RowIndex < 0 || e.ColumnIndex != 0) return;
            DataGridViewRow row = _grid.Rows[e.RowIndex];
            ResourceVo vo = row.Tag as ResourceVo;
            if (true.Equals(row.Cells[0].Value)) _selected.Add(vo); else _selected.Remove(vo);
            List<ResourceVo> rows = CurrentRows();
            // True only when the page has rows and all of them are checked, so a page with no rows
            // reports false.
            if (SelectedAll != null)
                SelectedAll(this, new SelectedAllArgs(rows.Count > 0 && rows.All(r => _selected.Contains(r))));
        }

        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only NORMAL lists have a manage column, so this event is never raised for EXPORT
            // lists.
            if (e.RowIndex < 0 || _grid.Columns[e.ColumnIndex].Name != "manage") return;
            if (ManageResource != null)
                ManageResource(this, new ManageResourceArgs(_grid.Rows[e.RowIndex].Tag as ResourceVo));
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on the check column is ignored, so toggling a box does not open the
            // resource.
            if (e.RowIndex < 0 || e.ColumnIndex == 0) return;
            if (SelectedResource != null)
                SelectedResource(this, new SelectedResourceArgs(_grid.Rows[e.RowIndex].Tag as ResourceVo));
        }

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            // Only raises DeleteResource with the current row's resource. The grid removes nothing
            // itself; that is left to the subscriber.
            if (e.KeyCode != Keys.Delete || _grid.CurrentRow == null || _type != LocalManagerType.NORMAL) return;
            if (DeleteResource != null)
                DeleteResource(this, new DeleteResourceArgs(_grid.CurrentRow.Tag as ResourceVo));
        }
    }
}
