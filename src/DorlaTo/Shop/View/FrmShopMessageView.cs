/*
 * Shows a borderless blue message box with a caption and text buttons built from labels, and
 * closes with a DialogResult when one of them is clicked. The button style given to the
 * constructor picks which labels are visible. The same style also tells the Paint handler whether
 * to draw a divider between OK and Cancel. Registor attaches the Paint and click handlers, and
 * UnRegistor, called from Dispose, removes the Paint handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Shop.View
{
		public partial class FrmShopMessageView : Form
    {
        public FrmShopMessageView(ShopMessageBoxButton buttonstyle, string caption)
        {
            InitializeComponent();
            Registor();
            // Kept in a field because the Paint handler reads it on every repaint.
            _buttonstyle = buttonstyle;
            msglbl.Text = caption;

            // OKCancel shows OK and Cancel, while CLOSE, OK and Cancel each show only the close
            // label; any other value leaves all three labels visible as the designer made them.
            switch (_buttonstyle)
            {
                case ShopMessageBoxButton.OKCancel:
                    closeBtn.Visible = false;
                    okBtn.Visible = true;
                    cancelBtn.Visible = true;
                    break;
                case ShopMessageBoxButton.CLOSE:
                    closeBtn.Visible = true;
                    okBtn.Visible = false;
                    cancelBtn.Visible = false;
                    break;
                case ShopMessageBoxButton.OK:
                    closeBtn.Visible = true;
                    okBtn.Visible = false;
                    cancelBtn.Visible = false;
                    break;
                case ShopMessageBoxButton.Cancel:
                    closeBtn.Visible = true;
                    okBtn.Visible = false;
                    cancelBtn.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// The initializer is replaced by the constructor argument before any painting happens.
        /// </summary>
        private ShopMessageBoxButton _buttonstyle = ShopMessageBoxButton.OK;

        /// <summary>
        /// Public, and called once by the constructor; a second call would attach every handler
        /// again, so each click would run twice.
        /// </summary>
        public void Registor()
        {
            this.Paint += new PaintEventHandler(FrmShopMessageView_Paint);
            closeBtn.Click += closeBtn_Click;
            okBtn.Click += okBtn_Click;
            cancelBtn.Click += cancelBtn_Click;
        }

        public void UnRegistor()
        {
            this.Paint -= new PaintEventHandler(FrmShopMessageView_Paint);
        }

        /// <summary>
        /// Resets the designer's layout: OK at x 106, close at 161 and cancel at 216, each 49 by 20
        /// at y 79, with close in the middle slot.
        /// </summary>
        public void AdjustControl()
        {
            this.Size = new Size(370, 113);
            okBtn.Size = new Size(49, 20);
            closeBtn.Size = new Size(49, 20);
            cancelBtn.Size = new Size(49, 20);
            okBtn.Location = new Point(106, 79);
            closeBtn.Location = new Point(161, 79);
            cancelBtn.Location = new Point(216, 79);
        }

        protected void FrmShopMessageView_Paint(object sender, PaintEventArgs e)
        {
            // Rows 0 to 3 draw a shaded band across the full width at the top; rows 64 and 65 draw
            // a separator above the button row at y 79.
            e.Graphics.DrawLine(new Pen(Color.White), new Point(0, 0), new Point(this.Width, 0));
            e.Graphics.DrawLine(new Pen(Color.FromArgb(121, 121, 121)), new Point(0, 1), new Point(this.Width, 1));
            e.Graphics.DrawLine(new Pen(Color.FromArgb(110, 191, 228)), new Point(0, 2), new Point(this.Width, 2));
            e.Graphics.DrawLine(new Pen(Color.FromArgb(69, 173, 220)), new Point(0, 3), new Point(this.Width, 3));
            e.Graphics.DrawLine(new Pen(Color.FromArgb(101, 187, 227)), new Point(0, 64), new Point(this.Width, 64));
            e.Graphics.DrawLine(new Pen(Color.FromArgb(242, 249, 253)), new Point(0, 65), new Point(this.Width, 65));
            switch (_buttonstyle)
            {
                case ShopMessageBoxButton.OKCancel:
                    // The divider at x 179 to 180, y 86 to 102, sits in the gap between OK (ending
                    // at 155) and Cancel (starting at 216), where the hidden close label would be;
                    // the one-pixel lines at y 86 shade its top.
                    e.Graphics.DrawLine(new Pen(Color.White), new Point(180, 87), new Point(180, 102));
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(84, 180, 224)), new Point(179, 87), new Point(179, 102));
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(60, 169, 219)), new Point(179, 86), new Point(179, 86));
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(110, 191, 228)), new Point(180, 86), new Point(180, 86));
                    break;
            }
        }

        protected void cancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }

        protected void okBtn_Click(object sender, EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Close returns OK like the OK label, so a caller cannot tell the two apart by
        /// DialogResult; only Cancel returns Cancel.
        /// </summary>
        protected void closeBtn_Click(object sender, EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.OK;
        }
    }
}
