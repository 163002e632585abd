/*
 * Provides a borderless dialog form with a hand-drawn title band and frame. InitializeComponent
 * places the title icon, splitter and close picture, and OnLoad supplies default resource images.
 * The close picture swaps images on hover and press and closes the form with Cancel. Mouse
 * handlers on the form drag it by its top TitleHeight pixels. OnPaint draws the band colour, the
 * title text and the outline, and the Text and TopColor setters repaint only that band.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DorlaTo.Common.Res;

namespace DorlaTo.Common.Controls
{
    /// <summary>
    /// 无边框的提示对话框基类：上部为标题栏(图标 pctIco、标题、关闭按钮 pbxClose、分隔线 pspliter)，
    /// 按住标题栏可拖动窗体，点关闭按钮以 Cancel 关闭。
    /// </summary>
    public class FrmBaseBigMsgDlg : Form
    {
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        /// <summary>标题栏高度</summary>
        public const int TitleHeight = 44;

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        protected PictureBox pbxClose;
        protected PictureBox pspliter;
        protected PictureBox pctIco;
        protected Button btnIco;

        public FrmBaseBigMsgDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lays out a 396 × 212 client area with AutoScaleMode None, so the fixed pixel positions
        /// do not scale. The splitter and close picture are anchored top-right so they follow width
        /// changes.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbxClose = new PictureBox();
            this.pspliter = new PictureBox();
            this.pctIco = new PictureBox();
            this.btnIco = new Button();
            ((ISupportInitialize)(this.pbxClose)).BeginInit();
            ((ISupportInitialize)(this.pspliter)).BeginInit();
            ((ISupportInitialize)(this.pctIco)).BeginInit();
            this.SuspendLayout();
            // pbxClose
            this.pbxClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pbxClose.BackColor = Color.Transparent;
            this.pbxClose.Cursor = Cursors.Hand;
            this.pbxClose.Location = new Point(360, 12);
            this.pbxClose.Name = "pbxClose";
            this.pbxClose.Size = new Size(20, 20);
            this.pbxClose.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbxClose.TabStop = false;
            this.pbxClose.Click += new EventHandler(this.pbxClose_Click);
            this.pbxClose.MouseEnter += new EventHandler(this.pbxClose_MouseEnter);
            this.pbxClose.MouseLeave += new EventHandler(this.pbxClose_MouseLeave);
            this.pbxClose.MouseDown += new MouseEventHandler(this.pbxClose_MouseDown);
            // pspliter
            this.pspliter.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pspliter.BackColor = Color.Transparent;
            this.pspliter.Location = new Point(347, 0);
            this.pspliter.Name = "pspliter";
            this.pspliter.Size = new Size(2, TitleHeight);
            this.pspliter.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pspliter.TabStop = false;
            // pctIco
            this.pctIco.BackColor = Color.Transparent;
            this.pctIco.Location = new Point(10, 10);
            this.pctIco.Name = "pctIco";
            this.pctIco.Size = new Size(24, 24);
            this.pctIco.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pctIco.TabStop = false;
            // btnIco
            this.btnIco.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnIco.BackColor = Color.Transparent;
            this.btnIco.FlatStyle = FlatStyle.Flat;
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.Location = new Point(340, 8);
            this.btnIco.Name = "btnIco";
            this.btnIco.Size = new Size(0, 0);
            this.btnIco.TabStop = false;
            this.btnIco.Visible = false;
            // FrmBaseBigMsgDlg
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(396, 212);
            this.Controls.Add(this.btnIco);
            this.Controls.Add(this.pctIco);
            this.Controls.Add(this.pspliter);
            this.Controls.Add(this.pbxClose);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmBaseBigMsgDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)(this.pbxClose)).EndInit();
            ((ISupportInitialize)(this.pspliter)).EndInit();
            ((ISupportInitialize)(this.pctIco)).EndInit();
            this.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                // Images already given, for example by a derived form, are kept, and no resources
                // are loaded in the designer.
                if (pbxClose.Image == null)
                    pbxClose.Image = ImageResource.massageBigDlg_close_up;
                if (pspliter.Image == null)
                    pspliter.Image = ImageResource.massageBigDlg_line;
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Ends the dialog: closes it, as FrmBaseMinMaxClose.StartAnimate does.
        /// </summary>
        public void StartAnimate()
        {
            Close();
        }

        protected virtual void pbxClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void pbxClose_MouseEnter(object sender, EventArgs e)
        {
            pbxClose.Image = ImageResource.massageBigDlg_close_over;
        }

        private void pbxClose_MouseLeave(object sender, EventArgs e)
        {
            pbxClose.Image = ImageResource.massageBigDlg_close_up;
        }

        private void pbxClose_MouseDown(object sender, MouseEventArgs e)
        {
            pbxClose.Image = ImageResource.massageBigDlg_close_down;
        }

        #region 拖动窗体
        private Point _dragStart;
        private bool _dragging;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only presses on the form's own surface reach here; a press on a child control such
            // as the close picture does not start a drag.
            if (e.Button == MouseButtons.Left && e.Y < TitleHeight)
            {
                _dragging = true;
                _dragStart = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragging)
                this.Location = new Point(this.Left + e.X - _dragStart.X, this.Top + e.Y - _dragStart.Y);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragging = false;
        }
        #endregion

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate(new Rectangle(0, 0, Width, TitleHeight));
        }

        private Color _topColor = Color.Empty;

        /// <summary>
        /// Background of the title band (the top TitleHeight pixels); unset, the form's BackColor shows.
        /// </summary>
        public Color TopColor
        {
            // Returns BackColor when unset, but OnPaint fills the band only when a colour has been
            // set explicitly.
            get { return _topColor == Color.Empty ? BackColor : _topColor; }
            set { _topColor = value; Invalidate(new Rectangle(0, 0, Width, TitleHeight)); }
        }

        /// <summary>
        /// 绘制标题栏文字和窗体边框
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (_topColor != Color.Empty)
                using (Brush b = new SolidBrush(_topColor))
                    g.FillRectangle(b, 0, 0, Width, TitleHeight);
            // With the icon at x 10 and 24 wide, text starts at 34 + 6 = 40. On a 396-wide form it
            // gets 396 − 40 − 60 = 296 px and ends at 336, left of the splitter at 347 and the
            // close picture at 360.
            int left = pctIco.Visible && pctIco.Image != null ? pctIco.Right + 6 : 12;
            Rectangle title = new Rectangle(left, 0, Math.Max(0, Width - left - 60), TitleHeight);
            TextRenderer.DrawText(g, Text, Font, title, Color.FromArgb(66, 66, 66),
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            using (Pen p = new Pen(Color.FromArgb(210, 210, 210)))
            {
                // The separator under the band and the outline are drawn last, over the band fill.
                g.DrawLine(p, 0, TitleHeight, Width, TitleHeight);
                g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
