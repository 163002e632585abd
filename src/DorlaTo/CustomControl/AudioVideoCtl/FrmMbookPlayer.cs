/*
 * A borderless window that shows a web page in an embedded WebBrowser, inside a skinned frame of
 * corner boxes and edge panels, with its own minimize and close buttons. Callers get the one
 * shared window through Instance and call LoadUrl to navigate it. Each resize rebuilds a rounded
 * window region from the current size. Closing disposes the form, clears the shared field and
 * trims the process working set, so the next Instance access builds a fresh window. A mouse-down
 * handler starts a system move, so the window can be dragged without a caption bar.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DorlaTo.Common.Extension;
namespace DorlaTo.CustomControl.AudioVideoCtl
{
    /// <summary>
    /// Singleton borderless window that hosts a WebBrowser. Its frame is built from 59x59 corner
    /// boxes and anchored edge panels, which stretch when the window resizes.
    /// </summary>
    public class FrmMbookPlayer : Form
    {
        /// <summary>
        /// 274 is 0x112.
        /// </summary>
        private const int WM_SYSCOMMAND = 274;
        /// <summary>
        /// Added to HTCAPTION and sent as the wParam of WM_SYSCOMMAND in pnltitle_MouseDown.
        /// </summary>
        private const int SC_MOVE = 0xF010;
        private const int HTCAPTION = 0x0002;
        #region 变量/构造函数
        /// <summary>
        /// 公共静态变量Instance，获取FrmMbookPlayer的单例实例。
        /// </summary>
        public static FrmMbookPlayer Instance
        {
            get
            {
                // Created on first access, and again after closing or DisposeInstance has cleared
                // the field.
                if (_Instance == null)
                {
                    _Instance = new FrmMbookPlayer();
                }
                return _Instance;
            }
        }
        /// <summary>
        /// 清除instance
        /// </summary>
        public static void DisposeInstance()
        {
            // Only drops the reference. The form itself is neither closed nor disposed here.
            _Instance = null;
        }
        /// <summary>
        /// Backing field for Instance: null before first use, after closing, and after
        /// DisposeInstance.
        /// </summary>
        private static FrmMbookPlayer _Instance = null;
        /// <summary>
        /// Stays null unless assigned elsewhere, and Dispose(bool) only disposes it when it is
        /// non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Private, so Instance is the only way to get the form.
        /// </summary>
        private FrmMbookPlayer()
        {
            // Must run before InitImage, because it creates the boxes, panels and buttons that
            // InitImage skins.
            InitializeComponent();
            InitImage();
            this.Text = "多媒体书";
            // Turns the resource bitmap into an icon through its native icon handle.
            this.Icon = System.Drawing.Icon.FromHandle(DorlaTo.Common.Res.ImageResource.core_setup_logo.GetHicon());
            // These handlers are wired here, not in InitializeComponent, so only FormClosing is
            // hooked by the designer code.
            this.pboxClose.Click += new EventHandler(pboxClose_Click);
            this.pboxmin.Click += new EventHandler(pboxmin_Click);
            this.pboxmin.MouseEnter += new EventHandler(pboxmin_MouseEnter);
            this.pboxClose.MouseEnter += new EventHandler(pboxClose_MouseEnter);
        }

        /// <summary>
        /// Each button clears its own Selected flag as the cursor enters it; pboxmin_MouseEnter
        /// does the same for the minimize button.
        /// </summary>
        void pboxClose_MouseEnter(object sender, EventArgs e)
        {
            pboxClose.Selected = false;
        }

        void pboxmin_MouseEnter(object sender, EventArgs e)
        {
            pboxmin.Selected = false;
        }

        void pboxmin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Close raises FormClosing, which disposes the form and resets the shared instance.
        /// </summary>
        void pboxClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Navigate starts loading and returns before the page has finished, so the page may still
        /// be loading when the call returns.
        /// </summary>
        public void LoadUrl(string url, string title)
        {
            webBrowser1.Navigate(url);
        }

        /// <summary>
        /// Declared for FrmVKOplayer_FormClosing, which passes -1 for both sizes.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int SetProcessWorkingSetSize(IntPtr process,
int minSize, int maxSize);

        /// <summary>
        /// ReleaseCapture and SendMessage below are only used together in pnltitle_MouseDown.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        private static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        #endregion

        #region 事件
        private void pnltitle_MouseDown(object sender, MouseEventArgs e)
        {
            // The control under the cursor holds mouse capture after MouseDown. Capture must be
            // released first, or the system move loop never gets the drag.
            ReleaseCapture();
            // Asks the window to start a system move as if its caption were dragged, so this
            // borderless form can be moved from the title panel. The wParam is SC_MOVE + HTCAPTION
            // = 0xF010 + 2 = 0xF012.
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        /// <summary>
        /// The order is dispose, clear the field, collect, then trim the working set, so the closed
        /// window's memory is released before the trim.
        /// </summary>
        private void FrmVKOplayer_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Dispose();
            // Clearing the field makes the next Instance access build a new window instead of
            // returning this disposed one.
            _Instance = null;
            UnRegisterEvents();
            GC.Collect();
            // Passing -1 for both sizes asks Windows to trim the process working set. The
            // collection just before it lets freed managed memory leave the working set too.
            SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
        }
        #endregion

        #region 方法
        private void UnRegisterEvents()
        {
        }
        /// <summary>
        /// SetImage comes from DorlaTo.Common.Extension and takes a property selector plus an
        /// image. Corner boxes get Image, while edges and the tool panel get BackgroundImage. Each
        /// button gets the "down" picture for its Hover and Down states and the "up" picture for
        /// its Normal and Selected states.
        /// </summary>
        private void InitImage()
        {
            this.SetImage<FrmMbookPlayer>(t => t.BackgroundImage, DorlaTo.Common.Res.ImageResource.bookshelf_Mbook_pic_bg);
            this.pboxbottom.SetImage(t => t.BackgroundImage, DorlaTo.Common.Res.ImageResource.bookshelf_Mbook_bottombg);
            this.pboxleft.SetImage(t => t.BackgroundImage, DorlaTo.Common.Res.ImageResource.bookshelf_Mbook_leftbg);
            this.pboxleftbottom.SetImage(t => t.Image, DorlaTo.Common.Res.ImageResource.bookshelf_Mbook_leftbottom);
            this.pboxlefttop.SetImage(t => t.Image, DorlaTo.Common.Res.ImageResource.bookshelf_Mbook_lefttop);
            this.pboxrighttop.SetImage(t => t.Image, DorlaTo.Common.Res.ImageResource.bookshelf_Mbook_rigthtop);
            this.pboxrigth.SetImage(t => t.BackgroundImage, DorlaTo.Common.Res.ImageResource.bookshelf_Mbook_rightbg);
            this.pboxrigthbottom.SetImage(t => t.Image, DorlaTo.Common.Res.ImageResource.bookshelf_Mbook_rightbottom);
            this.pboxtop.SetImage(t => t.BackgroundImage, DorlaTo.Common.Res.ImageResource.bookshelf_Mbook_topbg);
            this.pnlTool.SetImage(t => t.BackgroundImage, DorlaTo.Common.Res.ImageResource.bookshelf_Mbook_close_button_background);

            this.pboxmin.SetImage(t => t.HoverImage, DorlaTo.Common.Res.ImageResource.bookshelf_Mbook_minbutton_down);
            this.pboxmin.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.bookshelf_Mbook_minbutton_up);
            this.pboxmin.SetImage(t => t.DownImage, DorlaTo.Common.Res.ImageResource.bookshelf_Mbook_minbutton_down);
            this.pboxmin.SetImage(t => t.SelectedImage, DorlaTo.Common.Res.ImageResource.bookshelf_Mbook_minbutton_up);

            this.pboxClose.SetImage(t => t.HoverImage, DorlaTo.Common.Res.ImageResource.bookshelf_Mbook_close_button_down);
            this.pboxClose.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.bookshelf_Mbook_close_button_up);
            this.pboxClose.SetImage(t => t.DownImage, DorlaTo.Common.Res.ImageResource.bookshelf_Mbook_close_button_down);
            this.pboxClose.SetImage(t => t.SelectedImage, DorlaTo.Common.Res.ImageResource.bookshelf_Mbook_close_button_up);
        }

        /// <summary>
        /// Mirrors InitImage by setting each skinned control property to null.
        /// </summary>
        private void DisposeImage()
        {
            this.pboxbottom.SetImage(t => t.BackgroundImage, null);
            this.pboxleft.SetImage(t => t.BackgroundImage, null);
            this.pboxleftbottom.SetImage(t => t.Image, null);
            this.pboxlefttop.SetImage(t => t.Image, null);
            this.pboxrighttop.SetImage(t => t.Image, null);
            this.pboxrigth.SetImage(t => t.BackgroundImage, null);
            this.pboxrigthbottom.SetImage(t => t.Image, null);
            this.pboxtop.SetImage(t => t.BackgroundImage, null);
            this.pnlTool.SetImage(t => t.BackgroundImage, null);

            this.pboxmin.SetImage(t => t.HoverImage, null);
            this.pboxmin.SetImage(t => t.NormalImage, null);
            this.pboxmin.SetImage(t => t.DownImage, null);
            this.pboxmin.SetImage(t => t.SelectedImage, null);

            this.pboxClose.SetImage(t => t.HoverImage, null);
            this.pboxClose.SetImage(t => t.NormalImage, null);
            this.pboxClose.SetImage(t => t.DownImage, null);
            this.pboxClose.SetImage(t => t.SelectedImage, null);
        }
        /// <summary>
        /// Applied only at run time and only when the OS major version is above 5. With
        /// WS_EX_COMPOSITED, Windows paints the whole window and its children together, which cuts
        /// flicker across the many overlapping frame pieces.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (!DesignMode)
                    if (Environment.OSVersion.Version.Major > 5)
                        cp.ExStyle |= 0x02000000;     // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        public void SetWindowRegion()
        {
            GraphicsPath FormPath = new GraphicsPath();
            // For this borderless form, Width and Height equal the client size, so the path covers
            // the whole window.
            Rectangle rect = new Rectangle(0, 0, Width, Height);

            // The value is used as the arc box side, so each corner has a radius of about 54. For
            // an 806x570 form, the right arcs start at x=697 and the bottom arcs at y=461.
            FormPath = GetRoundedRectPath(rect, 109);
            // Outside the region the window is neither drawn nor hit-tested, so the cut corners
            // show what lies beneath and ignore clicks.
            this.Region = new System.Drawing.Region(FormPath);
        }
        /// <summary>
        /// 获取圆角矩形路径
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // The parameter is taken as the diameter, not the radius, of each corner arc.
            int diameter = radius;
            // The arc box starts at the top-left corner and is moved around the corners in
            // clockwise order.
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();

            // 圆角（左上）
            path.AddArc(arcRect, 180, 90);

            // 圆角（右上）
            arcRect.X = rect.Right - diameter;
            // For an 806-wide form with diameter 109, the box moves to x = 806 - 109 = 697. AddArc
            // also joins each new arc to the end of the previous one with a straight line, which
            // gives the top, right and bottom edges.
            path.AddArc(arcRect, 270, 90);

            // 圆角（右下）
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            // 圆角（左下）
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            // Only the four arcs are added. Closing the figure draws the straight left edge and
            // joins the path back to its start.
            path.CloseFigure();
            // The caller gets a new path; SetWindowRegion builds a Region from it.
            return path;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            int Width = Screen.PrimaryScreen.Bounds.Width;
            // Without this bound, a borderless maximized form covers the taskbar. Limiting it to
            // the primary working area keeps the taskbar visible.
            MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }

            // The region is rebuilt on every resize so the rounded clip follows the new size.
            this.Region = null;
            // The region comes from the size the form has after base.OnResize.
            SetWindowRegion();
        }
        #endregion
        #region 生成代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, that is, on an explicit Dispose
            // rather than finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pboxlefttop = new System.Windows.Forms.PictureBox();
            this.pboxrighttop = new System.Windows.Forms.PictureBox();
            this.pboxleftbottom = new System.Windows.Forms.PictureBox();
            this.pboxrigthbottom = new System.Windows.Forms.PictureBox();
            this.pboxleft = new System.Windows.Forms.Panel();
            this.pboxrigth = new System.Windows.Forms.Panel();
            this.pboxtop = new System.Windows.Forms.Panel();
            this.pboxbottom = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlTool = new System.Windows.Forms.Panel();
            this.pboxClose = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.pboxmin = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.pboxlefttop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxrighttop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxleftbottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxrigthbottom)).BeginInit();
            this.pboxbottom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxmin)).BeginInit();
            this.SuspendLayout();
            // 
            // pboxlefttop
            // 
            this.pboxlefttop.BackColor = System.Drawing.Color.Transparent;
            this.pboxlefttop.Location = new System.Drawing.Point(2, 1);
            this.pboxlefttop.Name = "pboxlefttop";
            this.pboxlefttop.Size = new System.Drawing.Size(59, 59);
            this.pboxlefttop.TabIndex = 10;
            this.pboxlefttop.TabStop = false;
            // 
            // pboxrighttop
            // 
            this.pboxrighttop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxrighttop.BackColor = System.Drawing.Color.Transparent;
            this.pboxrighttop.Location = new System.Drawing.Point(746, 1);
            this.pboxrighttop.Name = "pboxrighttop";
            this.pboxrighttop.Size = new System.Drawing.Size(59, 59);
            this.pboxrighttop.TabIndex = 11;
            this.pboxrighttop.TabStop = false;
            // 
            // pboxleftbottom
            // 
            this.pboxleftbottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pboxleftbottom.BackColor = System.Drawing.Color.Transparent;
            this.pboxleftbottom.Location = new System.Drawing.Point(2, 511);
            this.pboxleftbottom.Name = "pboxleftbottom";
            this.pboxleftbottom.Size = new System.Drawing.Size(59, 59);
            this.pboxleftbottom.TabIndex = 12;
            this.pboxleftbottom.TabStop = false;
            // 
            // pboxrigthbottom
            // 
            this.pboxrigthbottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxrigthbottom.BackColor = System.Drawing.Color.Transparent;
            this.pboxrigthbottom.Location = new System.Drawing.Point(746, 511);
            this.pboxrigthbottom.Name = "pboxrigthbottom";
            this.pboxrigthbottom.Size = new System.Drawing.Size(59, 59);
            this.pboxrigthbottom.TabIndex = 13;
            this.pboxrigthbottom.TabStop = false;
            // 
            // pboxleft
            // 
            this.pboxleft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pboxleft.BackColor = System.Drawing.Color.Transparent;
            this.pboxleft.Location = new System.Drawing.Point(2, 60);
            this.pboxleft.Name = "pboxleft";
            this.pboxleft.Size = new System.Drawing.Size(59, 451);
            this.pboxleft.TabIndex = 14;
            // 
            // pboxrigth
            // 
            this.pboxrigth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxrigth.BackColor = System.Drawing.Color.Transparent;
            this.pboxrigth.Location = new System.Drawing.Point(746, 60);
            this.pboxrigth.Name = "pboxrigth";
            this.pboxrigth.Size = new System.Drawing.Size(59, 451);
            this.pboxrigth.TabIndex = 15;
            // 
            // pboxtop
            // 
            this.pboxtop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxtop.BackColor = System.Drawing.Color.Transparent;
            this.pboxtop.Location = new System.Drawing.Point(61, 1);
            this.pboxtop.Name = "pboxtop";
            this.pboxtop.Size = new System.Drawing.Size(685, 59);
            this.pboxtop.TabIndex = 16;
            // 
            // pboxbottom
            // 
            this.pboxbottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxbottom.BackColor = System.Drawing.Color.Transparent;
            this.pboxbottom.Controls.Add(this.pnlTool);
            this.pboxbottom.Location = new System.Drawing.Point(61, 511);
            this.pboxbottom.Name = "pboxbottom";
            this.pboxbottom.Size = new System.Drawing.Size(685, 59);
            this.pboxbottom.TabIndex = 17;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.webBrowser1);
            this.panel1.Location = new System.Drawing.Point(34, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(738, 448);
            this.panel1.TabIndex = 18;
            // 
            // pnlTool
            // 
            this.pnlTool.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTool.Controls.Add(this.pboxClose);
            this.pnlTool.Controls.Add(this.pboxmin);
            this.pnlTool.Location = new System.Drawing.Point(581, 9);
            this.pnlTool.Name = "pnlTool";
            this.pnlTool.Size = new System.Drawing.Size(106, 54);
            this.pnlTool.TabIndex = 0;
            // 
            // pboxClose
            // 
            this.pboxClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pboxClose.DisenabledImage = null;
            this.pboxClose.DownImage = null;
            this.pboxClose.HoverImage = null;
            this.pboxClose.Location = new System.Drawing.Point(62, 13);
            this.pboxClose.Mode = false;
            this.pboxClose.Name = "pboxClose";
            this.pboxClose.NormalImage = null;
            this.pboxClose.Selected = false;
            this.pboxClose.SelectedImage = null;
            this.pboxClose.Size = new System.Drawing.Size(30, 30);
            this.pboxClose.TabIndex = 1;
            this.pboxClose.TabStop = false;
            // 
            // pboxmin
            // 
            this.pboxmin.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pboxmin.DisenabledImage = null;
            this.pboxmin.DownImage = null;
            this.pboxmin.HoverImage = null;
            this.pboxmin.Location = new System.Drawing.Point(15, 13);
            this.pboxmin.Mode = false;
            this.pboxmin.Name = "pboxmin";
            this.pboxmin.NormalImage = null;
            this.pboxmin.Selected = false;
            this.pboxmin.SelectedImage = null;
            this.pboxmin.Size = new System.Drawing.Size(30, 30);
            this.pboxmin.TabIndex = 0;
            this.pboxmin.TabStop = false;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Size = new System.Drawing.Size(738, 448);
            this.webBrowser1.TabIndex = 0;
            // 
            // FrmMbookPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 570);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pboxbottom);
            this.Controls.Add(this.pboxtop);
            this.Controls.Add(this.pboxrigth);
            this.Controls.Add(this.pboxleft);
            this.Controls.Add(this.pboxrigthbottom);
            this.Controls.Add(this.pboxleftbottom);
            this.Controls.Add(this.pboxrighttop);
            this.Controls.Add(this.pboxlefttop);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMbookPlayer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmVKOplayer_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pboxlefttop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxrighttop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxleftbottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxrigthbottom)).EndInit();
            this.pboxbottom.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlTool.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pboxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxmin)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Docked to fill panel1, so the page area grows and shrinks with the window.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowser1;
        /// <summary>
        /// The 59x59 corner boxes are anchored to their own corners. At a client size of 806x570,
        /// the right corners sit at x = 746 and the bottom corners at y = 511.
        /// </summary>
        private System.Windows.Forms.PictureBox pboxlefttop;
        private System.Windows.Forms.PictureBox pboxrighttop;
        private System.Windows.Forms.PictureBox pboxleftbottom;
        private System.Windows.Forms.PictureBox pboxrigthbottom;
        /// <summary>
        /// The edge panels sit between the corners and are anchored to three sides. The left and
        /// right panels stretch in height, and the top and bottom panels stretch in width, as the
        /// window resizes.
        /// </summary>
        private System.Windows.Forms.Panel pboxleft;
        private System.Windows.Forms.Panel pboxrigth;
        private System.Windows.Forms.Panel pboxtop;
        private System.Windows.Forms.Panel pboxbottom;
        /// <summary>
        /// Anchored on all four sides, starting at x = 34 over the left edge panel. Its right side
        /// at 772 lies over the right edge panel.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Lives inside the bottom edge panel and is anchored bottom-right, so the minimize and
        /// close buttons stay at the bottom-right while the window resizes.
        /// </summary>
        private System.Windows.Forms.Panel pnlTool;
        private DorlaTo.Common.Controls.CustomButton.PictureButtonEx pboxClose;
        private DorlaTo.Common.Controls.CustomButton.PictureButtonEx pboxmin;
        #endregion
    }
}
