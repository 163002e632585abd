/*
 * Draws one month as a DataGridView of seven columns by six rows whose cells hold day numbers as
 * text. MadeCalendar rebuilds the grid on every call. initCalendar sets up the columns on first
 * use, and days are laid out from the weekday of the month's first day. Days that spill into the
 * sixth row are also copied into the first row's leading blanks, and cells before today, or every
 * cell of an earlier month, are greyed. The layout leaves colIdx behind, which GetCellByDate
 * needs, so that lookup only fits the month last built.
 */
using System;
using System.Resources;
using System.Windows.Forms;

namespace DorlaTo.Common.Controls.Calendar
{
    class Class1
    {
    }

    public class CSCalendar : System.Windows.Forms.DataGridView
    {
        #region Private Variant Declaration

        /// <summary>
        /// Column of day 1 in the month last passed to MadeCalendar, 0 being the Sunday column;
        /// GetCellByDate adds it to a day number to find the cell.
        /// </summary>
        int colIdx = 0;
        /// <summary>
        /// Pixel sizes that stay 0 until the Size setter runs; initCalendar and MadeCalendar size
        /// the columns, rows and control from them.
        /// </summary>
        int columnWidth = 0;
        int rowHeight = 0;

        DataGridViewCell csCurrentCell = null;

        #endregion

        #region Private Function

        /// <summary>
        /// Greys the text of every cell before the given cell in row-major order, leaving that cell
        /// as it is; with isall set it greys all 42 cells. A null cell does nothing, which is how a
        /// later month stays ungreyed. Example: a cell at row 2, column 3 greys rows 0 and 1 fully
        /// and columns 0 to 2 of row 2.
        /// </summary>
        void SetLaterDateCellStyle(System.Windows.Forms.DataGridViewCell cell, bool isall)
        {
            if (cell == null) return;

            int rowIndex = cell.RowIndex;
            int colIndex = 7;

            int colIndex1 = cell.ColumnIndex;
            if (isall)
            {
                rowIndex = 5;
                colIndex = 7;
                colIndex1 = 7;
            }
            for (int i = 0; i <= rowIndex; i++)
            {
                if (i == rowIndex)
                {
                    colIndex = colIndex1;
                }
                for (int j = 0; j < colIndex; j++)
                {
                    this.Rows[i].Cells[j].Style.ForeColor = System.Drawing.ColorTranslator.FromHtml("#D4D0C8");
                }
            }
        }

        /// <summary>
        /// Expects the month number as text without a leading zero, as int.ToString gives it; any
        /// other text, such as "02" or "13", falls through to 30.
        /// </summary>
        int DaysOfMonth(int year, string month)
        {
            int days = 30;
            switch (month)
            {
                case "1":
                case "3":
                case "5":
                case "7":
                case "8":
                case "10":
                case "12":
                    days = 31;
                    break;
                case "2":
                    days = 28;
                    // Gregorian leap rule: 1900 gives 28 (divisible by 100, not by 400), 2000
                    // gives 29.
                    if ((year % 400 == 0) || ((year % 4 == 0) && (year % 100 != 0)))
                    {
                        days = 29;
                    }
                    break;
            }
            return days;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Only dtm.Day is used, together with colIdx from the last MadeCalendar, so dtm must lie
        /// in the month on display; a blank target cell yields null.
        /// </summary>
        public DataGridViewCell GetCellByDate(DateTime dtm)
        {
            // Together with the adjustment below this is position p = Day + colIdx - 1, row p / 7,
            // column p % 7. Example: with colIdx 3, day 4 gives 7 % 7 = 0, so column 6 of row 0;
            // day 5 gives 8, so column 0 of row 1.
            int col = (dtm.Day + colIdx) % 7;
            int row = (dtm.Day + colIdx) / 7;

            if (col == 0)
            {
                col = 6;
                row--;
            }
            else
            {
                col--;
            }
            if (Rows[row].Cells[col].Value != null)
            {
                if (!Rows[row].Cells[col].Value.ToString().Equals(string.Empty))
                {
                    return this.Rows[row].Cells[col];
                }
            }
            return null;
        }

        public void MadeCalendar(DateTime dtm)
        {
            this.initCalendar();
            // Weekday of the 1st, mapped below to 0 for Sunday through 6 for Saturday; this is
            // also the number of leading blank cells in row 0.
            DayOfWeek weekday = Convert.ToDateTime(dtm.Year.ToString() + "/" + dtm.Month.ToString() + "/01").DayOfWeek;
            int intWeekday = 0;
            #region DayOfWeek Switch
            switch (weekday)
            {
                case DayOfWeek.Sunday:
                    intWeekday = 0;
                    break;
                case DayOfWeek.Monday:
                    intWeekday = 1;
                    break;
                case DayOfWeek.Tuesday:
                    intWeekday = 2;
                    break;
                case DayOfWeek.Wednesday:
                    intWeekday = 3;
                    break;
                case DayOfWeek.Thursday:
                    intWeekday = 4;
                    break;
                case DayOfWeek.Friday:
                    intWeekday = 5;
                    break;
                case DayOfWeek.Saturday:
                    intWeekday = 6;
                    break;
            }
            #endregion
            int intDays = DaysOfMonth(dtm.Year, dtm.Month.ToString());
            int idx = 0;
            int day = 1;
            // Removes the previous month's rows and the greying on their cells, so each build
            // starts from fresh rows.
            this.Rows.Clear();
            bool flag = true;
            #region Filling Calendar
            // i is the 1-based grid position and also advances inside the while, so each pass
            // fills one row: positions 7k+1 to 7k+6 go to columns 0 to 5 in the while, and
            // position 7k+7 goes to column 6 after it. Six passes give six rows.
            for (int i = 1; i <= 42; i++)
            {
                idx = 0;
                this.Rows.Add();
                while (i == 1 || i % 7 != 0)
                {
                    if (i - 1 < intWeekday || day > intDays)
                    {
                        Rows[Rows.Count - 1].Cells[idx].Value = string.Empty;
                    }
                    else
                    {
                        if (flag)
                        {
                            colIdx = idx;
                            flag = false;
                        }
                        Rows[Rows.Count - 1].Cells[idx].Value = day.ToString();
                        day++;
                    }
                    idx++;
                    i++;
                }
                // Column 6 needs no intWeekday check because position 7 is never a leading blank;
                // after the month's last day it is skipped and stays null rather than empty.
                if (day > intDays)
                {
                    continue;
                }
                else
                {
                    if (flag)
                    {
                        colIdx = idx;
                        flag = false;
                    }
                    Rows[Rows.Count - 1].Cells[idx].Value = day.ToString();
                    day++;
                }
            }
            #endregion
            #region Top Row Style
            // Copies row 5's days into row 0, stopping at the first blank. Example: a 31-day month
            // starting on Saturday puts days 30 and 31 in row 5, columns 0 and 1, and these cells
            // of row 0 are blank, so the days appear there as well.
            for (int i = 0; i < 7; i++)
            {
                if (!(Rows[5].Cells[i].Value == null || string.IsNullOrEmpty(Rows[5].Cells[i].Value.ToString())))
                {
                    this.Rows[0].Cells[i].Value = this.Rows[5].Cells[i].Value;
                }
                else
                {
                    break;
                }
            }
            #endregion
            for (int i = 0; i < 6; i++)
            {
                this.Rows[i].Height = rowHeight;
            }
            // Six rows plus the header plus 3 pixels: with rowHeight 25 and a 28-pixel header this
            // is 181.
            this.Height = rowHeight * 6 + this.ColumnHeadersHeight + 3;
            CurrentCell = null;
            bool isall = false;
            // Months are compared by their first days. The current month selects today's cell and
            // greys the earlier days. An earlier month greys everything. A later month leaves
            // CurrentCell null, so nothing is greyed.
            if (Convert.ToDateTime(dtm.Year.ToString() + "/" + dtm.Month.ToString() + "/01") == Convert.ToDateTime(DateTime.Now.Year.ToString() + "/" + DateTime.Now.Month.ToString() + "/01"))
                CurrentCell = GetCellByDate(DateTime.Now);
            else if (Convert.ToDateTime(dtm.Year.ToString() + "/" + dtm.Month.ToString() + "/01") < Convert.ToDateTime(DateTime.Now.Year.ToString() + "/" + DateTime.Now.Month.ToString() + "/01"))
            {
                CurrentCell = GetCellByDate(dtm);
                isall = true;
            }
            this.SetLaterDateCellStyle(CurrentCell, isall);
        }

        /// <summary>
        /// Runs the setup only while there are no columns, so later calls keep the first column
        /// widths.
        /// </summary>
        private void initCalendar()
        {
            if (Columns.Count > 0)
            {
            }
            else
            {
                RowHeadersVisible = false;
                AutoGenerateColumns = false;
                AllowUserToAddRows = false;
                SelectionMode = DataGridViewSelectionMode.CellSelect;
                MultiSelect = false;
                StandardTab = true;

                //autoload with columns
                Columns.Add("0", "日");
                Columns.Add("1", "一");
                Columns.Add("2", "二");
                Columns.Add("3", "三");
                Columns.Add("4", "四");
                Columns.Add("5", "五");
                Columns.Add("6", "六");

                Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
                Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
                Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;

                Columns[0].Width = columnWidth;
                Columns[1].Width = columnWidth;
                Columns[2].Width = columnWidth;
                Columns[3].Width = columnWidth;
                Columns[4].Width = columnWidth;
                Columns[5].Width = columnWidth;
                Columns[6].Width = columnWidth;

                Width = columnWidth * 7 + 3;

                DataGridViewCellStyle dataGridViewCellStyle1 = DefaultCellStyle;
                dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                DefaultCellStyle = dataGridViewCellStyle1;
                ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                AllowUserToResizeRows = false;
                AllowUserToResizeColumns = false;
            }

        }

        #endregion

        #region Properties

        public DataGridViewCell CsCurrentCell
        {
            get
            {
                return this.csCurrentCell;
            }
            set
            {
                this.csCurrentCell = value;
            }
        }

        /// <summary>
        /// Hides the base Size, so assigning through a CSCalendar reference does not resize the
        /// control, and columnWidth ends as 30 and rowHeight as 25 whatever is given. It must run
        /// before the first MadeCalendar, since initCalendar reads columnWidth only once.
        /// </summary>
        new public System.Drawing.Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                columnWidth = (value.Width - 3) / 7;
                rowHeight = (value.Height - this.ColumnHeadersHeight) / 6;

                columnWidth = 30;
                rowHeight = 25;
            }
        }

        #endregion

        #region Event override
        /// <summary>
        /// Header-row presses are dropped, and the base handling runs only for cells that are not
        /// read-only and hold non-empty text.
        /// </summary>
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1) return;
            if (!Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly
                && Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
            {
                if (!Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Equals(string.Empty))
                {
                    base.OnCellMouseDown(
            e);
                }
            }
        }

        /// <summary>
        /// Editing is always cancelled; cell text changes only through MadeCalendar.
        /// </summary>
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            e.Cancel = true;
        }

        protected override void OnEnter(EventArgs e)
        {
            if (CurrentCell == null)
            {
                return;
            }
            base.OnEnter(e);
        }

        /// <summary>
        /// Every key except Tab and Shift+Tab is reported as handled, so arrows and other
        /// navigation keys do nothing. LButton (1) | Back (8) equals Tab (9), so the second test is
        /// Shift+Tab.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Tab)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            else if (keyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }
        #endregion
    }
}
