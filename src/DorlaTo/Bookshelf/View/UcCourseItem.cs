/*
 * Draws a single course title row itself instead of showing its label; the hidden labtitle only
 * supplies the font, colour and alignment that the Paint handler uses. Mouse enter and leave set
 * or clear _isenter and repaint, so the row is highlighted while hovered if ShownLine is true.
 * SplitLine adds a grey horizontal line through the middle. A click raises EventOpenBook with the
 * control's Tag cast to BookModel, which is null when Tag holds anything else.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Model.CommidityModel;

namespace DorlaTo.Bookshelf.View
{
    public class UcCourseItem : UserControl
    {
        public UcCourseItem()
        {
            InitializeComponent();
            // User painting with double buffering lets the hover highlight repaint without
            // flicker, and ResizeRedraw repaints the whole row whenever its size changes.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            this.MouseEnter += (o, e) => { _isenter = true; Invalidate(true); };
            this.MouseLeave += (o, e) => { _isenter = false; Invalidate(true); };
            this.Paint += (o, e) =>
            {
                // The empty catch at the end swallows any exception during drawing, so the row is
                // left partly drawn instead of the exception propagating.
                try
                {
                    // Alignment defaults to Far, and only the three Middle alignments of the label
                    // choose another; labtitle is set to MiddleLeft, so titles start at the left.
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Far;
                    switch (labtitle.TextAlign)
                    {
                        case ContentAlignment.MiddleLeft:
                            sf.Alignment = StringAlignment.Near;
                            break;
                        case ContentAlignment.MiddleRight:
                            sf.Alignment = StringAlignment.Far;
                            break;
                        case ContentAlignment.MiddleCenter:
                            sf.Alignment = StringAlignment.Center;
                            break;
                    }
                    // A translucent yellow fill (alpha 150) over the clip rectangle marks the
                    // hovered row.
                    if (_isenter && _ShownLine) e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(150, 255, 235, 123)), e.ClipRectangle);
                    if (!String.IsNullOrEmpty(Title))
                    {
                        SizeF sizetext = e.Graphics.MeasureString(Title, labtitle.Font);
                        Rectangle rect = e.ClipRectangle; 
                        rect.X = 5; rect.Y  = (e.ClipRectangle.Height - (int)sizetext.Height) / 2;
                        int moveX = (int)sizetext.Width;
                        // When the measured title is wider than the space left after a 10-pixel
                        // margin, the number of characters that fit is estimated by assuming all
                        // characters are the same width. For example, a 20-character title
                        // measuring 240 pixels in a 130-pixel row gives ntext = 20 / 240 * 120 =
                        // 10, so the first 9 characters plus "..." are drawn. When ntext is below
                        // 2, nothing is drawn.
                        if (moveX > rect.Width - 10)
                        {
                            var ntext = Convert.ToInt32((Title.Length * 1f / moveX) * 1f * (rect.Width - 10));
                            if (ntext >= 2) e.Graphics.DrawString(string.Format("{0}...", Title.Substring(0, ntext - 1)), labtitle.Font, new SolidBrush(labtitle.ForeColor), rect, sf);
                        }
                        else e.Graphics.DrawString(Title, labtitle.Font, new SolidBrush(labtitle.ForeColor), rect, sf);
                    }
                    if (!_split) return;
                    e.Graphics.DrawLine(new Pen(new SolidBrush(Color.FromArgb(210, 210, 210)), 1) { DashStyle = System.Drawing.Drawing2D.DashStyle.Solid }, new Point(0, Height / 2), new Point(Width, Height / 2));
                }
                catch (Exception ) { }
            };
            this.Click += (o, e) => { if (EventOpenBook != null) EventOpenBook(this.Tag as BookModel); };
        }
        string _title = "";
        bool _split = false;
        /// <summary>
        /// Setting Title does not invalidate the control, so new text appears only on the next
        /// repaint, such as a hover change.
        /// </summary>
        [System.ComponentModel.Description("显示内容"), System.ComponentModel.Browsable(true)]
        public string Title { get { return _title; } set { _title = value; } }
        /// <summary>
        /// 显示粗体
        /// </summary>
        [System.ComponentModel.Description("粗细"), System.ComponentModel.Browsable(true)]
        public bool TitleBold { get { return this.labtitle.Font.Bold; } set { labtitle.Font = new System.Drawing.Font(labtitle.Font, value == true ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular); } }
        /// <summary>
        /// 显示分割线
        /// </summary>
        public bool SplitLine { get { return _split; } set { _split = value; labtitle.Text = String.Empty; labtitle.Invalidate(true); } }
        private bool _ShownLine = true;
        public bool ShownLine { get { return _ShownLine; } set { _ShownLine = value; Invalidate(true); } }

        bool _isenter = false;
        public event Action<BookModel> EventOpenBook;

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // The extended style bit is added only at run time, so the designer shows the
                // control without it.
                if (!this.DesignMode) cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labtitle;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labtitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labtitle
            // 
            this.labtitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labtitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labtitle.Location = new System.Drawing.Point(0, 0);
            this.labtitle.Name = "labtitle";
            this.labtitle.Size = new System.Drawing.Size(278, 29);
            this.labtitle.TabIndex = 0;
            this.labtitle.Text = "      ";
            this.labtitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labtitle.Visible = false;
            // 
            // UcCourseItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labtitle);
            this.Name = "UcCourseItem";
            this.Size = new System.Drawing.Size(278, 29);
            this.ResumeLayout(false);

        }
    }
}
