/*
 * Base block for home-page lists: a bold title, a scrolling column of text rows, and a gray
 * message label that stands in for the rows when there are none. Subclasses fill it through
 * ShowItems, which rebuilds every row and switches the message on or off. A line in DrawLineColor
 * is painted under the title on each repaint.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Schedule.UcModules
{
    /// <summary>
    /// A list block of the home page: a title over a line, the rows, and ErrorInfo while there is
    /// no row.
    /// </summary>
    public class UcHomeList : UserControl
    {
        private readonly Label lblTitle;
        private readonly FlowLayoutPanel pnlItems;
        private readonly Label lblError;

        public UcHomeList()
        {
            lblTitle = new Label { Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(Font, FontStyle.Bold) };
            pnlItems = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            lblError = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.Gray, Visible = false };
            // The row panel and the message label fill the same area below the title. They are
            // added before the title so docking keeps the title strip at the top.
            Controls.Add(pnlItems);
            Controls.Add(lblError);
            Controls.Add(lblTitle);
        }

        public string CtrlTitle
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public Color DrawLineColor { get; set; }

        public string ErrorInfo
        {
            get { return lblError.Text; }
            set { lblError.Text = value; }
        }

        public ListViewModel ViewModel { get; set; }

        /// <summary>
        /// The rows now shown.
        /// </summary>
        public IEnumerable<string> Items
        {
            get
            {
                foreach (Control c in pnlItems.Controls)
                {
                    // Yields each row's Text, which includes the "· " prefix that ShowItems adds,
                    // not the raw item.
                    yield return c.Text;
                }
            }
        }

        protected void ShowItems(IEnumerable<string> items)
        {
            pnlItems.Controls.Clear();
            // A null list is handled like an empty one, so the message label appears.
            if (items != null)
            {
                foreach (string item in items)
                {
                    pnlItems.Controls.Add(new Label { AutoSize = true, Text = "· " + item, Margin = new Padding(4) });
                }
            }
            // The message is visible exactly when no row was added. It is brought to the front so
            // it covers the empty panel that shares its area.
            lblError.Visible = pnlItems.Controls.Count == 0;
            if (lblError.Visible)
            {
                lblError.BringToFront();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // An unset, empty color falls back to light gray. The pen is disposed after each
            // paint.
            using (var pen = new Pen(DrawLineColor.IsEmpty ? Color.LightGray : DrawLineColor))
            {
                e.Graphics.DrawLine(pen, 0, lblTitle.Bottom, Width, lblTitle.Bottom);
            }
        }
    }
}
