/*
 * Shows one book as a fixed-height list row. InitiaData stores the BookModel, loads its cover and
 * shows or hides the child controls, and OnPaint then draws the title and a three-column grid of
 * details beside the cover. Mouse handlers tint the row while it is pressed and restore white when
 * the pointer leaves. GraphicsPathHelper is a separate static helper that builds a closed
 * GraphicsPath for a rectangle rounded on the sides chosen by RoundStyle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Util;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Core;
using DorlaTo.Common.Controls;
using DorlaTo.ModelService.Service;
using DorlaTo.Model;

namespace DorlaTo.Bookshelf
{
    public partial class DorlaToDetailInList : UserControl
    {
        /// <summary>
        /// Set only through InitiaData; null marks an empty slot, which OnPaint leaves blank and
        /// which the owning list ignores on click.
        /// </summary>
        public BookModel Book;

        public DorlaToDetailInList()
        {
            InitializeComponent();
            // The radio button and cover stay hidden until InitiaData receives a book, so a new
            // row shows only its background.
            rbtnBook.Visible = false;
            pbxBook.Visible = false;
            this.MouseLeave += new EventHandler(DorlaToDetailInList_MouseLeave);
            this.MouseDown += new MouseEventHandler(DorlaToDetailInList_MouseDown);
        }

        void DorlaToDetailInList_MouseDown(object sender, MouseEventArgs e)
        {
            // The radio button is disabled, so checking it here only marks the pressed row; the
            // Moccasin tint stays until MouseLeave resets it.
            rbtnBook.Checked = true;
            this.BackColor = Color.Moccasin;

        }


        void DorlaToDetailInList_MouseLeave(object sender, EventArgs e)
        {
            this.BackColor = Color.White;
        }

        private void DorlaToDetailInList_MouseEnter(object sender, EventArgs e)
        {
            this.BackColor = Color.Moccasin;
        }



        /// <summary>初始化数据</summary>
        /// <param name="b">不为null时显示此数据在界面上，否则不显示</param>
        public void InitiaData(BookModel b)
        {
            // Null clears a reused slot; the stored value drives both the visibility below and
            // what OnPaint draws.
            this.Book = b;
            if (this.Book != null)
            {
                pbxBook.SetImage(t=>t.Image, this.Book.ConverBmp);
                rbtnBook.Visible = true;
                pbxBook.Visible = true;
            }
            else
            {
                rbtnBook.Visible = false;
                pbxBook.Visible = false;
            }
            // Refresh repaints at once so OnPaint replaces the previous book's text, or draws none
            // when b is null.
            this.Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.Book != null)
            {
                Graphics g = e.Graphics;
                Font titleFont = new Font("宋体", 15, FontStyle.Bold, GraphicsUnit.Pixel);
                Font contentFont = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Pixel);
                using (Brush mBrush = new SolidBrush(Color.FromArgb(76, 73, 72)))
                {
                    // The title sits at (117, 8), just right of the cover, which spans x 45 to
                    // 112; detail rows follow at y, y+18 and y+36, that is 28, 46 and 64, in
                    // columns x1, x2 and x3 (117, 325, 534).
                    g.DrawString(this.Book.commidity.com_name, titleFont, mBrush, x1, 8);
                    g.DrawString(string.Format("学科： {0}", this.Book.commidity.subject), contentFont, mBrush, x1, y);
                    g.DrawString(string.Format("年级： {0}", this.Book.commidity.grade_level), contentFont, mBrush, x2, y);
                    g.DrawString(string.Format("类型： {0}", this.Book.commidity.com_type_name), contentFont, mBrush, x3, y);

                    g.DrawString(string.Format("出版社： {0}", this.Book.commidity.publisher), contentFont, mBrush, x1, y + 18);
                    g.DrawString(string.Format("版次： {0}", this.Book.commidity.book_edtion), contentFont, mBrush, x2, y + 18);
                    // Dates are stored as strings; an empty one prints a blank field, otherwise it
                    // goes through DateTime.Parse and is reformatted, with download time also
                    // showing hours and minutes.
                    g.DrawString(string.Format("上架时间： {0}", string.IsNullOrEmpty(this.Book.commidity.shelf_time) ? "" : DateTime.Parse(this.Book.commidity.shelf_time).ToString("yyyy年MM月dd日")), contentFont, mBrush, x3, y + 18);
                    g.DrawString(string.Format("更新时间： {0}", this.Book.commidity.modified_time == "" ? "" : DateTime.Parse(this.Book.commidity.modified_time).ToString("yyyy年MM月dd日")), contentFont, mBrush, x1, y + 36);
                    g.DrawString(string.Format("下载时间： {0}", this.Book.commidity.download_time == "" ? "" : DateTime.Parse(this.Book.commidity.download_time).ToString("yyyy年MM月dd日  HH:mm")), contentFont, mBrush, x2, y + 36);
                    g.DrawString(string.Format("大小： {0}", SizeHelper.GetText(this.Book.commidity.size)), contentFont, mBrush, x3, y + 36);
                }
            }
        }
    }
    /// <summary>
    ///    辅助类，主要用于圆角矩形
    /// </summary>
    public static class GraphicsPathHelper
    {

        /// <summary>
        /// Each arc's bounding box is radius by radius, so radius acts as the corner's diameter;
        /// GraphicsPath joins consecutive arcs and lines with straight segments and CloseFigure
        /// adds the last edge. With correction, right and bottom edges move in one pixel: for rect
        /// (0, 0, 100, 50) and radius 10, the top-right arc's box starts at x = 100 - 10 - 1 = 89.
        /// </summary>
        public static System.Drawing.Drawing2D.GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            System.Drawing.Drawing2D.GraphicsPath roundedRect = new System.Drawing.Drawing2D.GraphicsPath();
            int edgeCompensation = correction ? 1 : 0;

            // Any other RoundStyle value leaves the figure empty.
            switch (style)
            {
                case RoundStyle.None:
                    roundedRect.AddRectangle(rect);
                    break;
                case RoundStyle.All:
                    roundedRect.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    roundedRect.AddArc(rect.Right - radius - edgeCompensation, rect.Y, radius, radius, 270, 90);
                    roundedRect.AddArc(rect.Right - radius - edgeCompensation, rect.Bottom - radius - edgeCompensation, radius, radius, 0, 90);
                    roundedRect.AddArc(rect.X, rect.Bottom - radius - edgeCompensation, radius, radius, 90, 90);
                    break;
                // Only the left corners are rounded; the right edge is an explicit line and the
                // joining and closing segments supply the top and bottom edges.
                case RoundStyle.Left:
                    roundedRect.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    roundedRect.AddLine(rect.Right - edgeCompensation, rect.Y, rect.Right - edgeCompensation, rect.Bottom - edgeCompensation);
                    roundedRect.AddArc(rect.X, rect.Bottom - radius - edgeCompensation, radius, radius, 90, 90);
                    break;
                case RoundStyle.Right:
                    roundedRect.AddArc(rect.Right - radius - edgeCompensation, rect.Y, radius, radius, 270, 90);
                    roundedRect.AddArc(rect.Right - radius - edgeCompensation, rect.Bottom - radius - edgeCompensation, radius, radius, 0, 90);
                    roundedRect.AddLine(rect.X, rect.Bottom - edgeCompensation, rect.X, rect.Y);
                    break;
                case RoundStyle.Top:
                    roundedRect.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    roundedRect.AddArc(rect.Right - radius - edgeCompensation, rect.Y, radius, radius, 270, 90);
                    roundedRect.AddLine(rect.Right - edgeCompensation, rect.Bottom - edgeCompensation, rect.X, rect.Bottom - edgeCompensation);
                    break;
                case RoundStyle.Bottom:
                    roundedRect.AddArc(rect.Right - radius - edgeCompensation, rect.Bottom - radius - edgeCompensation, radius, radius, 0, 90);
                    roundedRect.AddArc(rect.X, rect.Bottom - radius - edgeCompensation, radius, radius, 90, 90);
                    roundedRect.AddLine(rect.X, rect.Y, rect.Right - edgeCompensation, rect.Y);
                    break;
            }
            roundedRect.CloseFigure();
            return roundedRect;
        }
    }
}
