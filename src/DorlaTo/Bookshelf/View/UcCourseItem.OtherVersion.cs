/*
 * Draws a single list row: its title text, a hover highlight and an optional horizontal divider,
 * all painted by the control itself. The designer keeps labtitle hidden, so the label only
 * supplies the font, colour and alignment that the Paint handler reads. Mouse enter and leave set
 * or clear _isenter and repaint. A click raises EventOpenBook with the row's Tag cast to
 * BookModel, which is null when Tag holds any other type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DorlaTo.Common.Utility;
using DorlaTo.Model.CommidityModel;

namespace DorlaTo.Bookshelf.View
{
    public partial class UcCourseItem : UserControl
    {
        //显视的内容
        private string _title = "";
        //是否显示行
        private bool _ShownLine = true;

        /// <summary>
        /// Setting Title does not trigger a repaint; the new text appears the next time the control
        /// paints.
        /// </summary>
        [Browsable(true), Description("显示内容")]
        public string Title { get { return _title; } set { _title = value; } }

        //粗细
        [Browsable(true), Description("粗细")]
        public bool TitleBold { get { return labtitle.Font.Bold; } set { labtitle.Font = new Font(labtitle.Font, value ? FontStyle.Bold : FontStyle.Regular); } }

        //分割线
        private bool _split = false;
        /// <summary>
        /// Clears the hidden label's text and repaints it. The divider itself is drawn by the Paint
        /// handler whenever _split is true.
        /// </summary>
        public bool SplitLine { get { return _split; } set { _split = value; labtitle.Text = ""; labtitle.Invalidate(true); } }

        //是否显示行
        public bool ShownLine { get { return _ShownLine; } set { _ShownLine = value; this.Invalidate(true); } }

        public UcCourseItem()
        {
            InitializeComponent();

            // UserPaint together with AllPaintingInWmPaint and OptimizedDoubleBuffer makes the
            // Paint handler the only drawing and buffers it. ResizeRedraw repaints the whole row
            // when its size changes, so title truncation is recomputed.
            this.SetStyle(ControlStyles.UserPaint |
                       ControlStyles.ResizeRedraw |
                       ControlStyles.Selectable |
                       ControlStyles.AllPaintingInWmPaint |
                       ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            this.MouseEnter += (o, e) => {_isenter = true; this.Invalidate(true); };
            this.MouseLeave += (o, e) => { _isenter = false; this.Invalidate(true); };
            this.Paint += (o, e) => {
                // Any exception raised while drawing is swallowed, which leaves whatever was
                // already painted.
                try
                {
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Far;
                    // Only the three Middle alignments are mapped. Any other TextAlign keeps the
                    // Far default set above.
                    switch(labtitle.TextAlign)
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
                    // The translucent highlight needs both hover and ShownLine, so rows with
                    // ShownLine false, such as the header, never highlight.
                    if (_isenter && _ShownLine)
                    {
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(150, 0xff, 0xeb, 0x7b)), e.ClipRectangle);
                    }
                    if (!string.IsNullOrEmpty(this.Title))
                    {
                        SizeF t = e.Graphics.MeasureString(this.Title, labtitle.Font);
                        Rectangle r = this.ClientRectangle;
                        r.X = 5;
                        // Centres the text vertically. The left edge is 5 pixels in, and 10 pixels
                        // of the client width are kept back as padding.
                        r.Y = (this.ClientRectangle.Height - (int)t.Height) / 2;

                        int hd = (int)t.Width;
                        // Overlong titles are cut in proportion: cd is the number of characters
                        // that would fit if every character had the average measured width. For
                        // example, a 20-character title measuring 240 pixels in a 150-pixel row
                        // gives 20/240*140 ≈ 11.67, which rounds to 12, so 11 characters plus an
                        // ellipsis are drawn. When cd is below 2, no title is drawn.
                        if (hd > r.Width - 10)
                        {
                            //截取的长度
                            int cd = Convert.ToInt32(this.Title.Length * 1.0f / hd * 1.0f * (r.Width - 10));
                            if (cd >= 2)
                            {
                                e.Graphics.DrawString(this.Title.Substring(0, cd - 1) + "...", labtitle.Font, new SolidBrush(labtitle.ForeColor), r, sf);
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString(this.Title, labtitle.Font, new SolidBrush(labtitle.ForeColor), r, sf);
                        }
                    }

                    if (_split)
                    {
                        // The divider runs across the full width at half the row height, in light
                        // grey.
                        e.Graphics.DrawLine(new Pen(new SolidBrush(Color.FromArgb(210, 210, 210)), 1.0f) { DashStyle = DashStyle.Solid }, new Point(0, this.Height / 2), new Point(this.Width, this.Height / 2));
                    }
                }
                catch (Exception)
                {
                }
            };
            this.Click += (o, e) => { if (EventOpenBook != null) { EventOpenBook(this.Tag as BookModel); } };
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // The same extended style bit is added only at run time, so the designer surface
                // renders without it.
                if (!this.DesignMode) cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        //是否悬停在上面
        private bool _isenter = false;
        //打开书籍
        public event Action<BookModel> EventOpenBook;
    }
}
