/*
 * Combines a header with year and month labels and two arrow picture boxes above a CSCalendar
 * grid, and reports the chosen date through EventChangeDate. dateinit holds that date.
 * ChangeCalendar rebuilds the grid for a month, updates the labels and calls Onfire, which stores
 * the date and raises the event. Clicking a day raises the event with that day of the displayed
 * month, and the arrows move to day 1 of the previous or next month. Paint handlers draw the outer
 * border, the header frame and the column header lines.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Common.Controls.Calendar
{
    public class CustomCalendar : System.Windows.Forms.UserControl
    {
        private DateTime dateinit;

        /// <summary>
        /// InitializeComponent must come first because ChangeCalendar uses the grid and labels; the
        /// first ChangeCalendar raises EventChangeDate before any outside handler can be attached.
        /// </summary>
        public CustomCalendar()
        {
            InitializeComponent();
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint |
                      System.Windows.Forms.ControlStyles.ResizeRedraw |
                      System.Windows.Forms.ControlStyles.Selectable |
                      System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
                      System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer
                      , true);
            this.UpdateStyles();
            dateinit = DateTime.Now;
            ChangeCalendar(dateinit);

            csCalendar1.CellClick += new DataGridViewCellEventHandler(csCalendar1_CellClick);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CustomCalendar_Paint);
            csCalendar1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.csCalendar1_CellPainting);
            pnlheader.Paint += pnlheader_Paint;


            initimg();
        }

        /// <summary>
        /// Centres pnltoolbar in pnlheader from their current sizes, so it has to be called again
        /// after the header is resized.
        /// </summary>
        public void SetCenter()
        {
            pnltoolbar.Location = new Point((pnlheader.Width - pnltoolbar.Width) / 2, (pnlheader.Height - pnltoolbar.Height) / 2);
        }

        /// <summary>
        /// With the designer values (28-pixel header panel and column headers, row template 23) and
        /// initCalendar's 30-pixel columns this gives 28 + 28 + 5 × 23 + 10 = 181 high by 210 wide.
        /// </summary>
        public Size GetSize()
        {
            int height = 0;
            int width = 0;

            height = pnlheader.Height + csCalendar1.ColumnHeadersHeight + csCalendar1.RowTemplate.Height * 5 + 10;
            width = csCalendar1.Columns[0].Width * 7;
            return new Size(width, height);
        }

        private void csCalendar1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
        }
        /// <summary>
        /// The setter also colours both arrow picture boxes to match the header; the getter reads
        /// only the header.
        /// </summary>
        public Color PnlHeaderBackColor
        {
            get
            {
                return pnlheader.BackColor;
            }
            set
            {
                pnlheader.BackColor = value;
                padd.BackColor = value;
                pdel.BackColor = value;
            }
        }
        /// <summary>
        /// Paints column headers only, drawing their lines by hand since the designer turns header
        /// borders off. Every header gets a top and bottom line, column 0 a left edge and the last
        /// column a right edge, with no line between inner headers.
        /// </summary>
        private void csCalendar1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int bottonedge = this.csCalendar1.ColumnHeadersHeight - 1;
                Pen pen = new Pen(this.csCalendar1.GridColor);
                //on every cell's paint method we end by painting the top border (so overlaps between cells are avoided) 
                Point p1 = new System.Drawing.Point(e.CellBounds.X, e.CellBounds.Y);
                Point p2 = new System.Drawing.Point(e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y);

                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                e.Graphics.DrawLine(pen, p1, p2);
                 p1 = new System.Drawing.Point(e.CellBounds.X, e.CellBounds.Y + bottonedge);
                 p2 = new System.Drawing.Point(e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y + bottonedge);
                e.Graphics.DrawLine(pen, p1, p2);

                if (e.ColumnIndex == 0)
                {
                     p1 = new System.Drawing.Point(e.CellBounds.X, e.CellBounds.Y);
                     p2 = new System.Drawing.Point(e.CellBounds.X, bottonedge);

                    e.Graphics.DrawLine(pen, p1, p2);
                }
                else
                {
                     p1 = new System.Drawing.Point(e.CellBounds.X-1 , e.CellBounds.Y);
                     p2 = new System.Drawing.Point(e.CellBounds.X-1, bottonedge);
                    if (e.ColumnIndex == csCalendar1.Columns.Count - 1)
                    {
                         p1 = new System.Drawing.Point(e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y);
                         p2 = new System.Drawing.Point(e.CellBounds.X + e.CellBounds.Width - 1, bottonedge);
                        e.Graphics.DrawLine(pen, p1, p2);
                    }
                }
                e.Handled = true; //So that DataGridView won't paint cell anymore 
            }
        }
        /// <summary>
        /// Frames the area being painted, shrunk by 2 pixels in width and height so the right and
        /// bottom edges fall inside it.
        /// </summary>
        void pnlheader_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect = e.ClipRectangle;

            rect.Height-=2;
            rect.Width-=2;
            e.Graphics.DrawRectangle(new System.Drawing.Pen(new SolidBrush(Color.FromArgb( 64, 166, 234)),0.1f), rect);
        }
        /// <summary>
        /// Skipped at design time, so the resource images load only at run time.
        /// </summary>
        private void initimg()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            pdel.Image = DorlaTo.Common.Res.ImageResource.schedule_left_1;
            padd.Image = DorlaTo.Common.Res.ImageResource.schedule_right_1;
        }
        private void CustomCalendar_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Rectangle rect = e.ClipRectangle;

            e.Graphics.DrawRectangle(new System.Drawing.Pen(ColorTranslator.FromHtml("#b1b1b1"), 1F), rect);
        }
        /// <summary>
        /// The cell text is joined to dateinit's year and month, which Onfire keeps equal to the
        /// displayed month; days copied into row 0 from row 5 belong to that same month, so they
        /// convert correctly.
        /// </summary>
        private void csCalendar1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            string day = csCalendar1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

            Onfire(Convert.ToDateTime(dateinit.Year.ToString() + "/" + dateinit.Month.ToString() + "/" + day));
        }

        #region Events And Properties

        /// <summary>
        /// The date last given to Onfire or set by the arrow handlers: a clicked day, or day 1 of a
        /// month reached by navigation.
        /// </summary>
        public DateTime SelectionStart
        {
            get
            {
                return dateinit;
            }
        }

        /// <summary>
        /// 日历控件对象改变以后发生
        /// </summary>
        public event EventHandler<EventChangeDateArgs> EventChangeDate;

        /// <summary>
        /// 改变以后发生事件
        /// </summary>
        /// <param name="dt"></param>
        private void Onfire(DateTime dt)
        {
            // Stored before handlers run, so a handler reading SelectionStart sees the new date.
            this.dateinit = dt;
            EventChangeDateArgs e = new EventChangeDateArgs(dt);
            if (EventChangeDate != null) EventChangeDate(this, e);
        }

        /// <summary>
        /// 选择下一个日期
        /// </summary>
        /// <param name="add"></param>
        /// <returns></returns>
        private DateTime GetCurrentDateTime(bool @add)
        {
            // Normalises to day 1 before moving a month, so navigation always lands on the 1st;
            // from the 31st of a January this gives the 1st of January, then the 1st of the
            // December before it.
            DateTime dt = Convert.ToDateTime(dateinit.Year.ToString() + "/" + dateinit.Month.ToString() + "/01");
            dt = dt.AddMonths(@add ? 1 : -1);
            ChangeCalendar(dt);
            return dt;
        }

        /// <summary>
        /// 改变日历
        /// </summary>
        /// <param name="dt"></param>
        private void ChangeCalendar(DateTime dt)
        {
            // Grid first, then labels, then Onfire, which also stores dt in dateinit.
            csCalendar1.MadeCalendar(dt);
            SetLable(dt);
            Onfire(dt);
        }

        private void SetLable(DateTime dt)
        {
            this.labyear.Text = dt.Year.ToString();
            this.labmonth.Text = dt.Month.ToString();
        }

        private void padd_Click(object sender, EventArgs e)
        {
            dateinit = GetCurrentDateTime(true);
        }

        private void pdel_Click(object sender, EventArgs e)
        {
            dateinit = GetCurrentDateTime(false);
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlheader;
        private CSCalendar csCalendar1;
        private System.Windows.Forms.Panel pnltoolbar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labmonth;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labyear;
        private System.Windows.Forms.PictureBox pdel;
        private System.Windows.Forms.PictureBox padd;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The csCalendar1 Size assignment here goes through CSCalendar's hiding Size property and
        /// sets its 30-pixel columns and 25-pixel rows before the constructor's first
        /// ChangeCalendar.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlheader = new System.Windows.Forms.Panel();
            this.pnltoolbar = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.labmonth = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labyear = new System.Windows.Forms.Label();
            this.pdel = new System.Windows.Forms.PictureBox();
            this.padd = new System.Windows.Forms.PictureBox();
            this.csCalendar1 = new CSCalendar();
            this.pnlheader.SuspendLayout();
            this.pnltoolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pdel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.padd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csCalendar1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlheader
            // 
            this.pnlheader.BackColor = System.Drawing.Color.FromArgb(46, 212, 250);
            this.pnlheader.Controls.Add(this.pnltoolbar);
            this.pnlheader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlheader.Location = new System.Drawing.Point(0, 0);
            this.pnlheader.Name = "pnlheader";
            this.pnlheader.Size = new System.Drawing.Size(218, 28);
            this.pnlheader.TabIndex = 0;
            // 
            // pnltoolbar
            // 
            this.pnltoolbar.Controls.Add(this.label1);
            this.pnltoolbar.Controls.Add(this.labmonth);
            this.pnltoolbar.Controls.Add(this.label2);
            this.pnltoolbar.Controls.Add(this.labyear);
            this.pnltoolbar.Controls.Add(this.pdel);
            this.pnltoolbar.Controls.Add(this.padd);
            this.pnltoolbar.Location = new System.Drawing.Point(36, 3);
            this.pnltoolbar.Margin = new System.Windows.Forms.Padding(2);
            this.pnltoolbar.Name = "pnltoolbar";
            this.pnltoolbar.Size = new System.Drawing.Size(135, 22);
            this.pnltoolbar.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(94, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "月";
            // 
            // labmonth
            // 
            this.labmonth.AutoSize = true;
            this.labmonth.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labmonth.ForeColor = System.Drawing.Color.Black;
            this.labmonth.Location = new System.Drawing.Point(74, 6);
            this.labmonth.Name = "labmonth";
            this.labmonth.Size = new System.Drawing.Size(19, 12);
            this.labmonth.TabIndex = 10;
            this.labmonth.Text = "12";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(57, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "年";
            // 
            // labyear
            // 
            this.labyear.AutoSize = true;
            this.labyear.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labyear.ForeColor = System.Drawing.Color.Black;
            this.labyear.Location = new System.Drawing.Point(21, 6);
            this.labyear.Name = "labyear";
            this.labyear.Size = new System.Drawing.Size(33, 12);
            this.labyear.TabIndex = 8;
            this.labyear.Text = "2012";
            // 
            // pdel
            // 
            this.pdel.BackColor = System.Drawing.Color.FromArgb(46, 212, 250);
            this.pdel.Location = new System.Drawing.Point(2, 1);
            this.pdel.Name = "pdel";
            this.pdel.Size = new System.Drawing.Size(17, 20);
            this.pdel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pdel.TabIndex = 7;
            this.pdel.TabStop = false;
            this.pdel.Click += new System.EventHandler(this.pdel_Click);
            // 
            // padd
            // 
            this.padd.BackColor = System.Drawing.Color.FromArgb(46, 212, 250);
            this.padd.Location = new System.Drawing.Point(115, 1);
            this.padd.Name = "padd";
            this.padd.Size = new System.Drawing.Size(18, 20);
            this.padd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.padd.TabIndex = 6;
            this.padd.TabStop = false;
            this.padd.Click += new System.EventHandler(this.padd_Click);
            // 
            // csCalendar1
            // 
            this.csCalendar1.AllowUserToAddRows = false;
            this.csCalendar1.AllowUserToDeleteRows = false;
            this.csCalendar1.AllowUserToResizeColumns = false;
            this.csCalendar1.AllowUserToResizeRows = false;
            this.csCalendar1.BackgroundColor = System.Drawing.Color.White;
            this.csCalendar1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.csCalendar1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(46, 212, 250);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.csCalendar1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.csCalendar1.ColumnHeadersHeight = 28;
            this.csCalendar1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(46, 212, 250);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.csCalendar1.DefaultCellStyle = dataGridViewCellStyle2;
            this.csCalendar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csCalendar1.EnableHeadersVisualStyles = false;
            this.csCalendar1.Location = new System.Drawing.Point(0, 28);
            this.csCalendar1.Name = "csCalendar1";
            this.csCalendar1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.csCalendar1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.csCalendar1.RowTemplate.Height = 23;
            this.csCalendar1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.csCalendar1.Size = new System.Drawing.Size(218, 156);
            this.csCalendar1.TabIndex = 1;
            // 
            // CustomCalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.csCalendar1);
            this.Controls.Add(this.pnlheader);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "CustomCalendar";
            this.Size = new System.Drawing.Size(218, 184);
            this.pnlheader.ResumeLayout(false);
            this.pnltoolbar.ResumeLayout(false);
            this.pnltoolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pdel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.padd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csCalendar1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
    /// <summary>
    /// Carries the date passed to Onfire as CurrentDate.
    /// </summary>
    public class EventChangeDateArgs : EventArgs
    {
        public DateTime CurrentDate { set; get; }

        public EventChangeDateArgs(DateTime dt)
        {
            CurrentDate = dt;
        }
    }
}
