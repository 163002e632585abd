/*
 * Shows data objects as tiles split into stacked pages of 18, one UcFlowLayoutPanel per page, with
 * a CustomPaging pager choosing which page is raised to the front. Setting DataSource rebuilds
 * every page, and IsEdit switches tiles into edit mode and adds or drops a trailing page. In edit
 * mode a tile can be dragged to a new position or an .exe file dropped in. Removals, drags and
 * inserts keep pages packed by pulling each later page's first tile back, or by pushing overflow
 * forward. Each page ends with an add tile that only the last page shows, and a tile's position
 * becomes its SortNo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls.TrunPage;
using log4net;
using System.IO;

namespace DorlaTo.Common.Controls.CustomList
{
	public partial class UcList : UserControl
	{
		private ILog _logger = LogManager.GetLogger("UcList"); 
		#region field
		/// <summary>
		/// Pages in display order; index i is pager page i + 1 and is the page term in
		/// item_LocationChanged's SortNo.
		/// </summary>
		private List<UcFlowLayoutPanel> _pnlFlows;
		IEnumerable<object> _datasource;
		/// <summary>
		/// Host veto called with a tile's data before a drag starts, and before a file drop lands
		/// on an existing tile; returning false cancels.
		/// </summary>
		public Func<object, bool> ItemDraging;
		public Func<object, bool> ItemDraged;
		/// <summary>
		/// Receives the dropped file path and the zero-based target position and returns the data
		/// object for the new tile.
		/// </summary>
		public Func<string, int, object> ItemDragAdd;
		#endregion
		#region constructor
		public UcList()
		{
			InitializeComponent();

			// Every page change raises the chosen page and refreshes which add tile is visible.
			customPaging1.PageChanged += customPaging1_PageChanged;
		}
		#endregion
		#region property
		private bool IsDraging { get; set; }

		private bool IsDraged { get; set; }

		/// <summary>
		/// Sums each page's Items on every read, so it always reflects the current tiles.
		/// </summary>
		private int recordCount
		{
			get
			{
				int count = 0;
				foreach (UcFlowLayoutPanel item in _pnlFlows)
				{
					count += item.Items.Count;
				}
				return count;
			}
		}

		/// <summary>
		/// Zero-based view of the pager's one-based CurrentPage: index 0 is page 1.
		/// </summary>
		private int curPageIndex
		{
			get
			{
				return customPaging1.CurrentPage - 1;
			}
			set
			{
				customPaging1.CurrentPage = value + 1;
			}
		}

		/// <summary>
		/// Pushes the current IsEdit to every tile, then keeps a spare page. Entering edit with a
		/// full last page appends a page with an add tile; leaving edit removes an empty last page
		/// unless it is the only one. The count is raised by one for a new page so the pager counts
		/// it: with page size 18, 18 records give 1 page and 19 give 2.
		/// </summary>
		private void ChangFlowLayoutPanelState()
		{
			// Returns before DataSource has built any page, so IsEdit can be set first.
			if (_pnlFlows == null || _pnlFlows.Count == 0) return;

			foreach (UcFlowLayoutPanel item in _pnlFlows)
			{
				foreach (Control cont in item.Controls)
				{
					var ucListItem = cont as UcListItem;
					ucListItem.IsEdit = this.IsEdit;
				}
			}

			//当前记录总数
			int nowTotalRecordCount = recordCount;
			UcFlowLayoutPanel lastPageLayoutPanel = _pnlFlows[_pnlFlows.Count - 1];
			if (IsEdit)
			{
				if (lastPageLayoutPanel.IsInUpperRange)
				{
					CreateFlowLayoutPanelAndNullItem();
					nowTotalRecordCount++;
				}
			}
			else
			{
				if (lastPageLayoutPanel.IsEmpty && _pnlFlows.Count > 1)
				{
					this.Controls.Remove(lastPageLayoutPanel);

					_pnlFlows.Remove(lastPageLayoutPanel);
					// The removed page may have been the current one, so the cursor moves to the
					// new last page.
					curPageIndex = _pnlFlows.Count - 1;
					nowTotalRecordCount--;
				}
			}

			SetPageState(curPageIndex, nowTotalRecordCount);
		}
		#endregion

		#region method
		public IEnumerable<object> DataSource
		{
			get
			{
				return _datasource;
			}
			set
			{
				// Every assignment rebuilds all pages, even when the same sequence is assigned
				// again.
				_datasource = value;
				InitialControls();
			}
		}

		/// <summary>
		/// Takes the tile off the current page, then walks from the last page back to the one after
		/// the current page. Each page receives the tile carried from the page after it and hands
		/// its own first tile on, so the gap closes and every later tile shifts back one place. A
		/// page left empty is dropped and the page before it shows its add tile, unless the last
		/// page held one item while the current page held 17.
		/// </summary>
		private void RemoveItem(object delItem)
		{
			UcFlowLayoutPanel flowLayoutPanel = _pnlFlows[this.curPageIndex];
			UcListItem removeItem = flowLayoutPanel.GetItem(delItem);
			flowLayoutPanel.RemoveItem(removeItem);

			bool isAddNullItem = true;
			if (_pnlFlows[_pnlFlows.Count - 1].Items.Count == 1 && _pnlFlows[curPageIndex].Items.Count == 17)
			{
				isAddNullItem = false;
			}
			//将最后一页的第一项移到上一个页
			UcListItem nextItem = null;//模拟递归，所有需要移动的item都会传到nextItem中
			for (int i = _pnlFlows.Count - 1; i > curPageIndex; i--)
			{
				if (nextItem != null)
				{
					_pnlFlows[i].AddItemAndMoveNullItem(nextItem);
				}
				nextItem = _pnlFlows[i].FirstItem();

				if (isAddNullItem && _pnlFlows[i].IsEmpty)
				{
					int previewRowIndex = i - 1 == 0 ? 0 : i - 1;
					_pnlFlows[previewRowIndex].NullItem.Visible = true;
					_pnlFlows.RemoveAt(i);
					SetPageState(i - 1, recordCount);
				}
			}

			// The first tile of the page after the current one fills the current page's gap.
			if (nextItem != null)
			{
				_pnlFlows[curPageIndex].AddItemAndMoveNullItem(nextItem);
				SetPageState(curPageIndex, recordCount);
			}
		}

		/// <summary>
		/// Adds a tile to the current page ahead of its add tile; if that fills the page, a fresh
		/// page with its own add tile follows and the count is raised by one so the pager includes
		/// it.
		/// </summary>
		private void AddItem(object newData)
		{
			UcFlowLayoutPanel flowLayoutPanel = _pnlFlows[curPageIndex];
			flowLayoutPanel.AddItemAndMoveNullItem(CreateItem(newData));

			int totalCount = recordCount;
			if (flowLayoutPanel.IsInUpperRange)
			{
				flowLayoutPanel = CreateFlowLayoutPanelAndNullItem();
				totalCount++;
			}
			SetPageState(curPageIndex, totalCount);
		}

		/// <summary>
		/// Raises the page and resets the pager with 18 per page; a zero count leaves both
		/// untouched and never indexes _pnlFlows.
		/// </summary>
		private void SetPageState(int pageIndex, int count)
		{
			if (count == 0) return;
			_pnlFlows[pageIndex].BringToFront();
			customPaging1.InitPageInfo(count, 18);
		}
		#endregion

		#region field

		/// <summary>
		/// Member names on each data object that tiles bind for image, caption, close flag and sort
		/// number; set them before DataSource, since CreateItem reads them when a tile is built.
		/// </summary>
		public string ImageDataMember { get; set; }
		public string CommentDataMember { get; set; }
		public string CanCloseDataMember { get; set; }
		public string SortNoDataMember { get; set; }
		#endregion

		#region method
		/// <summary>
		/// Rebuilds from scratch: removes every child control except the pager, then fills pages of
		/// 18 in DataSource order. Each page then gets an add tile at its end and the first page is
		/// shown. Nothing beyond the pager is built when DataSource is null or in the designer.
		/// </summary>
		public void InitialControls()
		{
			this.Controls.Clear();
			this.Controls.Add(customPaging1);

			_pnlFlows = new List<UcFlowLayoutPanel>();

			#region creat controls

			#region create new items
			if (this.DataSource == null) return;

			//do not work in designer
			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

			List<object> items = new List<object>();
			// DataSource is enumerated once, into a list.
			items.AddRange(this.DataSource);
			UcFlowLayoutPanel flowLayoutPanel = CreateFlowLayoutPanel();
			// Only the first page reserves slots; NextItem will not insert into its first three
			// positions.
			flowLayoutPanel.SystemItem = 3;

			int recordCount = 0;
			foreach (object item in items)
			{
				if (flowLayoutPanel.Items.Count == 18)
				{
					flowLayoutPanel = CreateFlowLayoutPanel();
				}
				var listItem = CreateItem(item);
				flowLayoutPanel.AddItem(listItem);
				recordCount++;
			}

			//add null item
			foreach (UcFlowLayoutPanel item in _pnlFlows)
			{
				item.AddNullItem(CreateItem(new NullItem()));
			}

			// CreateFlowLayoutPanel left the cursor on the last page created, so it is put back on
			// the first.
			curPageIndex = 0;

			SetPageState(curPageIndex, recordCount);
			#endregion

			#endregion
			return;

		}

		/// <summary>
		/// Adds a page stacked inside this control, wires its drag and wheel handlers and moves
		/// curPageIndex to it; a caller that wants a different page shown must reset it.
		/// </summary>
		private UcFlowLayoutPanel CreateFlowLayoutPanel()
		{
			UcFlowLayoutPanel flowLayoutPanel = new UcFlowLayoutPanel();
			_pnlFlows.Add(flowLayoutPanel);

			this.Controls.Add(flowLayoutPanel);

			flowLayoutPanel.DragEnter += layoutPanel_DragEnter;
			flowLayoutPanel.DragDrop += layoutPanel_DragDrop;
			flowLayoutPanel.DragOver += layoutPanel_DragOver;
			flowLayoutPanel.MouseWheel += layoutPanel_MouseWheel;

			curPageIndex = _pnlFlows.Count - 1;
			return flowLayoutPanel;
		}

		private UcFlowLayoutPanel CreateFlowLayoutPanelAndNullItem()
		{
			var newLayoutPanel = CreateFlowLayoutPanel();
			newLayoutPanel.AddNullItem(CreateItem(new NullItem()));
			return newLayoutPanel;
		}


		class NullItem
		{
			public NullItem() { }
		}
		/// <summary>
		/// A NullItem marker becomes the add tile, with null data and isAddItem set. Each tile
		/// takes the list's current IsEdit and BackColor and reports clicks, moves and presses back
		/// to this control.
		/// </summary>
		private UcListItem CreateItem(object data)
		{
			bool isAddItem = false;
			if (data.GetType() == typeof(NullItem))
			{
				data = null;
				isAddItem = true;
			}
			UcListItem ucListItem = new UcListItem(data, ImageDataMember, CommentDataMember, CanCloseDataMember, SortNoDataMember, isAddItem, IsEdit);
			ucListItem.ItemClick += item_ItemClick;
			ucListItem.LocationChanged += item_LocationChanged;
			ucListItem.MouseDown += item_MouseDown;
			ucListItem.BackColor = this.BackColor;
			return ucListItem;
		}

		/// <summary>
		/// Derives a tile's sort number from where layout placed it: page index times 18 plus its
		/// index among the page's controls. For example, control index 4 on page index 1 gives 22.
		/// Runs whenever a tile moves, so reordering rewrites SortNo.
		/// </summary>
		void item_LocationChanged(object sender, EventArgs e)
		{
			UcListItem ucListItem = sender as UcListItem;
			var panel = ucListItem.Parent as UcFlowLayoutPanel;
			int i = _pnlFlows.IndexOf(panel);
			int j = panel.Controls.IndexOf(ucListItem);
			ucListItem.SortNo = i * 18 + j;
		}

		/// <summary>
		/// Starts a drag. The host may veto through ItemDraging; otherwise the tile's position is
		/// kept in the page's DragIndex, the tile is lifted off and later pages shift back to close
		/// the gap. DoDragDrop blocks until the drag ends, and a handled drop clears IsDraging.
		/// </summary>
		void item_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				UcListItem ucListItem = sender as UcListItem;
				bool rev = true;
				if (ItemDraging != null) rev = ItemDraging(ucListItem.DataItem);
				if (!rev) return;

				IsDraging = true;
				UcFlowLayoutPanel flowLayoutPanel = _pnlFlows[this.curPageIndex];

				int dragPageIndex = this.curPageIndex;
				flowLayoutPanel.DragIndex = flowLayoutPanel.Items.IndexOf(ucListItem);
				flowLayoutPanel.RemoveItem(ucListItem);
				PrevItem(curPageIndex);
				ucListItem.DoDragDrop(ucListItem, DragDropEffects.Move);
				if (IsDraging)
				{
					// No page took the drop, so the tile goes back where it was picked up.
					NextItem(ucListItem, dragPageIndex, flowLayoutPanel.DragIndex, false);
					IsDraging = false;
					flowLayoutPanel.DragIndex = 0;
				}
			}
		}

	   
		/// <summary>
		/// The same backward shift as RemoveItem for the page at pageIndex, after which the pager
		/// moves to that page.
		/// </summary>
		private void PrevItem(int pageIndex)
		{
			UcListItem nextItem = null;//模拟递归，所有需要移动的item都会传到nextItem中
			bool isAddNullItem = true;
			int i = _pnlFlows.Count - 1;
			if (i < 0) i = 0;
			if (_pnlFlows[i].Items.Count == 1 && _pnlFlows[pageIndex].Items.Count == 17)
			{
				isAddNullItem = false;
			}

			for (int index = _pnlFlows.Count - 1; index > pageIndex; index--)
			{
				if (nextItem != null)
				{
					_pnlFlows[index].AddItemAndMoveNullItem(nextItem);
				}
				nextItem = _pnlFlows[index].FirstItem();

				if (isAddNullItem && _pnlFlows[index].IsEmpty)
				{
					int previewRowIndex = index - 1 == 0 ? 0 : index - 1;
					_pnlFlows[previewRowIndex].NullItem.Visible = true;
					_pnlFlows.RemoveAt(index);
					SetPageState(index - 1, recordCount);
				}
			}

			if (nextItem != null) _pnlFlows[pageIndex].AddItemAndMoveNullItem(nextItem);
			customPaging1.SetCurrentPage(pageIndex + 1);
		}

		/// <summary>
		/// Acts only while IsDraging is set, either by item_MouseDown for a tile or by
		/// layoutPanel_DragEnter for a file.
		/// </summary>
		private void layoutPanel_DragDrop(object sender, DragEventArgs e)
		{
			if (IsDraging)
			{
				if (e.Data.GetDataPresent(typeof(UcListItem)))
				{
					UcListItem w = e.Data.GetData(typeof(UcListItem)) as UcListItem;
					var flowLayoutPanel = _pnlFlows[curPageIndex];
					// Screen coordinates from the event are turned into page coordinates before
					// the slot is located.
					var r = flowLayoutPanel.PointToClient(new Point(e.X, e.Y));
					int itemIndex = GetItemIndexAtPoint(r, flowLayoutPanel.Padding, w.Margin, w.Size);
					// GetItemIndexAtPoint counts from one, hence the minus one.
					NextItem(w, curPageIndex, itemIndex - 1, false);

					if (ItemDraged != null)
					{
						ItemDraged(w.DataItem);
					}
					IsDraging = false;
					flowLayoutPanel.DragIndex = 0;
				}
				else if (e.Data.GetDataPresent("FileName"))
				{
					var files = e.Data.GetData(DataFormats.FileDrop) as string[];
					// Only the first dropped file is used, and only when its extension is .exe in
					// any letter case.
					if (Path.GetExtension(files[0]).ToLower() != ".exe") return;

					UcFlowLayoutPanel flowLayoutPanel = _pnlFlows[curPageIndex];
					var r = flowLayoutPanel.PointToClient(new Point(e.X, e.Y));
					int itemIndex = GetItemIndexAtPoint(r, flowLayoutPanel.Padding, flowLayoutPanel.NullItem.Margin, flowLayoutPanel.NullItem.Size);
					UcListItem curItem = flowLayoutPanel.GetChildAtPoint(r) as UcListItem;

					bool rev = true;
					if (ItemDraging != null && curItem != null && curItem.DataItem != null)
					{
						rev = ItemDraging(curItem.DataItem);
					}

					if (!rev) return;
					// A point past the last tile is clamped to the tile count, so the new tile
					// lands at the end of the page.
					if (itemIndex > flowLayoutPanel.Items.Count) itemIndex = flowLayoutPanel.Items.Count;

					// The host creates the data record and is told the zero-based position.
					object data = ItemDragAdd(files[0], itemIndex - 1);
					UcListItem newItem = CreateItem(data);
					NextItem(newItem, curPageIndex, itemIndex - 1, true);
					if (ItemDraged != null)
					{
						ItemDraged(newItem.DataItem);
					}
					IsDraging = false;
					flowLayoutPanel.DragIndex = 0;
					return;
				}
			}
		}

		/// <summary>
		/// 根据坐标以及flowlayoutpanel的内间距以及控件外间距确认下一个flowlayoutpanel中插入的位置
		/// </summary>
		/// <param name="point"></param>
		/// <param name="panelPadding"></param>
		/// <param name="itemPadding"></param>
		/// <param name="itemSize"></param>
		/// <returns></returns>
		private int GetItemIndexAtPoint(Point point, Padding panelPadding, Padding itemPadding, Size itemSize)
		{
			// Each slot spans margin plus size, and a partial cell rounds up, giving a one-based
			// column and row in a fixed six-column grid. For example, with slots 99 wide and 99
			// high, a shifted point of (150, 120) gives column 2 and row 2. That is position 2 + 6
			// = 8, or index 7 once callers subtract one.
			point.X -= panelPadding.Left;
			point.Y -= panelPadding.Right;
			int offsetLeft = itemPadding.Left + itemPadding.Right + itemSize.Width;
			int offsetTop = itemPadding.Top + itemPadding.Bottom + itemSize.Height;

			int columnIndex = point.X % offsetLeft == 0 ? point.X / offsetLeft : point.X / offsetLeft + 1;
			int rowIndex = point.Y % offsetTop == 0 ? point.Y / offsetTop : point.Y / offsetTop + 1;
			return columnIndex + (rowIndex - 1) * 6;
		}

		/// <summary>
		/// Inserts moveItem at recordIndex, but a target inside the page's reserved SystemItem
		/// slots sends it to the page's DragIndex instead: with SystemItem 3, a drop at index 1
		/// goes back to where the drag began. If the last page is then full, a page with an add
		/// tile is appended and the pager returns to pageIndex, because creating the page moved
		/// curPageIndex. With isAdd, one more than recordCount is passed to the pager.
		/// </summary>
		private void NextItem(UcListItem moveItem, int pageIndex, int recordIndex, bool isAdd)
		{
			UcListItem nextItem = moveItem;
			int itemIndex = recordIndex;
			if (_pnlFlows[pageIndex].SystemItem > 0 && itemIndex < _pnlFlows[pageIndex].SystemItem)
			{
				DragInsert(nextItem, pageIndex, _pnlFlows[pageIndex].DragIndex);
			}
			else
			{
				DragInsert(nextItem, pageIndex, itemIndex);
			}

			if (_pnlFlows[_pnlFlows.Count - 1].IsInUpperRange)
			{
				CreateFlowLayoutPanelAndNullItem();
				SetPageState(curPageIndex, recordCount + 1);
				customPaging1.SetCurrentPage(pageIndex + 1);
			}
			else
			{
				if (isAdd) SetPageState(pageIndex, recordCount + 1);
				else SetPageState(pageIndex, recordCount);
			}
			return;
		}

		/// <summary>
		/// 将拖动而起的控件插入的相关面板中，超出后，扰动其他控件
		/// </summary>
		/// <param name="nextItem"></param>
		/// <param name="pageIndex"></param>
		/// <param name="index"></param>
		private void DragInsert(UcListItem nextItem, int pageIndex, int index)
		{
			// Inserts on the target page, then carries whatever InsertItem hands back to position
			// 0 of the next page, until nothing comes back or the pages run out.
			for (int i = pageIndex; i <= _pnlFlows.Count - 1; i++)
			{
				if (nextItem != null)
				{
					nextItem = _pnlFlows[i].InsertItem(nextItem, index);
					index = 0;
				}
			}
		}

		/// <summary>
		/// Tile drags get Move. File drags are accepted only in edit mode, and they set IsDraging
		/// so layoutPanel_DragDrop handles the drop.
		/// </summary>
		private void layoutPanel_DragEnter(object sender, DragEventArgs e)
		{
			if (IsDraging)
			{
				if (e.Data.GetDataPresent(typeof(UcListItem)))
				{
					e.Effect = DragDropEffects.Move;
				}
			}

			if (_isEdit && e.Data.GetDataPresent("FileName"))
			{
				e.Effect = DragDropEffects.Copy;
				IsDraging = true;
			}
		}

		/// <summary>
		/// The host handler decides first. Then opt -1 removes the tile, and opt 1 from the add
		/// tile appends a tile for the last element of DataSource as it stands after the host's
		/// ItemClick has run.
		/// </summary>
		void item_ItemClick(object dataItem, int opt)
		{
			bool rev = OnItemClick(dataItem, opt);
			if (!rev) return;

			if (opt == -1)
				RemoveItem(dataItem);
			else if (opt == 1)
			{
				List<object> datas = new List<object>(DataSource);
				object newData = datas[datas.Count - 1];
				this.AddItem(newData);
			}
		}

		/// <summary>
		/// Hovering within 30 pixels of a page's left or right edge turns one page back or forward,
		/// clamped to existing pages. IsDraged latches after a turn, so the cursor must leave both
		/// edge bands before the next one.
		/// </summary>
		void layoutPanel_DragOver(object sender, DragEventArgs e)
		{
			Point p = new Point(e.X, e.Y);
			if (this.IsDraging)
			{
				var panel = sender as UcFlowLayoutPanel;
				Point point = panel.PointToClient(p);
				var pageIndex = curPageIndex;

				if (point.X < 30)
				{
					if (!IsDraged)
					{
						var targetIndex = curPageIndex - 1;
						pageIndex = targetIndex < 0 ? 0 : targetIndex;
						IsDraged = true;
					}
				}
				else if (point.X > panel.Width - 30 && point.X < panel.Width)
				{
					if (!IsDraged)
					{
						var targetIndex = curPageIndex + 1;
						pageIndex = targetIndex > this._pnlFlows.Count - 1 ? _pnlFlows.Count - 1 : targetIndex;
						IsDraged = true;
					}
				}
				else
				{
					IsDraged = false;
				}

				if (IsDraged) customPaging1.SetCurrentPage(pageIndex + 1);
			}
		}

		/// <summary>
		/// Only wheel turns with no button held change the page: a positive Delta moves to the next
		/// page and a negative one to the previous, clamped to existing pages.
		/// </summary>
		private void layoutPanel_MouseWheel(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.None)
			{
				int targetIndex = curPageIndex + (e.Delta > 0 ? 1 : -1);
				if (targetIndex < 0) targetIndex = 0;
				if (targetIndex > _pnlFlows.Count - 1) targetIndex = _pnlFlows.Count - 1;
				customPaging1.SetCurrentPage(targetIndex + 1);
			}
		}

		/// <summary>
		/// The host handler returns whether UcList should act; with no handler the result is false
		/// and clicks change nothing. For any opt but 0, the page is re-raised and add-tile
		/// visibility refreshed before the list acts.
		/// </summary>
		public event Func<object, int, bool> ItemClick;
		private bool OnItemClick(object dataItem, int opt)
		{
			var rev = false;
			if (ItemClick != null)
			{
				rev = ItemClick(dataItem, opt);
				if (opt != 0) customPaging1_PageChanged(null, null);
			}
			return rev;
		}
		#endregion

		#region field

		private bool _isEdit;
		/// <summary>
		/// Setting it re-applies edit state to every tile and adds or removes the trailing page.
		/// </summary>
		public bool IsEdit
		{
			get
			{
				return _isEdit;
			}
			set
			{
				_isEdit = value;
				ChangFlowLayoutPanelState();
			}
		}

		#endregion

		/// <summary>
		/// Pages share one spot, so raising the current one is what shows it.
		/// </summary>
		void customPaging1_PageChanged(object sender, EventArgs e)
		{
			_pnlFlows[curPageIndex].BringToFront();
			SetNullItemVisible();
		}

		/// <summary>
		/// 只在最后一个面板中显示 null item
		/// </summary>
		private void SetNullItemVisible()
		{
			for (int i = 0; i < _pnlFlows.Count; i++)
			{
				UcFlowLayoutPanel panel = _pnlFlows[i];
				if (i == _pnlFlows.Count - 1)//如果是最后一页 则显示 null item
					panel.NullItem.Visible = true;
				else
					panel.NullItem.Visible = false;
			}
		}
	}
}
