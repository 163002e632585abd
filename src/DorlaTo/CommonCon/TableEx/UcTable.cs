/*
 * A DataGridView-based table editor whose columns are rich-text columns. It draws a grid of a
 * given size, inserts and deletes rows and columns from its context menu or from public calls, and
 * restyles the selected cells. After most edits it refits the control's height to the sum of the
 * row heights plus two pixels, and it reports changes through the model's SendChangeMessage.
 * LoadControl builds the grid either from TabRow/TabCol or, through createtable, from a saved
 * TableModel, and SaveData writes the grid back into a new Table model. The Resize and grid event
 * handlers are detached and reattached around programmatic resizing so they do not re-enter one
 * another.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using DorlaTo.Common;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.TeachModel;
using DorlaTo.Model.TeachModel.Object;

namespace DorlaTo.CommonCon.TableEx
{
    public partial class UcTable : TeachControl
    {
        /// <summary>
        /// Stores the control type, builds the designer controls, turns on double-buffered user
        /// painting for this control and for the grid, and wires the resize, selection and
        /// value-change handlers. Any exception is logged rather than thrown, so a failure here
        /// leaves a partly built control.
        /// </summary>
        public UcTable(DorlaTo.ICore.ITeach.ITeachControlType controlType)
        {
            try
            {
                ControlType = controlType;
                InitializeComponent();
                // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer paints through an
                // off-screen buffer; UpdateStyles applies the new flags immediately.
                this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
                this.UpdateStyles();
                // DoubleBuffered is a protected property of DataGridView, so it can only be
                // switched on from outside through SetDoubleBuffered's reflection call.
                SetDoubleBuffered(dgvtable, true);
                this.Resize += UcTable_Resize;
                dgvtable.SelectionChanged += dgvtable_SelectionChanged;
                dgvtable.CellValueChanged += dgvtable_CellValueChanged;
                // Loads the context-menu icons; DisposeImage clears them again when the control is
                // disposed.
                InitialImage();
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat(ex.ToString());
            }
        }
        /// <summary>
        /// The lock object is static and shared by every table, while icolnum belongs to each
        /// instance, so increments from any table are serialized.
        /// </summary>
        static object _object = new object();
        /// <summary>
        /// 取得一个不重复的一列名字
        /// </summary>
        public long GetNextNum
        {
            // Each read of this property advances the counter and returns the new value, so
            // reading it has a side effect. The first read on a table returns 1, which gives
            // column names col1, col2 and so on.
            get
            {
                lock (_object)
                {
                    if (icolnum > long.MaxValue)
                    {
                        icolnum = 0;
                    }
                    icolnum++;
                    return icolnum;
                }
            }
        }
        /// <summary>
        /// Backing counter for GetNextNum; it starts at 0 and neither ClearTable nor DrawTable
        /// resets it, so column names keep increasing across redraws.
        /// </summary>
        private long icolnum;
        /// <summary>
        /// Every caught exception in this class is written through this logger.
        /// </summary>
        ILog _logger = LogManager.GetLogger("moduleTeach");
        /// <summary>
        /// Any change to a cell value, whether typed by the user or set in code, marks this page's
        /// model as changed.
        /// </summary>
        void dgvtable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model, "");
        }
        /// <summary>
        /// When a cell becomes current and selected, this pushes that cell's font to the text-area
        /// tool window so its font controls match the cell. The font shown is the cell's own font,
        /// or the grid's default when the cell has none. It is also cached for CellFont.
        /// </summary>
        void dgvtable_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgvtable.CurrentCell != null && dgvtable.CurrentCell.Selected)
                {
                    DorlaTo.CommonCon.TextArea.UcTextAreaToolWindow window = this.ControlType.ToolWindow as DorlaTo.CommonCon.TextArea.UcTextAreaToolWindow;
                    // Only a tool window of type UcTextAreaToolWindow is updated; with any other
                    // tool window, _font keeps its previous value.
                    if (window != null)
                    {
                        _font = dgvtable.CurrentCell.Style.Font == null ? dgvtable.DefaultCellStyle.Font : dgvtable.CurrentCell.Style.Font;
                        window.ShowFont(_font);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat(ex.ToString());
            }
        }
        private Font _font;
        /// <summary>
        /// Returns the font last shown by the selection handler; it stays null until a cell has
        /// been selected while that tool window is present.
        /// </summary>
        public Font CellFont
        {
            get
            {
                return _font;
            }
        }
        /// <summary>
        /// Size at the last handled resize. While it is Size.Empty, the next resize only records
        /// the size and does not rescale rows.
        /// </summary>
        Size mOldSize;
        /// <summary>
        /// Scales every row's height in proportion to the change in control height, then snaps the
        /// control height to the new row total.
        /// </summary>
        void UcTable_Resize(object sender, EventArgs e)
        {
            try
            {
                // Does nothing before the window handle exists or on a grid with no rows; the row
                // check also keeps the RowCount division below from dividing by zero.
                if (this.IsHandleCreated && dgvtable.RowCount > 0)
                {
                    if (mOldSize != Size.Empty && mOldSize != this.Size)
                    {
                        // Without this, setting each row's height below would fire
                        // AdjustDataGridHeight once per row while the rows are only partly scaled.
                        dgvtable.RowHeightChanged -= dataGridView1_RowHeightChanged;
                        // Rows added later get an even share of the new grid height, using integer
                        // division. For example, a 154-pixel grid with 3 rows gives a template
                        // height of 51.
                        int newSort = dgvtable.Height / dgvtable.RowCount;
                        // The ratio is new grid height over old control height; the grid is docked
                        // to fill, so both are measured the same way. Example: rows of 25, 25 and
                        // 25 give a 77-pixel control; dragging it to 154 gives a ratio of 2, so
                        // each row becomes 50 and the control is set to 152.
                        float changeSize = (dgvtable.Height * 1f / mOldSize.Height) * 1f;
                        int height = 0;
                        for (int i = 0; i < dgvtable.RowCount; i++)
                        {
                            // Convert.ToInt32 rounds each scaled height to the nearest integer, so
                            // the row total can differ by a few pixels from the dragged height.
                            dgvtable.Rows[i].Height = Convert.ToInt32(dgvtable.Rows[i].Height * 1f * changeSize);
                            height += dgvtable.Rows[i].Height;
                        }
                        dgvtable.RowTemplate.Height = newSort;
                        // Resize is detached so that setting Height here does not call this
                        // handler again.
                        this.Resize -= new EventHandler(UcTable_Resize);
                        this.Height = height + 2;
                        this.Resize += new EventHandler(UcTable_Resize);
                        dgvtable.RowHeightChanged += dataGridView1_RowHeightChanged;
                        Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model, "");
                    }
                    // Recorded even when nothing was rescaled, so the next ratio is always
                    // measured from the latest size.
                    mOldSize = this.Size;
                }
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat(ex.ToString());
            }
        }
        /// <summary>
        /// Looks up the non-public instance property DoubleBuffered and sets it on the given grid.
        /// </summary>
        void SetDoubleBuffered(DataGridView dgv, bool b)
        {
            dgv.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dgv, b, null);
        }
        /// <summary>
        /// 指定行列，在空间内画表格
        /// </summary>
        /// <param name="irows"></param>
        /// <param name="icolumns"></param>
        public void DrawTable(int irows, int icolumns)
        {
            // Rebuilds the grid from scratch with irows by icolumns empty cells sized to the
            // control's current size. Each column gets Width / icolumns and each row Height /
            // irows, both by integer division. Example: a 296 by 291 control with 3 rows and 4
            // columns gives 74-pixel columns and 97-pixel rows, so the control height becomes 3 ×
            // 97 + 2 = 293.
            try
            {
                // A zero row or column count leaves the existing grid untouched.
                if (irows == 0 || icolumns == 0)
                {
                    return;
                }
                // Replaces the designer's 12-pixel default font with a 20-pixel font before any
                // cell is created.
                dgvtable.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 20, System.Drawing.GraphicsUnit.Pixel);
                dgvtable.Rows.Clear();
                dgvtable.Columns.Clear();
                DataGridViewRichTextBoxColumn cl;
                int height = 0; int ccwdith = 0;
                int ncwdith = Width / icolumns;
                int nchedith = Height / irows;
                for (int i = 0; i < icolumns; i++)
                {
                    cl = new DataGridViewRichTextBoxColumn();
                    // Each new column takes a fresh name from GetNextNum, which advances the
                    // counter once per column.
                    cl.Name = string.Format("col{0}", GetNextNum);
                    cl.Width = ncwdith;
                    ccwdith += cl.Width;
                    dgvtable.Columns.Add(cl);
                }
                // The template is set before the rows are added, so every row added by Rows.Add()
                // gets this height.
                dgvtable.RowTemplate.Height = nchedith;
                for (int i = 0; i < irows; i++)
                {
                    dgvtable.Rows.Add();
                    for (int j = 0; j < icolumns; j++)
                    {
                        // Cells start as empty strings rather than null, so SaveData writes an
                        // empty cvalue for them instead of leaving it unset.
                        dgvtable.Rows[dgvtable.RowCount - 1].Cells[j].Value = "";
                    }
                    height += dgvtable.RowTemplate.Height;
                }
                // The extra two pixels beyond the row total are kept the same way in
                // AdjustDataGridHeight and in UcTable_Resize.
                this.Height = height + 2;
                // The row and column handlers are attached only after the rows exist. On the first
                // draw, and in createtable after RemoveEventListener, building the rows therefore
                // does not trigger the height bookkeeping in dataGridView1_RowsAdded.
                AddEventListener();
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat(ex.ToString());
            }
        }
        /// <summary>
        /// Empties the grid without resizing the control and without notifying the model.
        /// </summary>
        public void ClearTable()
        {
            dgvtable.Rows.Clear();
            dgvtable.Columns.Clear();
        }
        /// <summary>
        /// Gives every cell of the first row the grid's default cell style; on an empty grid
        /// Rows[0] throws, and the exception is logged.
        /// </summary>
        void SetTableHeaderStyle()
        {
            try
            {
                DataGridViewCellStyle culstyle = new DataGridViewCellStyle();
                DataGridViewCell cell = dgvtable.Rows[0].Cells[0];
                foreach (DataGridViewCell item in dgvtable.Rows[0].Cells)
                {
                    item.Style = dgvtable.DefaultCellStyle;
                }
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat(ex.ToString());
            }
        }
        /// <summary>
        /// Opens a font dialog with colour choice. Unless the user cancels, each selected cell gets
        /// the chosen font and colour and is aligned middle-left. Its Tag is replaced by a new
        /// CellStyleEx with line spacing 2 and numbered bullets, which drops any earlier bullet or
        /// spacing settings. No change message is sent.
        /// </summary>
        void SetFont()
        {
            System.Windows.Forms.FontDialog ft = new FontDialog();
            ft.AllowScriptChange = true;
            ft.ShowColor = true;
            if (ft.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                for (int i = 0; i < dgvtable.SelectedCells.Count; i++)
                {
                    dgvtable.SelectedCells[i].Style.Font = ft.Font;
                    dgvtable.SelectedCells[i].Style.ForeColor = ft.Color;
                    dgvtable.SelectedCells[i].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    dgvtable.SelectedCells[i].Style.Tag = new CellStyleEx() { rowledge = 2, BulletType = RichTextBoxEx.AdvRichTextBulletType.Number };
                    dgvtable.InvalidateCell(dgvtable.SelectedCells[i]);
                }
            }
        }
        /// <summary>
        /// Attaches the same six handlers that RemoveEventListener detaches; createtable brackets
        /// its rebuild with the pair.
        /// </summary>
        void AddEventListener()
        {
            dgvtable.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGridView1_RowsAdded);
            dgvtable.RowsRemoved += new DataGridViewRowsRemovedEventHandler(dataGridView1_RowsRemoved);
            dgvtable.ColumnAdded += dataGridView1_ColumnAdded;
            dgvtable.ColumnRemoved += dataGridView1_ColumnRemoved;
            dgvtable.RowHeightChanged += dataGridView1_RowHeightChanged;
            dgvtable.EditingControlShowing += dgvtable_EditingControlShowing;
        }
        void RemoveEventListener()
        {
            dgvtable.RowsAdded -= dataGridView1_RowsAdded;
            dgvtable.RowsRemoved -= dataGridView1_RowsRemoved;
            dgvtable.ColumnAdded -= dataGridView1_ColumnAdded;
            dgvtable.ColumnRemoved -= dataGridView1_ColumnRemoved;
            dgvtable.RowHeightChanged -= dataGridView1_RowHeightChanged;
            dgvtable.EditingControlShowing -= dgvtable_EditingControlShowing;
        }
        void dgvtable_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
        }

        /// <summary>
        /// Removes every distinct row that owns a selected cell, then refits the control height. A
        /// table with one row is left untouched; the row count is checked once before removing, and
        /// no change message is sent.
        /// </summary>
        void tlsdel_Click(object sender, EventArgs e)
        {
            if (dgvtable.RowCount == 1)
            {
                return;
            }
            List<DataGridViewRow> data = new List<DataGridViewRow>();
            // Several selected cells can share a row, so Contains removes duplicates. Selecting
            // two cells in row 1 and one in row 3 removes exactly two rows.
            foreach (DataGridViewCell item in dgvtable.SelectedCells)
            {
                if (!data.Contains(item.OwningRow))
                {
                    data.Add(item.OwningRow);
                }
            }
            foreach (DataGridViewRow item in data)
            {
                dgvtable.Rows.Remove(item);
            }
            AdjustDataGridHeight();
        }
        /// <summary>
        /// Any row height change, such as the user dragging a row border, refits the control to the
        /// rows.
        /// </summary>
        void dataGridView1_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            AdjustDataGridHeight();
        }
        /// <summary>
        /// Sets the control height to the sum of all row heights plus 2, with Resize detached so
        /// UcTable_Resize does not rescale the rows in response. Example: rows of 30 and 40 give a
        /// height of 72. mOldSize is then updated so the next real resize scales from this height.
        /// </summary>
        void AdjustDataGridHeight()
        {
            this.Resize -= new EventHandler(UcTable_Resize);
            int height = 0;
            for (int i = 0; i < dgvtable.Rows.Count; i++)
            {
                height += dgvtable.Rows[i].Height;
            }
            this.Height = height + 2;
            this.Resize += new EventHandler(UcTable_Resize);
            mOldSize = this.Size;
        }
        void dataGridView1_ColumnRemoved(object sender, DataGridViewColumnEventArgs e)
        {

        }
        void dataGridView1_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {

        }
        /// <summary>
        /// Returns when the grid is empty or no row sits at e.RowIndex any more. Otherwise it
        /// shrinks the grid by the height of the row now at that index and gives the control the
        /// same height. The removal paths then call AdjustDataGridHeight, which recomputes the
        /// height from the remaining rows.
        /// </summary>
        void dataGridView1_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (dgvtable.RowCount == 0 || e.RowIndex >= dgvtable.RowCount)
            {
                return;
            }
            dgvtable.Height -= dgvtable.Rows[e.RowIndex].Height;
            Height = dgvtable.Height;
        }
        /// <summary>
        /// Grows the grid by the height of the row at e.RowIndex, the first of the added rows, and
        /// gives the control the same height.
        /// </summary>
        void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            dgvtable.Height += dgvtable.Rows[e.RowIndex].Height;
            Height = dgvtable.Height;
        }


        /// <summary>
        /// Inserts a blank row just below the current row, then refits the control height.
        /// </summary>
        void 增加行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int iindex = dgvtable.CurrentRow.Index + 1;
            dgvtable.Rows.Insert(iindex, new DataGridViewRow());
            AdjustDataGridHeight();
        }

        /// <summary>
        /// Inserts a new column at one less than the current column's index, clamped to 0. With
        /// column 2 current, the new column goes in at index 1; with column 0 current, it goes in
        /// at index 0.
        /// </summary>
        void 增加列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridViewRichTextBoxColumn cl = null;
            cl = new DataGridViewRichTextBoxColumn();
            cl.Name = string.Format("col{0}", GetNextNum);
            int iindex = dgvtable.CurrentCell.ColumnIndex - 1;
            if (iindex == -1)
            {
                iindex = 0;
            }
            dgvtable.Columns.Insert(iindex, cl);
        }

        /// <summary>
        /// Removes each distinct column that holds a selected cell, unless the table has only one
        /// column. Column widths are left to the grid's Fill sizing, and no change message is sent.
        /// </summary>
        void 删除单元格列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvtable.ColumnCount == 1)
            {
                return;
            }
            List<DataGridViewColumn> data = new List<DataGridViewColumn>();
            foreach (DataGridViewCell item in dgvtable.SelectedCells)
            {
                if (!data.Contains(dgvtable.Columns[item.ColumnIndex]))
                {
                    data.Add(dgvtable.Columns[item.ColumnIndex]);
                }
            }
            foreach (DataGridViewColumn item in data)
            {
                dgvtable.Columns.Remove(item);
            }
        }

        void 单元格样式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridViewAdvancedBorderStyle dstyle = new DataGridViewAdvancedBorderStyle();
            dstyle.All = DataGridViewAdvancedCellBorderStyle.Single;
            foreach (DataGridViewCell item in dgvtable.SelectedCells)
            {
                item.AdjustCellBorderStyle(dstyle, dstyle, true, true, true, true);
            }
        }

        /// <summary>
        /// Applies the picked colour as the background of every selected cell, but only when the
        /// dialog returns OK.
        /// </summary>
        void 设置背景ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog color = new ColorDialog();
            if (color.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                for (int i = 0; i < dgvtable.SelectedCells.Count; i++)
                {
                    dgvtable.SelectedCells[i].Style.BackColor = color.Color;
                    dgvtable.InvalidateCell(dgvtable.SelectedCells[i]);
                }
            }
        }
        void 设置字体ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetFont();
        }

        /// <summary>
        /// Inserts a new column at the current column's index, which pushes the current column one
        /// place to the right; it has no explicit width and is sized by the grid's Fill mode.
        /// </summary>
        void insertlcol_Click(object sender, EventArgs e)
        {
            DataGridViewRichTextBoxColumn cl = null;
            cl = new DataGridViewRichTextBoxColumn();
            cl.Name = string.Format("col{0}", GetNextNum);
            int iindex = dgvtable.CurrentCell.ColumnIndex;
            if (iindex == -1)
            {
                iindex = 0;
            }
            dgvtable.Columns.Insert(iindex, cl);
        }
        /// <summary>
        /// Inserts a new column just right of the current column: with column 1 current, it lands
        /// at index 2.
        /// </summary>
        void insertrcol_Click(object sender, EventArgs e)
        {
            DataGridViewRichTextBoxColumn cl = null;
            cl = new DataGridViewRichTextBoxColumn();
            cl.Name = string.Format("col{0}", GetNextNum);
            int iindex = dgvtable.CurrentCell.ColumnIndex + 1;
            if (iindex == -1)
            {
                iindex = 0;
            }
            dgvtable.Columns.Insert(iindex, cl);
        }
        /// <summary>
        /// Inserts a row above the current row, or at the top when there is no current row. It
        /// copies the first row's height, so the grid must already have at least one row.
        /// </summary>
        void inserturow_Click(object sender, EventArgs e)
        {
            int iindex = dgvtable.CurrentRow == null ? -1 : dgvtable.CurrentRow.Index;
            if (iindex == -1)
            {
                iindex = 0;
            }
            int height = dgvtable.Rows[0].Height;
            dgvtable.Rows.Insert(iindex, new DataGridViewRow() { Height = height });
            AdjustDataGridHeight();
        }
        /// <summary>
        /// Inserts a row directly below the current row, copying the height of the last row, then
        /// refits the control.
        /// </summary>
        void insertdrow_Click(object sender, EventArgs e)
        {
            int iindex = dgvtable.CurrentRow.Index + 1;
            int height = dgvtable.Rows[dgvtable.RowCount - 1].Height;
            dgvtable.Rows.Insert(iindex, new DataGridViewRow() { Height = height });
            AdjustDataGridHeight();
        }

        void 设置位置ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 设置表格的字体样式
        /// </summary>
        /// <param name="font">表格字体</param>
        /// <param name="forecolor">表格字体颜色</param>
        public void SetTbFont(Font font, Color forecolor)
        {
            // Each selected cell gets the given font and colour and is repainted. The change
            // message is sent once after the loop, even when no cell is selected.
            for (int i = 0; i < dgvtable.SelectedCells.Count; i++)
            {
                dgvtable.SelectedCells[i].Style.Font = font;
                dgvtable.SelectedCells[i].Style.ForeColor = forecolor;
                dgvtable.InvalidateCell(dgvtable.SelectedCells[i]);
            }
            Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model, "");
        }

        /// <summary>
        /// 设置字体
        /// </summary>
        /// <param name="fontfamily"></param>
        public void SetTbFont(FontFamily fontfamily)
        {
            // Switches only the font family of each selected cell and keeps its size and style. A
            // cell with no font of its own starts from the grid's default font. The size number is
            // carried over and read as pixels.
            Font font = null;
            for (int i = 0; i < dgvtable.SelectedCells.Count; i++)
            {
                font = dgvtable.SelectedCells[i].Style.Font;
                if (font == null)
                {
                    font = dgvtable.DefaultCellStyle.Font;
                    dgvtable.SelectedCells[i].Style.Font = new Font(fontfamily, font.Size, font.Style, GraphicsUnit.Pixel);
                }
                else
                {
                    dgvtable.SelectedCells[i].Style.Font = new Font(fontfamily, font.Size, font.Style, GraphicsUnit.Pixel);
                }
                dgvtable.InvalidateCell(dgvtable.SelectedCells[i]);
            }
            Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model, "");
        }

        /// <summary>
        /// 设置字体大小
        /// </summary>
        /// <param name="fontsize"></param>
        public void SetFontSize(float fontsize)
        {
            // Changes only the size of each selected cell's font and keeps its family and style.
            // Example: a cell with no font of its own under a bold 20-pixel default becomes a bold
            // 16-pixel cell after SetFontSize(16).
            Font font = null;
            for (int i = 0; i < dgvtable.SelectedCells.Count; i++)
            {
                font = dgvtable.SelectedCells[i].Style.Font;
                if (font == null)
                {
                    font = dgvtable.DefaultCellStyle.Font;
                    dgvtable.SelectedCells[i].Style.Font = new Font(font.FontFamily, fontsize, font.Style, GraphicsUnit.Pixel);
                }
                else
                {
                    dgvtable.SelectedCells[i].Style.Font = new Font(font.FontFamily, fontsize, font.Style, GraphicsUnit.Pixel);
                }
                dgvtable.InvalidateCell(dgvtable.SelectedCells[i]);
            }
            Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model, "");
        }
        /// <summary>
        /// 设置加粗
        /// </summary>
        public void SetBold()
        {
            // Toggles bold for each selected cell, based on that cell's own current font. A mixed
            // selection therefore flips cell by cell: a bold cell and a regular cell become
            // regular and bold.
            Font font = null;
            for (int i = 0; i < dgvtable.SelectedCells.Count; i++)
            {
                FontStyle style = FontStyle.Regular;
                font = dgvtable.SelectedCells[i].Style.Font;
                if (font == null)
                {
                    font = dgvtable.DefaultCellStyle.Font;
                }
                style = font.Style;
                if (font.Bold)
                {
                    style &= ~FontStyle.Bold;
                }
                else
                {
                    style |= FontStyle.Bold;
                }
                // new Font(font, style) keeps the family, size and unit of the source font and
                // changes only its style.
                dgvtable.SelectedCells[i].Style.Font = new Font(font, style);
                dgvtable.InvalidateCell(dgvtable.SelectedCells[i]);
            }
            Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model, "");
        }
        /// <summary>
        /// 设置斜体
        /// </summary>
        public void SetItalic()
        {
            // Toggles italic for each selected cell in the same way SetBold toggles bold.
            Font font = null;
            for (int i = 0; i < dgvtable.SelectedCells.Count; i++)
            {
                FontStyle style = FontStyle.Regular;
                font = dgvtable.SelectedCells[i].Style.Font;
                if (font == null)
                {
                    font = dgvtable.DefaultCellStyle.Font;
                }
                style = font.Style;
                if (font.Italic)
                {
                    style &= ~FontStyle.Italic;
                }
                else
                {
                    style |= FontStyle.Italic;
                }
                dgvtable.SelectedCells[i].Style.Font = new Font(font, style);
                dgvtable.InvalidateCell(dgvtable.SelectedCells[i]);
            }
            Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model, "");
        }

        /// <summary>
        /// 设置字体颜色
        /// </summary>
        /// <param name="backcolor"></param>
        public void SetSelectionBackColor(Color backcolor)
        {
            // Sets the text colour of each selected cell; unlike the neighbouring setters, it does
            // not invalidate the cells, so repainting is left to the grid.
            for (int i = 0; i < dgvtable.SelectedCells.Count; i++)
            {
                dgvtable.SelectedCells[i].Style.ForeColor = backcolor;
            }
            Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model, "");
        }
        /// <summary>
        /// 设置对齐方式
        /// </summary>
        /// <param name="align"></param>
        public void SetTbAlign(DataGridViewContentAlignment align)
        {
            // Applies one content alignment to every selected cell and repaints each one.
            for (int i = 0; i < dgvtable.SelectedCells.Count; i++)
            {
                dgvtable.SelectedCells[i].Style.Alignment = align;
                dgvtable.InvalidateCell(dgvtable.SelectedCells[i]);
            }
            Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model, "");
        }
        /// <summary>
        /// 行间距
        /// </summary>
        /// <param name="ledge"></param>
        public void SetTbrowledge(float ledge)
        {
            // Stores the line spacing in the cell style's Tag as a CellStyleEx. It creates one
            // when the Tag is empty, leaving the other fields at their defaults, and otherwise
            // updates the existing one. A Tag of any other type makes the cast throw.
            for (int i = 0; i < dgvtable.SelectedCells.Count; i++)
            {
                if (dgvtable.SelectedCells[i].Style.Tag == null)
                {
                    dgvtable.SelectedCells[i].Style.Tag = new CellStyleEx() { rowledge = ledge };
                }
                else
                {
                    CellStyleEx ceex = (CellStyleEx)dgvtable.SelectedCells[i].Style.Tag;
                    ceex.rowledge = ledge;
                    dgvtable.SelectedCells[i].Style.Tag = ceex;
                }
                dgvtable.InvalidateCell(dgvtable.SelectedCells[i]);
            }

            Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model, "");

        }
        public void Bullet()
        {

        }
        /// <summary>
        /// 设置项目符号
        /// </summary>
        /// <param name="bullettype">项目类型枚举</param>
        public void SetBulletType(RichTextBoxEx.AdvRichTextBulletType bullettype, RichTextBoxEx.AdvRichTextBulletStyle style, bool selectbullte = false)
        {
            // Writes the bullet type and style into each selected cell's CellStyleEx Tag. A new
            // Tag also gets line spacing 1.0; an existing Tag keeps its line spacing.
            for (int i = 0; i < dgvtable.SelectedCells.Count; i++)
            {
                if (dgvtable.SelectedCells[i].Style.Tag == null)
                {
                    dgvtable.SelectedCells[i].Style.Tag = new CellStyleEx() { BulletType = bullettype, BulletStyle = style, rowledge = 1.0f };
                }
                else
                {
                    CellStyleEx ceex = (CellStyleEx)dgvtable.SelectedCells[i].Style.Tag;
                    ceex.BulletStyle = style;
                    ceex.BulletType = bullettype;
                    ceex.SelectBullte = selectbullte;
                    dgvtable.SelectedCells[i].Style.Tag = ceex;
                }
                dgvtable.InvalidateCell(dgvtable.SelectedCells[i]);
            }
            Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model, "");
        }
        /// <summary>
        /// 设置背景颜色
        /// </summary>
        /// <param name="color"></param>
        public void SetTbBackColor(Color color)
        {
            // Sets the background colour of every selected cell and repaints it; FillTable does
            // the same.
            for (int i = 0; i < dgvtable.SelectedCells.Count; i++)
            {
                dgvtable.SelectedCells[i].Style.BackColor = color;
                dgvtable.InvalidateCell(dgvtable.SelectedCells[i]);
            }
            Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model, "");
        }

        /// <summary>
        /// 增加行
        /// </summary>
        public void AddRow(bool last = false)
        {
            // With last true, inserts at the current row's index + 1 (below it); otherwise inserts
            // at the current row's index (above it). The new row copies the current row's height.
            // Example: with row 2 current at 30 pixels, AddRow(true) inserts a 30-pixel row at 3
            // and AddRow(false) inserts one at 2, and the control height is then refitted.
            int icurrentrow = -1;
            if (last)
            {
                icurrentrow = dgvtable.CurrentRow.Index + 1;
            }
            else
            {
                icurrentrow = dgvtable.CurrentRow.Index;
                if (icurrentrow == -1)
                {
                    icurrentrow = 0;
                }
            }
            dgvtable.Rows.Insert(icurrentrow, new DataGridViewRow() { Height = dgvtable.CurrentRow.Height });
            AdjustDataGridHeight();
            Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model, "");
        }
        /// <summary>
        /// 增加列
        /// </summary>
        public void AddColumn(bool left = false)
        {
            // With left true, inserts at the current column's index; otherwise inserts at that
            // index + 1. The new column copies the current column's width, so with column 1
            // current at 74 pixels, AddColumn(false) adds a 74-pixel column at index 2.
            DataGridViewRichTextBoxColumn cl = null;
            cl = new DataGridViewRichTextBoxColumn();
            cl.Name = string.Format("col{0}", GetNextNum);
            int iindex = -1;
            if (left)
            {
                iindex = dgvtable.CurrentCell.ColumnIndex;
            }
            else
            {
                iindex = dgvtable.CurrentCell.ColumnIndex + 1;
            }
            if (iindex == -1)
            {
                iindex = 0;
            }
            else
            {
                cl.Width = dgvtable.Columns[dgvtable.CurrentCell.ColumnIndex].Width;
            }
            dgvtable.Columns.Insert(iindex, cl);
            Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model, "");
        }
        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="rowindex">0为最上的行</param>
        public void DeleteRow(int rowindex)
        {
            // Removes each distinct row that owns a selected cell. It checks the row count before
            // every removal and stops when one row is left, so the last remaining row is never
            // removed. Example: with all 3 rows selected, two are removed and one stays.
            List<DataGridViewRow> data = new List<DataGridViewRow>();
            foreach (DataGridViewCell item in dgvtable.SelectedCells)
            {
                if (!data.Contains(item.OwningRow))
                {
                    data.Add(item.OwningRow);
                }
            }
            foreach (DataGridViewRow item in data)
            {
                if (dgvtable.RowCount == 1)
                {
                    break;
                }
                dgvtable.Rows.Remove(item);
            }
            AdjustDataGridHeight();
            Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model, "");
        }
        /// <summary>
        /// 删除列
        /// </summary>
        /// <param name="colindex">0为最左侧的列</param>
        public void DeleteColumn(int colindex)
        {
            // Removes each distinct column that holds a selected cell and stops when one column
            // remains, so the table always keeps at least one column.
            List<DataGridViewColumn> data = new List<DataGridViewColumn>();
            foreach (DataGridViewCell item in dgvtable.SelectedCells)
            {
                if (!data.Contains(dgvtable.Columns[item.ColumnIndex]))
                {
                    data.Add(dgvtable.Columns[item.ColumnIndex]);
                }
            }
            foreach (DataGridViewColumn item in data)
            {
                if (dgvtable.ColumnCount == 1)
                {
                    break;
                }
                dgvtable.Columns.Remove(item);
            }
            Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model, "");
        }

        private void emptyTable()
        {

        }
        /// <summary>
        /// 插入表格 licol:左侧插入列;ricol 右侧插入列;uirow 上方插入行;dirow 下方插入行;table 插入表格
        /// </summary>
        /// <param name="bz"></param>
        public void InsertTable(string bz)
        {
            // Dispatches on an operation code: licol and ricol add a column, uirow and dirow add a
            // row, and table opens FrmTableDefineGrid and redraws with its counts when the user
            // confirms. An unknown code does nothing, but a change message is still sent
            // afterwards.
            switch (bz)
            {
                case "licol":
                    AddColumn(true);
                    break;
                case "ricol":
                    AddColumn(false);
                    break;
                case "uirow":
                    AddRow(false);
                    break;
                case "dirow":
                    AddRow(true);
                    break;
                case "table":
                    FrmTableDefineGrid frmgrid = new FrmTableDefineGrid();
                    if (frmgrid.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        DrawTable(frmgrid.Tabrownum, frmgrid.Tabcolnum);
                    }
                    break;
            }
            Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model, "");
        }
        /// <summary>
        /// 删除表格 drow:删除行;dcol:删除列
        /// </summary>
        /// <param name="tab"></param>
        public void DeleteTable(string tab)
        {
            // drow deletes the selected rows and dcol the selected columns. A table that is down
            // to one row or one column returns before any change message is sent.
            switch (tab)
            {
                case "drow":
                    if (dgvtable.RowCount == 1)
                    {
                        return;
                    }
                    int rowindex = dgvtable.CurrentRow.Index;
                    if (rowindex == -1)
                    {
                        rowindex = 0;
                    }
                    DeleteRow(rowindex);
                    break;
                case "dcol":
                    if (dgvtable.ColumnCount == 1)
                    {
                        return;
                    }
                    int colindex = dgvtable.Columns[dgvtable.CurrentCell.ColumnIndex == -1 ? 0 : dgvtable.CurrentCell.ColumnIndex].Index;
                    DeleteColumn(colindex);
                    break;
            }
            Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model, "");
        }
        /// <summary>
        /// 设置表格填充颜色
        /// </summary>
        /// <param name="color"></param>
        public void FillTable(Color color)
        {
            for (int i = 0; i < dgvtable.SelectedCells.Count; i++)
            {
                dgvtable.SelectedCells[i].Style.BackColor = color;
                dgvtable.InvalidateCell(dgvtable.SelectedCells[i]);
            }
            Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model, "");
        }
        /// <summary>
        /// True while the last ObjectChanged event marked this table's model as the one being
        /// edited.
        /// </summary>
        bool isedit;
        /// <summary>
        /// 生成表格
        /// </summary>
        void createtable()
        {
            // Rebuilds the grid from the saved TableModel. It applies the saved size, draws rows
            // by columns, sets the default style, restores column widths and row heights, and then
            // sets each saved cell's style and value. Handlers are detached for the whole rebuild
            // so programmatic sizing does not rescale or resize anything.
            this.Resize -= new EventHandler(UcTable_Resize);
            RemoveEventListener();
            try
            {
                TableObject tb = this.Model as TableObject;
                Basic basic = tb.TableModel.Basic;
                int rows = basic.row, columns = basic.col;
                int width = basic.width;
                int height = basic.height;
                this.Height = height;
                this.Width = width;
                DrawTable(rows, columns);
                this.dgvtable.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)(basic.style.alignment);
                // Colours are stored as the decimal string of the signed ARGB integer written by
                // SaveData; opaque black, for example, is "-16777216".
                this.dgvtable.DefaultCellStyle.ForeColor = Color.FromArgb(int.Parse(basic.style.forecolor));
                // Fonts are stored as Name||Size||Style, where Style is the FontStyle flags as an
                // integer; a style of 1 means bold. RemoveEmptyEntries drops empty parts between
                // the separators.
                var font = basic.style.font.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                // The size is parsed with the current culture, as SaveData formats it, and is
                // always applied in pixels.
                this.dgvtable.DefaultCellStyle.Font = new Font(font[0], float.Parse(font[1]), (FontStyle)int.Parse(font[2]), GraphicsUnit.Pixel);
                this.dgvtable.DefaultCellStyle.Tag = new CellStyleEx() { rowledge = basic.style.tag.rowledge, BulletStyle = (RichTextBoxEx.AdvRichTextBulletStyle)basic.style.tag.AdvRichTextBulletStyle, BulletType = (RichTextBoxEx.AdvRichTextBulletType)basic.style.tag.AdvRichTextBulletType, SelectBullte = basic.style.tag.SelectBullte };
                var cols = tb.TableModel.columns;
                // Widths and heights are matched by index, so the saved arrays need at least as
                // many entries as the drawn grid; too few makes the loop throw, and the exception
                // is logged, leaving the remaining cells unrestored.
                for (int i = 0; i < this.dgvtable.ColumnCount; i++)
                {
                    this.dgvtable.Columns[i].Width = cols.column[i].width;
                }
                var rws = tb.TableModel.rows;
                for (int i = 0; i < this.dgvtable.RowCount; i++)
                {
                    this.dgvtable.Rows[i].Height = rws.row[i].height;
                }
                foreach (var item in tb.TableModel.cells.cell)
                {
                    style stylee = null;
                    // A cell saved without a style of its own takes the table's basic style.
                    if (item.style == null)
                    {
                        stylee = basic.style;
                    }
                    else
                    {
                        stylee = item.style;
                    }
                    this.dgvtable.Rows[item.rowindex].Cells[item.colindex].Style.Alignment = Alignmenthelper.GetInstance().Change(stylee.alignment);
                    this.dgvtable.Rows[item.rowindex].Cells[item.colindex].Style.ForeColor = Color.FromArgb(int.Parse(stylee.forecolor));
                    // A stored background of 0 is the ARGB value of Color.Empty, which SaveData
                    // writes for a cell with no background set, so such cells keep the grid's
                    // default background.
                    if (int.Parse(stylee.backcolor) != 0)
                    {
                        this.dgvtable.Rows[item.rowindex].Cells[item.colindex].Style.BackColor = Color.FromArgb(int.Parse(stylee.backcolor));
                    }
                    // SaveData writes an empty font string for a cell that had no font of its own;
                    // such a cell gets an explicit copy of the basic font here.
                    if (string.IsNullOrEmpty(stylee.font))
                    {
                        font = basic.style.font.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                    }
                    else
                    {
                        font = stylee.font.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                    }
                    this.dgvtable.Rows[item.rowindex].Cells[item.colindex].Style.Font = new Font(font[0], float.Parse(font[1]), (FontStyle)int.Parse(font[2]), GraphicsUnit.Pixel);
                    this.dgvtable.Rows[item.rowindex].Cells[item.colindex].Style.Tag = new CellStyleEx() { rowledge = stylee.tag.rowledge, BulletStyle = (RichTextBoxEx.AdvRichTextBulletStyle)stylee.tag.AdvRichTextBulletStyle, BulletType = (RichTextBoxEx.AdvRichTextBulletType)stylee.tag.AdvRichTextBulletType, SelectBullte = stylee.tag.SelectBullte };
                    this.dgvtable.Rows[item.rowindex].Cells[item.colindex].Value = item.cvalue;
                }
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("draw table error:{0}", ex.Message);
            }
            finally
            {
                // Runs even after a failed restore, so the handlers are always reattached and the
                // next resize scales from the restored size.
                AddEventListener();
                this.Resize += new EventHandler(UcTable_Resize);
                mOldSize = this.Size;
            }
        }
        /// <summary>
        /// Decides from the event arguments whether this table is being edited, comparing models by
        /// hash code. If arg1 is this model, isedit becomes true; if arg1 is null, or arg2 is null
        /// or this model, it becomes false; otherwise it keeps its previous value. Editing starts
        /// with only the top-left cell selected, while non-editing clears the selection.
        /// </summary>
        void TeachContext_ObjectChanged(TeachObjectBase arg1, TeachObjectBase arg2, CoursewareState arg3)
        {
            try
            {
                if (this.Model != null && arg1 != null && arg1.GetHashCode() == this.Model.GetHashCode())
                {
                    isedit = true;
                }
                else if (arg1 == null)
                {
                    isedit = false;
                }
                else if (arg2 == null || arg2.GetHashCode() == this.Model.GetHashCode())
                {
                    isedit = false;
                }
                if (isedit)
                {
                    if (dgvtable.RowCount > 0)
                    {
                        foreach (DataGridViewRichTextBoxCell item in dgvtable.SelectedCells)
                        {
                            item.Selected = false;
                        }
                        dgvtable.Rows[0].Cells[0].Selected = true;
                    }
                }
                else
                {
                    if (dgvtable.RowCount > 0)
                    {
                        foreach (DataGridViewRichTextBoxCell item in dgvtable.SelectedCells)
                        {
                            item.Selected = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat(ex.ToString());
            }
        }

        /// <summary>
        /// If the resource file does not exist, draws a fresh TabRow by TabCol table and reports
        /// the change. Otherwise it restores from TableModel now or, when the model is not loaded
        /// yet, stores an action that runs createtable later. It then subscribes to ObjectChanged,
        /// and DisposedReference removes that subscription.
        /// </summary>
        public override void LoadControl()
        {
            try
            {
                TableObject table = this.Model as TableObject;
                if (!System.IO.File.Exists(table.ResourceFileName))
                {
                    DrawTable(table.TabRow, table.TabCol);
                    Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model, "");
                }
                else
                {
                    if (table.TableModel == null)
                    {
                        // BeginInvoke queues createtable onto this control's UI thread whenever
                        // TableModelAction is invoked, so it needs the control's window handle to
                        // exist by then.
                        table.TableModelAction = () => { this.BeginInvoke(new Action(createtable)); };
                    }
                    else
                    {
                        createtable();
                    }
                }
                ControlType.TeachBus.TeachContext.ObjectChanged += new Action<TeachObjectBase, TeachObjectBase, CoursewareState>(TeachContext_ObjectChanged);
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat(ex.ToString());
            }
        }
        /// <summary>
        /// Takes a snapshot of the grid into a new Table: row and column counts, the default style
        /// and the grid size; a width and index for each column; a height and index for each row;
        /// and one cell record with value and full style for each row and column. A 2 by 3 grid
        /// gives 3 column, 2 row and 6 cell records. The snapshot is stored on the TableObject
        /// before base.SaveData runs.
        /// </summary>
        public override void SaveData()
        {
            try
            {
                Table table = new Table();
                Basic basic = new Basic();

                basic.col = dgvtable.ColumnCount;
                basic.row = dgvtable.RowCount;
                DataGridViewCellStyle style = null;
                style = dgvtable.DefaultCellStyle;
                // When the style has no Tag, defaults are saved: RightParenthesis bullet style,
                // the default bullet type, line spacing 1.0 and SelectBullte false; any Tag that
                // is present must be a CellStyleEx.
                basic.style = new style()
                {
                    alignment = (int)Alignmenthelper.GetInstance().Change(style.Alignment),
                    forecolor = style.ForeColor.ToArgb().ToString(),
                    font = style.Font.Name + "||" + style.Font.Size.ToString() + "||" + ((int)style.Font.Style).ToString(),
                    tag = new tag()
                    {
                        AdvRichTextBulletStyle = (int)(style.Tag == null ? RichTextBoxEx.AdvRichTextBulletStyle.RightParenthesis : ((CellStyleEx)style.Tag).BulletStyle),
                        AdvRichTextBulletType = (int)(style.Tag == null ? default(RichTextBoxEx.AdvRichTextBulletType) : ((CellStyleEx)style.Tag).BulletType),
                        rowledge = (float)(style.Tag == null ? 1.0 : ((CellStyleEx)style.Tag).rowledge),
                        SelectBullte = style.Tag == null ? false : ((CellStyleEx)style.Tag).SelectBullte
                    },
                };
                // The grid's own size is saved; createtable applies it to the control, which the
                // docked grid then fills.
                basic.width = dgvtable.Width;
                basic.height = dgvtable.Height;
                table.Basic = basic;
                columns cols = new columns();
                List<column> litcol = new List<column>();
                for (int i = 0; i < dgvtable.ColumnCount; i++)
                {
                    column col = new column();
                    col.width = dgvtable.Columns[i].Width;
                    col.index = dgvtable.Columns[i].Index;
                    litcol.Add(col);
                }
                cols.column = litcol.ToArray();
                table.columns = cols;
                rows rows = new rows();
                List<row> litrows = new List<row>();
                for (int i = 0; i < dgvtable.RowCount; i++)
                {
                    row rw = new row();
                    rw.height = dgvtable.Rows[i].Height;
                    rw.index = dgvtable.Rows[i].Index;
                    litrows.Add(rw);
                }
                rows.row = litrows.ToArray();
                table.rows = rows;
                cells cls = new cells();
                List<cell> litcell = new List<cell>();
                for (int i = 0; i < dgvtable.RowCount; i++)
                {
                    for (int j = 0; j < dgvtable.ColumnCount; j++)
                    {
                        cell cl = new cell();
                        cl.colindex = j;
                        cl.rowindex = i;
                        // A null cell value leaves cvalue unset instead of writing an empty
                        // string.
                        if (dgvtable.Rows[i].Cells[j].Value != null)
                        {
                            cl.cvalue = dgvtable.Rows[i].Cells[j].Value.ToString();
                        }
                        // A cell with no font of its own is saved with an empty font string, and
                        // one with no background colour with "0", which createtable reads as "fall
                        // back" and "leave unset".
                        style = dgvtable.Rows[i].Cells[j].Style;
                        cl.style = new style()
                        {
                            alignment = (int)Alignmenthelper.GetInstance().Change(style.Alignment),
                            backcolor = style.BackColor.ToArgb().ToString(),
                            forecolor = style.ForeColor.ToArgb().ToString(),
                            font = style.Font == null ? "" : style.Font.Name + "||" + style.Font.Size.ToString() + "||" + ((int)style.Font.Style).ToString(),
                            tag = new tag()
                            {
                                AdvRichTextBulletStyle = (int)(style.Tag == null ? RichTextBoxEx.AdvRichTextBulletStyle.RightParenthesis : ((CellStyleEx)style.Tag).BulletStyle),
                                AdvRichTextBulletType = (int)(style.Tag == null ? default(RichTextBoxEx.AdvRichTextBulletType) : ((CellStyleEx)style.Tag).BulletType),
                                rowledge = (float)(style.Tag == null ? 1.0 : ((CellStyleEx)style.Tag).rowledge),
                                SelectBullte = style.Tag == null ? false : ((CellStyleEx)style.Tag).SelectBullte
                            },
                        };
                        litcell.Add(cl);
                    }
                }
                cls.cell = litcell.ToArray();
                table.cells = cls;
                (this.Model as TableObject).TableModel = table;
                base.SaveData();
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat(ex.ToString());
            }
        }
        /// <summary>
        /// Unsubscribes from ObjectChanged only when the bus and its context still exist; a new
        /// delegate for the same method and target removes the earlier subscription. It then clears
        /// the menu icons.
        /// </summary>
        protected override void DisposedReference()
        {
            if (ControlType.TeachBus != null && ControlType.TeachBus.TeachContext != null)
            {
                ControlType.TeachBus.TeachContext.ObjectChanged -= new Action<TeachObjectBase, TeachObjectBase, CoursewareState>(TeachContext_ObjectChanged);
            }
            DisposeImage();
            base.DisposedReference();
        }
        private void InitialImage()
        {
            // Assigns each context-menu item its icon; DisposeImage sets the same six items back
            // to null.
            tsuinsrow.SetImage(t => t.Image, ImageResource.teach_tablecmd_insertform_1);
            tsdinsrow.SetImage(t => t.Image, ImageResource.teach_tablecmd_insertform_2);
            tlsdel.SetImage(t => t.Image, ImageResource.teach_tablecmd_insertform_3);
            tsdelcol.SetImage(t => t.Image, ImageResource.teach_tablecmd_insertform_6);
            tslinscol.SetImage(t => t.Image, ImageResource.teach_tablecmd_insertform_4);
            tsrinscol.SetImage(t => t.Image, ImageResource.teach_tablecmd_insertform_5);
        }

        private void DisposeImage()
        {
            tsuinsrow.SetImage(t => t.Image, null);
            tsdinsrow.SetImage(t => t.Image, null);
            tlsdel.SetImage(t => t.Image, null);
            tsdelcol.SetImage(t => t.Image, null);
            tslinscol.SetImage(t => t.Image, null);
            tsrinscol.SetImage(t => t.Image, null);
        }
    }
}
