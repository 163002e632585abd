/*
 * A borderless base form that draws its own window chrome: a stepped-corner clip region, three
 * nested border lines and a white title. It also lets the user move the window by dragging the
 * form surface or the title label. OnLoad sets the paint styles, loads the button images at
 * runtime and attaches the close, maximise/restore, minimise and title-drag handlers. Surface
 * dragging takes two steps: OnMouseDown sets isMouseDown, then the next OnMouseMove releases
 * capture and sends a system move command. ShowMaxMin keeps the max/restore images in step with
 * WindowState. SetShowAsControl switches to an embedded mode that hides the close and max buttons
 * and blocks surface dragging.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DorlaTo.Common.Res;
using System.Runtime.InteropServices;

namespace DorlaTo.Common.Controls
{
    /// <summary>
    /// Derived forms inherit the chrome. The designer sets a 657x570 client size, no system border
    /// and a blue background that the white title is drawn on.
    /// </summary>
    public class FrmResBase : Form
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetClassLong(IntPtr hwnd, int nIndex);

        /// <summary>
        /// Both drag paths call this first so the system move loop can take the mouse.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool ReleaseCapture();//声明API函数

        /// <summary>
        /// Used only to post WM_SYSCOMMAND with the move code. The return value is ignored.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);//声明API函数

        private const int CS_DropSHADOW = 0x20000;
        private const int GCL_STYLE = (-26);
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MOVE = 0xF010;
        private const int HTCAPTION = 0x0002;

        /// <summary>
        /// Public so derived forms can reach it. ShowMaxMin swaps its images whenever the window
        /// state changes through this class.
        /// </summary>
        public DorlaTo.Common.Controls.CustomButton.ButtonEx btnMaxMin;
        /// <summary>
        /// The designer keeps this label hidden. If a derived form shows it, pressing it starts a
        /// window move.
        /// </summary>
        public Label lblTitle;

        public DorlaTo.Common.Controls.CustomButton.ButtonEx btnClose;
        /// <summary>
        /// Hidden by the designer. Once shown, clicking it minimises the window.
        /// </summary>
        public DorlaTo.Common.Controls.CustomButton.ButtonEx btnMin;
        /// <summary>
        /// Colour of the outermost border line. BorderColor2 is the middle line and BorderColor3
        /// the inner rounded line.
        /// </summary>
        private Color _borderColor1 = Color.FromArgb(87, 87, 87);

        /// <summary>
        /// Read on every paint. The setter does not invalidate, so a new colour appears only at the
        /// next repaint.
        /// </summary>
        public Color BorderColor1
        {
            get { return _borderColor1; }
            set { _borderColor1 = value; }
        }
        private Color _borderColor2 = Color.FromArgb(180, 178, 179);

        public Color BorderColor2
        {
            get { return _borderColor2; }
            set { _borderColor2 = value; }
        }
        private Color _borderColor3 = Color.FromArgb(207, 230, 246);

        public Color BorderColor3
        {
            get { return _borderColor3; }
            set { _borderColor3 = value; }
        }
        /// <summary>
        /// Only builds the child controls. Images and event handlers wait until OnLoad.
        /// </summary>
        public FrmResBase()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Set by a left press on the form surface and consumed by the next mouse move or by a left
        /// release.
        /// </summary>
        bool isMouseDown = false;
        /// <summary>
        /// False until SetShowAsControl. OnMouseDown reads it to refuse surface drags.
        /// </summary>
        bool ShowAsControl = false;

        /// <summary>
        /// base.OnLoad raises the Load event first, so a derived form's Load handlers run before
        /// the styles, images and click handlers below are in place.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);


            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer makes the form paint
            // itself in one buffered pass. This keeps the per-paint region change from flickering.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw
                | ControlStyles.FixedHeight | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Opaque is off so the BackColor background is still painted under the drawn border.
            this.SetStyle(ControlStyles.Opaque, false);

            // Applies the new style bits to the already-created window handle.
            this.UpdateStyles();
            this.DoubleBuffered = true;
            // Image resources are loaded only at runtime, so the designer shows the buttons
            // without images.
            if (!this.DesignMode)
            {
                InitailImag();
            }

            // Handlers are attached here rather than in the constructor, so the buttons do nothing
            // until the form has loaded.
            btnClose.Click += new EventHandler(btnClose_Click);
            btnMaxMin.Click += new EventHandler(btnMaxMin_Click);
            btnMin.Click+=new EventHandler(BtnMin_Click);
            lblTitle.MouseDown += new MouseEventHandler(lblTitle_MouseDown);

        }

        private void BtnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // Hands the drag to Windows' own move loop. 0xF012 is SC_MOVE (0xF010) | HTCAPTION
            // (0x0002), so the window moves as if its caption were grabbed. ReleaseCapture must
            // run first so the system loop can take the mouse. Unlike the form-surface drag, this
            // path has no maximised or embedded check.
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        /// <summary>
        /// Public, and it ignores both arguments, so other code can call it directly to toggle
        /// between normal and maximised.
        /// </summary>
        public void btnMaxMin_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            // A minimised window matches neither branch. ShowMaxMin still runs to swap the icon
            // and clear the button's selected state.
            ShowMaxMin();
        }
        /// <summary>
        /// Close raises FormClosing, so a derived form can cancel it there.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// base.OnPaint raises the Paint event before the border and title are drawn, so anything a
        /// subscriber draws ends up under them.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Anti-aliasing mainly smooths the arcs of the inner rounded line.
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;

            // The window region is rebuilt from the current size on every paint. ResizeRedraw
            // repaints after each resize, so the clipped outline keeps up with the size.
            this.Region = new Region(CreatePath(Width, Height));
            // Each border layer is a smaller copy of the outline, inset 1 and then 3 pixels, so
            // the three colours form nested lines inside the clip region.
            GraphicsPath path = CreatePath(Width - 1, Height - 2);
            using (Pen pen = new Pen(new SolidBrush(_borderColor1), 2))
            {
                e.Graphics.DrawPath(pen, path);
            }
            path = CreatePath(Width - 3, Height - 4);
            using (Pen pen2 = new Pen(new SolidBrush(_borderColor2), 2))
            {
                e.Graphics.DrawPath(pen2, path);
                // The innermost line is a true rounded rectangle inset 2 pixels. For a 657x570
                // client area it spans 652x563.
                Rectangle temp = new Rectangle(2, 2, Width - 5, Height - 7);
                // With temp at (2, 2, 652, 563), Right is 654, so the top edge runs at y=1 from
                // x=2 to x=643 before the first arc.
                path = GetRoundedRectPath(temp, 11);
                using (Pen pen3 = new Pen(new SolidBrush(_borderColor3), 1))
                {
                    e.Graphics.DrawPath(pen3, path);
                }
                //绘制左上角的线段
                e.Graphics.DrawLine(pen2, 0, 1, 6, 1);
            }





            {
                // The size is given in pixels, so the title does not scale with the form's font or
                // DPI.
                Font font = new Font("宋体", 14, FontStyle.Bold, GraphicsUnit.Pixel);
                // The title is painted here at (10, 7). The designer keeps lblTitle hidden, so
                // changing Text is what updates the visible caption.
                e.Graphics.DrawString(this.Text, font, Brushes.White, new PointF(10, 7));
            }

        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Entered only after a left press that OnMouseDown accepted. Any later move starts the
            // system move loop.
            if (isMouseDown)
            {
                ReleaseCapture();
                // Same move hand-off as the title label. The flag is cleared here because the
                // system move loop takes the mouse-up, so OnMouseUp may never see it.
                SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
                isMouseDown = false;
            }


        }

        /// <summary>
        /// base.OnMouseDown is not called, so handlers attached to this form's MouseDown event are
        /// not raised.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A maximised or embedded window must not be dragged, so the press is ignored and the
            // drag flag stays false.
            if (this.WindowState == FormWindowState.Maximized)
            {
                return;
            }
            if (ShowAsControl)
            {
                return;
            }
            // Right and middle presses never arm a drag.
            if (e.Button == MouseButtons.Left)
            {
                // The drag starts on the first move after a left press, not on the press itself,
                // so a click without movement never enters the move loop.
                isMouseDown = true;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Clears the flag when the button is released without movement, so a later move does
            // not start a drag.
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }



        /// <summary>
        /// Builds a polygon with 5-pixel stepped corners made of 1–2 pixel stairs. Width and height
        /// must be at least 10, or the edge points cross. For example, at width 657 the top edge
        /// runs from x=5 to x=652.
        /// </summary>
        private static GraphicsPath CreatePath(int width, int height)
        {
            List<Point> paths = new List<Point>();
            // Points run clockwise from the left edge at y=5. Each corner climbs in steps of one
            // or two pixels until it reaches the edge 5 pixels in.
            paths.Add(new Point(0, 5));
            paths.Add(new Point(1, 5));
            paths.Add(new Point(1, 3));
            paths.Add(new Point(2, 3));
            paths.Add(new Point(2, 2));
            paths.Add(new Point(3, 2));
            paths.Add(new Point(3, 1));
            paths.Add(new Point(5, 1));
            paths.Add(new Point(5, 0));

            // Top-right corner. At width 657 this descends from (652, 0) to (657, 5).
            paths.Add(new Point(width - 5, 0));
            paths.Add(new Point(width - 5, 1));
            paths.Add(new Point(width - 3, 1));
            paths.Add(new Point(width - 3, 2));
            paths.Add(new Point(width - 2, 2));
            paths.Add(new Point(width - 2, 3));
            paths.Add(new Point(width - 1, 3));
            paths.Add(new Point(width - 1, 5));
            paths.Add(new Point(width, 5));

            // Bottom-right corner. At height 570 the right edge ends at y=565 and the bottom edge
            // starts at x=652.
            paths.Add(new Point(width, height - 5));
            paths.Add(new Point(width - 1, height - 5));
            paths.Add(new Point(width - 1, height - 3));
            paths.Add(new Point(width - 2, height - 3));
            paths.Add(new Point(width - 2, height - 2));
            paths.Add(new Point(width - 3, height - 2));
            paths.Add(new Point(width - 3, height - 1));
            paths.Add(new Point(width - 5, height - 1));
            paths.Add(new Point(width - 5, height));

            // Bottom-left corner, mirroring the top-left steps upward back to (0, height-5).
            paths.Add(new Point(5, height));
            paths.Add(new Point(5, height - 1));
            paths.Add(new Point(3, height - 1));
            paths.Add(new Point(3, height - 2));
            paths.Add(new Point(2, height - 2));
            paths.Add(new Point(2, height - 3));
            paths.Add(new Point(1, height - 3));
            paths.Add(new Point(1, height - 5));
            paths.Add(new Point(0, height - 5));

            Point[] ps = paths.ToArray();

            GraphicsPath path = new GraphicsPath();
            // AddPolygon closes the figure, joining the last point (0, height-5) back to (0, 5) as
            // the left edge.
            path.AddPolygon(ps);
            return path;
        }

        /// <summary>
        /// radius is used as the arc's bounding-box size, so the visible corner radius is half of
        /// it. The top and left edges sit one pixel outside rect.
        /// </summary>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // GraphicsPath links each new line or arc to the end of the previous segment, so any
            // gap between an arc end and the next line start is bridged by a straight segment.
            GraphicsPath path = new GraphicsPath();

            path.AddLine(rect.Left, rect.Top - 1, rect.Right - radius, rect.Top - 1);
            path.AddArc(rect.Right - radius, rect.Top - 1, radius, radius, 270F, 90F);

            // The right edge sits exactly on rect.Right, while the left edge below sits at Left-1.
            path.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom - radius);
            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0F, 90F);

            path.AddLine(rect.Right - radius, rect.Bottom, rect.Left + radius, rect.Bottom);
            // The left-hand arcs start at Left-1 so they meet the left edge drawn one pixel
            // outside rect.
            path.AddArc(rect.Left - 1, rect.Bottom - radius, radius, radius, 90F, 90F);

            path.AddLine(rect.Left - 1, rect.Top + radius, rect.Left - 1, rect.Bottom - radius);
            path.AddArc(rect.Left - 1, rect.Top - 1, radius, radius, 180F, 90F);
            return path;
        }

        /// <summary>
        /// Clears the button text so only images show. Close gets fixed images, and the max/restore
        /// button is set from the current state.
        /// </summary>
        private void InitailImag()
        {
            btnMaxMin.Text = "";
            btnClose.Text = "";
            btnClose.NormalImage = ImageResource.resshowdlg_close_up;
            btnClose.HoverImage = ImageResource.resshowdlg_close_over;
            btnClose.DownImage = ImageResource.resshowdlg_close_down;

            // Picks the initial max/restore images from WindowState at load time.
            ShowMaxMin();
        }

        /// <summary>
        /// Normal shows the maximise images and Maximized shows the restore (mini) images. A
        /// minimised window matches neither branch and keeps whatever images were set last.
        /// </summary>
        private void ShowMaxMin()
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                btnMaxMin.NormalImage = ImageResource.resshowdlg_max_up;
                btnMaxMin.HoverImage = ImageResource.resshowdlg_max_over;
                btnMaxMin.DownImage = ImageResource.resshowdlg_max_down;
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
                btnMaxMin.NormalImage = ImageResource.resshowdlg_mini_up;
                btnMaxMin.HoverImage = ImageResource.resshowdlg_mini_over;
                btnMaxMin.DownImage = ImageResource.resshowdlg_mini_down;
            }
            // Runs in every state, so the button never stays drawn as selected after a toggle.
            btnMaxMin.Selected = false;
        }

        /// <summary>
        /// Changes only visibility. The click handler stays attached.
        /// </summary>
        public void SetbtnMaxMinVisible(bool value)
        {
            this.btnMaxMin.Visible = value;
        }

        /// <summary>
        /// Embedding is one-way: nothing resets ShowAsControl, and from then on dragging the form
        /// surface is disabled.
        /// </summary>
        public void SetShowAsControl()
        {
            // Hiding the buttons leaves their handlers attached, so code that calls them still
            // works.
            this.btnClose.Visible = false;
            this.btnMaxMin.Visible = false;
            this.ShowAsControl = true;
        }

        /// <summary>
        /// Stays null unless designer-managed components are added. Dispose checks for null before
        /// disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer components only when called from Dispose(), not from the finaliser,
        /// and then lets Form release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnMaxMin = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnClose = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnMin = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(283, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(70, 14);
            this.lblTitle.TabIndex = 9;
            this.lblTitle.Text = "但是dsd酸";
            this.lblTitle.Visible = false;
            // 
            // btnMaxMin
            // 
            this.btnMaxMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMaxMin.BackColor = System.Drawing.Color.Transparent;
            this.btnMaxMin.DownBackColor = System.Drawing.Color.White;
            this.btnMaxMin.DownFontColor = System.Drawing.Color.Black;
            this.btnMaxMin.DownImage = null;
            this.btnMaxMin.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMaxMin.FlatAppearance.BorderSize = 0;
            this.btnMaxMin.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnMaxMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMaxMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMaxMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMaxMin.ForeColor = System.Drawing.Color.Black;
            this.btnMaxMin.HandleEvent = true;
            this.btnMaxMin.HoverFontColor = System.Drawing.Color.Black;
            this.btnMaxMin.HoverImage = null;
            this.btnMaxMin.IsDefault1 = false;
            this.btnMaxMin.Location = new System.Drawing.Point(588, 10);
            this.btnMaxMin.Mode = false;
            this.btnMaxMin.Name = "btnMaxMin";
            this.btnMaxMin.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnMaxMin.NormalFontColor = System.Drawing.Color.Black;
            this.btnMaxMin.NormalImage = null;
            this.btnMaxMin.Selected = false;
            this.btnMaxMin.SelectedFontColor = System.Drawing.Color.Black;
            this.btnMaxMin.SelectedImage = null;
            this.btnMaxMin.Size = new System.Drawing.Size(15, 15);
            this.btnMaxMin.TabIndex = 1;
            this.btnMaxMin.UseVisualStyleBackColor = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DownBackColor = System.Drawing.Color.White;
            this.btnClose.DownFontColor = System.Drawing.Color.Black;
            this.btnClose.DownImage = null;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.HandleEvent = true;
            this.btnClose.HoverFontColor = System.Drawing.Color.Black;
            this.btnClose.HoverImage = null;
            this.btnClose.IsDefault1 = false;
            this.btnClose.Location = new System.Drawing.Point(619, 10);
            this.btnClose.Mode = false;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnClose.NormalFontColor = System.Drawing.Color.Black;
            this.btnClose.NormalImage = null;
            this.btnClose.Selected = false;
            this.btnClose.SelectedFontColor = System.Drawing.Color.Black;
            this.btnClose.SelectedImage = null;
            this.btnClose.Size = new System.Drawing.Size(15, 15);
            this.btnClose.TabIndex = 0;
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // btnMin
            // 
            this.btnMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMin.BackColor = System.Drawing.Color.Transparent;
            this.btnMin.DownBackColor = System.Drawing.Color.White;
            this.btnMin.DownFontColor = System.Drawing.Color.Black;
            this.btnMin.DownImage = null;
            this.btnMin.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMin.FlatAppearance.BorderSize = 0;
            this.btnMin.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMin.ForeColor = System.Drawing.Color.Black;
            this.btnMin.HandleEvent = true;
            this.btnMin.HoverFontColor = System.Drawing.Color.Black;
            this.btnMin.HoverImage = null;
            this.btnMin.IsDefault1 = false;
            this.btnMin.Location = new System.Drawing.Point(552, 10);
            this.btnMin.Mode = false;
            this.btnMin.Name = "btnMin";
            this.btnMin.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnMin.NormalFontColor = System.Drawing.Color.Black;
            this.btnMin.NormalImage = null;
            this.btnMin.Selected = false;
            this.btnMin.SelectedFontColor = System.Drawing.Color.Black;
            this.btnMin.SelectedImage = null;
            this.btnMin.Size = new System.Drawing.Size(15, 15);
            this.btnMin.TabIndex = 10;
            this.btnMin.UseVisualStyleBackColor = false;
            this.btnMin.Visible = false;
            // 
            // FrmResBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(159)))), ((int)(((byte)(219)))));
            this.ClientSize = new System.Drawing.Size(657, 570);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnMaxMin);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmResBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmResBase";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
